/*
 * Drives a work-type dictionary form: it loads work-type records from clsDcl_WorkType into the
 * form's list view, copies a picked row into the edit boxes, and sends adds, updates and deletes
 * back through the same domain object. Set_GUI_Apperance must run first, since every other method
 * reaches the form through m_objViewer. The ReadOnly state of the code box acts as the shared mode
 * flag: m_mthGetbyId sets it to true to edit an existing row, m_mthAddNew sets it to false for a
 * new row, and m_mthSave reads it to choose update or insert. After a successful save or delete
 * the list is cleared and reloaded from the service.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pe.Dict.Misc.Gui
{
    public class clsCtl_WorkType : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance and null until then.
        /// </summary>
        private frmWorkType m_objViewer = null;
        private clsDcl_WorkType clsDomain = null;
        /// <summary>
        /// Index of the row that m_mthGetbyId last painted LightSteelBlue, kept so the next
        /// selection can restore that row's color.
        /// </summary>
        private int sltItemid = 0;
        /// <summary>
        /// Holds the original back color of the highlighted row. It starts as the plain form color
        /// and is overwritten with each newly picked row's color just before that row is
        /// highlighted.
        /// </summary>
        public Color DefaultBackColor = Color.FromArgb(235, 240, 235);

        public clsCtl_WorkType()
        {
            clsDomain = new clsDcl_WorkType();
        }

        #region 设置外观
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmWorkType.
            this.m_objViewer = (frmWorkType)frmMDI_Child_Base_in;
        }
        #endregion

        #region  初始化查询工种代码
        public void m_mthInitListView()
        {
            long lngRes = 0;
            WorkType_VO[] m_objwtArr;
            // A result of zero or less leaves the list untouched. That includes the 0 the domain
            // layer returns after logging an exception.
            lngRes = clsDomain.m_mthInitalwt(out m_objwtArr);
            if (lngRes > 0)
            {
                ListViewItem LHItem;
                for (int i = 0; m_objwtArr != null && i < m_objwtArr.Length; i++)///查询出来的数据显示到listview里面
                {
                    // Columns are code, name, pinyin code and wubi code. m_mthGetbyId and
                    // m_mthDelete read them back by these positions, so reordering them here
                    // changes what those methods read.
                    LHItem = new ListViewItem(m_objwtArr[i].wtcode);
                    LHItem.SubItems.Add(m_objwtArr[i].wtname);
                    LHItem.SubItems.Add(m_objwtArr[i].pycode);
                    LHItem.SubItems.Add(m_objwtArr[i].wbcode);   //补充五笔编码的显示
                    // The VO is kept on the row, but the methods here read the displayed sub-item
                    // text instead.
                    LHItem.Tag = m_objwtArr[i];
                   
                    this.m_objViewer.lsvWorkInfo.Items.Add(LHItem); 
                    // IEEERemainder gives 0 for even i and ±1 for odd i (1 gives 1, 3 gives -1),
                    // so rows 0, 2, 4 and so on get the alternate color. Items[i] is the row just
                    // added only when the list started empty, which is why callers clear it before
                    // reloading.
                    if (Math.IEEERemainder(i, 2) == 0)
                    {
                        this.m_objViewer.lsvWorkInfo.Items[i].BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                }
            }
        }
        #endregion

        #region 置空
        private void m_mthclear()
        {
            this.m_objViewer.txtWorkId.Text = string.Empty;
            this.m_objViewer.txtWorkName.Text = string.Empty;
            this.m_objViewer.m_txtPYCode.Text = string.Empty;//补充拼音码的操作
            this.m_objViewer.m_txtWBCode.Text = string.Empty;//补充五笔编码的操作
        }
        #endregion

        #region 查询
        public void m_mthGetbyId()
        {
            // The edit boxes are cleared first, so with no selection they stay blank.
            this.m_mthclear();
            // The guard covers a stale index left after a reload with fewer rows. Before the first
            // pick sltItemid is 0, so row 0 is painted with the initial DefaultBackColor.
            if (sltItemid < this.m_objViewer.lsvWorkInfo.Items.Count)
            {
                this.m_objViewer.lsvWorkInfo.Items[sltItemid].BackColor = DefaultBackColor;
            }
            if (this.m_objViewer.lsvWorkInfo.SelectedItems.Count != 0)
            {
                // The index and color come from FocusedItem while the text comes from
                // SelectedItems[0]. Both are assumed to be the same row.
                sltItemid = this.m_objViewer.lsvWorkInfo.FocusedItem.Index;
                DefaultBackColor = this.m_objViewer.lsvWorkInfo.FocusedItem.BackColor;
                this.m_objViewer.lsvWorkInfo.FocusedItem.BackColor = Color.LightSteelBlue;
                this.m_objViewer.txtWorkId.Text = this.m_objViewer.lsvWorkInfo.SelectedItems[0].SubItems[0].Text.Trim();
                this.m_objViewer.txtWorkName.Text = this.m_objViewer.lsvWorkInfo.SelectedItems[0].SubItems[1].Text.Trim();
                this.m_objViewer.m_txtPYCode.Text = this.m_objViewer.lsvWorkInfo.SelectedItems[0].SubItems[2].Text.Trim();
                this.m_objViewer.m_txtWBCode.Text = this.m_objViewer.lsvWorkInfo.SelectedItems[0].SubItems[3].Text.Trim();//补充五笔编码的显示
                // Locking the code box switches m_mthSave to update mode for this row.
                this.m_objViewer.txtWorkId.ReadOnly = true;
            }
        }
        #endregion

        #region 增加
        public void m_mthAddNew()
        {
            try
            {
                this.m_mthclear();
                // Example: a max code of "041" gives 42, shown as "042". PadLeft only pads and
                // never cuts, so 999 gives "1000". An empty max code makes int.Parse throw, and
                // the catch only logs it, leaving the boxes cleared.
                int MaxNo = int.Parse(clsDomain.m_mthMaxNo()) + 1;
                m_objViewer.txtWorkId.Text = MaxNo.ToString().PadLeft(3, '0');   //txtWorkId控件里面显示的是工作类型的编码
                // An unlocked code box puts m_mthSave into insert mode, where the duplicate check
                // applies.
                this.m_objViewer.txtWorkId.ReadOnly = false;
                this.m_objViewer.txtWorkName.Focus();
                this.m_objViewer.m_txtPYCode.Text = string.Empty;//初始化增加职业工种时拼音码为空
                this.m_objViewer.m_txtWBCode.Text = string.Empty;////初始化增加职业工种时五笔编码为空
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err.ToString());
            }
        }
        #endregion

        #region 删除
        public void m_mthDelete()
        {
            try
            {
                if (this.m_objViewer.lsvWorkInfo.SelectedItems.Count > 0)
                {
                    // The code in column 0 is the delete key. The name is used only in the
                    // confirmation text.
                    string p_strWtId = this.m_objViewer.lsvWorkInfo.SelectedItems[0].SubItems[0].Text.Trim();
                    string p_strDelName = this.m_objViewer.lsvWorkInfo.SelectedItems[0].SubItems[1].Text.Trim();
                    if (MessageBox.Show(m_objViewer, "删掉职业工种名称“" + p_strDelName + "”前请再次确认？",
                      "系统提示", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Success means a result above zero. The domain layer returns 0 when the
                        // call threw.
                        if (clsDomain.m_mthDelwt(p_strWtId) > 0)
                        {
                            MessageBox.Show(m_objViewer, "删除成功！", "系统提示");
                            this.m_mthclear();
                            this.m_objViewer.lsvWorkInfo.Items.Clear();
                            this.m_mthInitListView();
                        }
                        else
                        {
                            MessageBox.Show(m_objViewer, "删除失败！", "系统提示");
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(m_objViewer, "请先选中工种！", "系统提示");
                }

            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err.ToString());
            }

        }
        #endregion

        #region 保存
        public void m_mthSave()
        {
            long lngRes = -1;
            WorkType_VO rtnWorkType = new WorkType_VO();
            rtnWorkType.wtcode = this.m_objViewer.txtWorkId.Text.Trim();
            rtnWorkType.wtname = this.m_objViewer.txtWorkName.Text.Trim();
            rtnWorkType.pycode = this.m_objViewer.m_txtPYCode.Text.Trim();//拼音码的保存
            rtnWorkType.wbcode = this.m_objViewer.m_txtWBCode.Text.Trim();//五笔编码的保存
            // Only code and name are required, judged after trimming. The pinyin and wubi codes
            // may be empty.
            if (rtnWorkType.wtcode != string.Empty && rtnWorkType.wtname != string.Empty)
            {
                // ReadOnly is true after m_mthGetbyId picks an existing row and false after
                // m_mthAddNew.
                if (m_objViewer.txtWorkId.ReadOnly == true)
                {
                    lngRes = clsDomain.m_mthUpdwt(rtnWorkType);
                }
                else
                {
                    // Before inserting, chkId reloads the records from the service and compares
                    // codes.
                    if (chkId(rtnWorkType.wtcode))
                    {
                        lngRes = clsDomain.m_mthAddwt(rtnWorkType);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer, "已有重复编号" + rtnWorkType.wtcode + "！", "系统提示");
                        // On a duplicate the code box is cleared and nothing is sent to the
                        // service.
                        this.m_objViewer.txtWorkId.Text = string.Empty;
                        this.m_objViewer.Focus();
                        return;
                    }
                }

                // Any result of zero or less reports failure and keeps the entered data in the
                // boxes. That includes the 0 returned after a logged exception.
                if (lngRes > 0)
                {
                    MessageBox.Show(m_objViewer, "数据保存成功！", "系统提示");
                    this.m_mthclear();
                    this.m_objViewer.lsvWorkInfo.Items.Clear();
                    this.m_mthInitListView();
                    return;
                }
                MessageBox.Show(m_objViewer, "数据保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(m_objViewer, "编号或名称不能为空！", "系统提示");
            }
        }
        #endregion

        /// <summary>
        /// 编码唯一性
        /// </summary>
        /// <param name="wtcode"></param>
        /// <returns></returns>
        private bool chkId(string wtcode)
        {
            // Returns true when the code is free. It also returns true if the load fails or
            // returns no array, so in that case the insert is attempted anyway.
            bool bTemp = true;
            long lngRes = 0;
            WorkType_VO[] m_objwtArr;
            lngRes = clsDomain.m_mthInitalwt(out m_objwtArr);
            if (lngRes > 0)
            {
                for (int i = 0; m_objwtArr != null && i < m_objwtArr.Length; i++)
                {
                    // Plain string equality is exact and case-sensitive, comparing the trimmed
                    // input with stored codes as they are returned.
                    if (wtcode == m_objwtArr[i].wtcode)
                    {
                        bTemp = false;
                        break;
                    }
                }
            }
            return bTemp;
        }
    }
}
