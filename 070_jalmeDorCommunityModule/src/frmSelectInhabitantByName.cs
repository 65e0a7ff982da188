/*
 * Shows a list of inhabitant records found by a name search and lets the user pick one. The
 * constructor fills the ListView once, storing each record object in its row's Tag.
 * Double-clicking a row or pressing the OK button reads the Tag back, asks for confirmation, and
 * on Yes hands the record to the shared controller as its current inhabitant before closing with
 * DialogResult.Yes. Cancel clears the choice and closes with DialogResult.No.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO ;

namespace jalmeDor.CommunityModule
{
    public partial class frmSelectInhabitantByName : jalmeDor.Base.Gui.frmMDI_Child_Base 
    {
        /// <summary>
        /// Set from the selected row's Tag on double-click or OK. Cancel resets it to null.
        /// </summary>
        internal clsInhabitantRecord_VO m_objChooseRecord;//选中的居民
        internal bool _m_blnIsFlowed = false;//判断是否已经已经流转
        public bool m_blnIsFlowed
        {
            get { return _m_blnIsFlowed; }
        }
        /// <summary>
        /// Controller passed in by the caller. Its m_objCurrentInhabitant is overwritten only when
        /// the user confirms a choice.
        /// </summary>
        internal clsCtl_InhabitantHealthRecord m_clsCtlInhabitant;
        public frmSelectInhabitantByName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按姓名检索居民列表
        /// </summary>
        /// <param name="p_clsCtlInhabitant">居民健康档案控制对象</param>
        /// <param name="p_objRecordArr">检索到的居民</param>
        public frmSelectInhabitantByName(clsCtl_InhabitantHealthRecord p_clsCtlInhabitant ,clsInhabitantRecord_VO[] p_objRecordArr)
            : this()
        {
            m_clsCtlInhabitant = p_clsCtlInhabitant;
            // A null or empty result array leaves the list with no rows, so any confirm attempt
            // just shows the "select a row" prompt.
            if (p_objRecordArr != null && p_objRecordArr.Length > 0)
            {
                m_mthShowToListView(p_objRecordArr, m_listHabitant);
            }
        }
        /// <summary>
        /// 检索数据在ListView上显示
        /// </summary>
        /// <param name="p_objList">显示数据</param>
        /// <param name="p_ListView">要显示的控件</param>
        internal void m_mthShowToListView(clsInhabitantRecord_VO[] p_objList, ListView p_ListView)
        {
            // The list must exist before BeginUpdate can run, so a null ListView is a no-op.
            if (p_ListView == null) return;

            try
            {
                p_ListView.BeginUpdate();
                //清除记录
                p_ListView.Items.Clear();

                // This return sits inside the try, so the finally still calls EndUpdate. The list
                // is left cleared and not frozen.
                if (p_objList == null || p_objList.Length == 0) return;
                //循环插入数据项
                ListViewItem[] arr = new ListViewItem[p_objList.Length];
                for (int i = 0; i < p_objList.Length; i++)
                {
                    clsInhabitantRecord_VO obj = p_objList[i];
                    // The name is the item text and fills the first column. Tag keeps the whole
                    // record for the selection handlers, and Name holds the sequence id as a
                    // string key.
                    arr[i] = new ListViewItem(obj.m_strINHABITANTNAME_VCHR);
                    arr[i].Tag = obj;
                    arr[i].Name = obj.m_intSEQID_INT.ToString();

                    // Eleven sub-items fill columns two to twelve in order. The last two columns
                    // of the fourteen get no text.
                    ListViewItem.ListViewSubItem[] arrSubItem = new ListViewItem.ListViewSubItem[11];
                    arrSubItem[0] = new ListViewItem.ListViewSubItem(); arrSubItem[0].Text = obj.m_strSEX_VCHR;
                    // DateTime.MinValue means no date, so the cell is left blank instead of
                    // showing the minimum date.
                    arrSubItem[1] = new ListViewItem.ListViewSubItem(); arrSubItem[1].Text = obj.m_dtmBIRTHDATE_DAT != DateTime.MinValue ? obj.m_dtmBIRTHDATE_DAT.ToShortDateString() : "";
                    arrSubItem[2] = new ListViewItem.ListViewSubItem(); arrSubItem[2].Text = obj.m_strIDCARD_VCHR;
                    arrSubItem[3] = new ListViewItem.ListViewSubItem(); arrSubItem[3].Text = obj.m_strHOMEADDRESS_VCHR;
                    // The father, mother and family-code slots are added empty so that the later
                    // values stay aligned with their headers.
                    arrSubItem[4] = new ListViewItem.ListViewSubItem(); 
                    arrSubItem[5] = new ListViewItem.ListViewSubItem(); 
                    arrSubItem[6] = new ListViewItem.ListViewSubItem(); arrSubItem[6].Text = obj.m_dtmCREATEDATE_DAT != DateTime.MinValue ? obj.m_dtmCREATEDATE_DAT.ToShortDateString() : "";
                    arrSubItem[7] = new ListViewItem.ListViewSubItem(); arrSubItem[7].Text = obj.m_strINHABITANTCODE_CHR;
                    arrSubItem[8] = new ListViewItem.ListViewSubItem(); 
                    arrSubItem[9] = new ListViewItem.ListViewSubItem(); arrSubItem[9].Text = obj.m_strCULTURE_VCHR;
                    arrSubItem[10] = new ListViewItem.ListViewSubItem(); arrSubItem[10].Text = obj.m_strCAREER_VCHR;

                    arr[i].SubItems.AddRange(arrSubItem);
                }
                // Adding all items in one AddRange call avoids refreshing the list once per row.
                p_ListView.Items.AddRange(arr);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// 选中事件，双击成员列表，关闭窗体
        /// </summary>
        private void m_listHabitant_DoubleClick(object sender, EventArgs e)
        {
            if (m_listHabitant.SelectedItems.Count > 0)
            {
                // If the user answers No, the record stays here even though the controller is not
                // updated.
                m_objChooseRecord = m_listHabitant.SelectedItems[0].Tag as clsInhabitantRecord_VO;
                if (System.Windows.Forms.MessageBox.Show("是否将检索到的居民信息转变为当前成员的个人资料！", "居民健康档案", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    m_clsCtlInhabitant.m_objCurrentInhabitant = m_objChooseRecord;
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                    this.Close();
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择一行记录", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Reuses the double-click logic. The handler ignores its sender and event arguments,
            // so nulls are accepted.
            m_listHabitant_DoubleClick(null, null);
        }
        
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            //要做清楚状态的事件，以及关闭窗口的事件
            m_objChooseRecord = null;
            this.DialogResult = DialogResult.No;
            this.Close();
        }

    }
}
