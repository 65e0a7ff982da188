/*
 * Drives the allergen dictionary form by keeping one DataTable of medicine rows fetched through
 * clsDcl_Alias and copying its code, name and pinyin columns into the dtgOrderList grid. The
 * current grid row is mirrored into the three text boxes for editing. Searching filters the cached
 * table in memory. Adding or updating sends a clsBaseAlias_VO built from the text boxes to
 * clsDcl_Alias and, on success, reloads everything through m_mthInit. Set_GUI_Apperance must run
 * before any other method, because they all reach the form through m_objViewer.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_AidDtallergicMed : clsController_Base
    {
        #region 变量
        private clsDcl_Alias m_objDomain;
        private frmAidDtallergicMed m_objViewer;
        /// <summary>
        /// Cache of the medicine list filled by m_mthInit; m_mthGetOrderList and m_mthQueryMedicine
        /// read it, so searches see only the data from the last load.
        /// </summary>
        DataTable dtMedList = new DataTable();
        /// <summary>
        /// Column names in grid order: index k fills grid cell k, and the search combo's selected
        /// index picks which column to match, so 0, 1 and 2 mean code, name and pinyin.
        /// </summary>
        string[] strOrderColArr = { "medcode_vchr", "medname_vchr", "pycode_vchr" };
        #endregion

        /// <summary>
        /// 对方法和构造方法（）内实体执行逻辑验证（比如：客户端验证数据有效性）
        /// 该类构造函数首先初始化实体类。
        /// </summary>
        public clsCtl_AidDtallergicMed()
        {
            m_objDomain = new clsDcl_Alias();
        }

        /// <summary>
        /// 设置mdi关联窗体内容
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmAidDtallergicMed)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 根据类型进行初始化窗体内容
        /// </summary>
        public void m_mthInit()
        {
            // Load first, then fill the grid, which binds row 0 when there is one; m_mthGetAlias
            // afterwards only acts when the grid came out empty.
            m_objDomain.m_lngGetTableMedList(ref dtMedList);
            m_mthGetOrderList();
            m_mthGetAlias();
        }

        /// <summary>
        /// 根据选中项显示详细信息
        /// </summary>
        public void m_mthGetAlias()
        {
            // With no current row the text boxes are emptied and Save is disabled; with a row the
            // method leaves the already bound text as it is.
            if (m_objViewer.dtgOrderList.CurrentRow == null)
            {
                m_mthClearTXT();
                m_objViewer.cmdSave.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// 获取医嘱列表
        /// </summary>
        public void m_mthGetOrderList()
        {
            m_objViewer.dtgOrderList.Rows.Clear();
            DataRow dr = null;
            string[] strInfo = new string[3];
            // A null table yields an empty grid here instead of an exception.
            for (int i = 0; dtMedList != null && i < dtMedList.Rows.Count; i++)
            {
                dr = dtMedList.Rows[i];
                for (int k = 0; k < strInfo.Length; k++)
                {
                    // The one strInfo array is refilled for every row, trimmed, and passed to
                    // Rows.Add as that row's cell values.
                    strInfo[k] = dr[strOrderColArr[k]].ToString().Trim();
                }
                m_objViewer.dtgOrderList.Rows.Add(strInfo);
            }
            if (m_objViewer.dtgOrderList.Rows.Count > 0)
            {
                // Making the first code cell current also makes row 0 the CurrentRow that is then
                // bound to the text boxes.
                m_objViewer.dtgOrderList.CurrentCell = m_objViewer.dtgOrderList["ColumnOrderCode", 0];
                m_mthBindTXT(m_objViewer.dtgOrderList.CurrentRow);
            }
        }

        /// <summary>
        /// 绑定文本框
        /// </summary>
        /// <param name="dr"></param>
        public void m_mthBindTXT(DataGridViewRow dr)
        {
            m_objViewer.txtUserCode.Text = dr.Cells["ColumnOrderCode"].Value.ToString();
            m_objViewer.txtAliasName.Text = dr.Cells["ColumnOrderName"].Value.ToString();
            m_objViewer.txtPyCode.Text = dr.Cells["ColumnOPyCode"].Value.ToString();

            // A bound row puts the form in edit mode: the button reads 修改 and the code box is
            // locked, so the code that m_objGetVOFromText sends stays the one shown in the row.
            m_objViewer.cmdSave.Text = "修改(&S)";
            m_objViewer.txtUserCode.Enabled = false;
        }

        /// <summary>
        /// 清空文本框
        /// </summary>
        public void m_mthClearTXT()
        {
            m_objViewer.txtAliasName.Text = "";
            m_objViewer.txtPyCode.Text = "";
            m_objViewer.txtUserCode.Text = "";

            // The reverse of m_mthBindTXT: the button reads 保存 and the code box is editable again
            // for a new entry.
            m_objViewer.cmdSave.Text = "保存(&S)";
            m_objViewer.txtUserCode.Enabled = true;
        }

        /// <summary>
        /// 判断文本框是否为空
        /// </summary>
        /// <returns></returns>
        public bool m_blnTxtIsNull()
        {
            // Returns true when input is missing, after showing a message for the first blank
            // field; code is checked before name, and the pinyin code is optional.
            if (m_objViewer.txtUserCode.Text.Trim().Equals(""))
            {
                MessageBox.Show(m_objViewer, "请输入过敏源编码", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return true;
            }
            else if (m_objViewer.txtAliasName.Text.Trim().Equals(""))
            {
                MessageBox.Show(m_objViewer, "请输入过敏源名称", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询医嘱列表
        /// </summary>
        public void m_mthQueryMedicine()
        {
            string strKey = m_objViewer.txtMKey.Text.Trim();
            // Example: key "Ab" with combo index 2 keeps rows whose pycode_vchr starts with "ab"
            // ignoring case; an empty key keeps every row.
            string strCode = strOrderColArr[m_objViewer.cmbMKey.SelectedIndex];
            m_objViewer.dtgOrderList.Rows.Clear();
            DataRow dr = null;
            string[] strInfo = new string[3];
            for (int i = 0; i < dtMedList.Rows.Count; i++)
            {
                dr = dtMedList.Rows[i];
                if (dr[strCode].ToString().ToLower().StartsWith(strKey.ToLower()))
                {
                    for (int k = 0; k < strInfo.Length; k++)
                    {
                        strInfo[k] = dr[strOrderColArr[k]].ToString().Trim();
                    }
                    m_objViewer.dtgOrderList.Rows.Add(strInfo);
                }
            }
            if (m_objViewer.dtgOrderList.Rows.Count > 0)
            {
                m_objViewer.dtgOrderList.CurrentCell = m_objViewer.dtgOrderList["ColumnOrderCode", 0];
                m_mthBindTXT(m_objViewer.dtgOrderList.CurrentRow);
            }
            else
            {
                // No match leaves the grid empty and resets the text boxes to new-entry mode.
                MessageBox.Show("找不到此过敏源。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_mthClearTXT();
            }
        }

        /// <summary>
        /// 根据界面内容获取VO数据
        /// </summary>
        /// <returns></returns>
        private jalmeDor.Base.ValueObject.clsBaseAlias_VO m_objGetVOFromText()
        {
            jalmeDor.Base.ValueObject.clsBaseAlias_VO Alias_VO = new jalmeDor.Base.ValueObject.clsBaseAlias_VO();
            Alias_VO.m_strUserCode = m_objViewer.txtUserCode.Text.Trim();
            Alias_VO.m_strAliasName = m_objViewer.txtAliasName.Text.Trim();
            Alias_VO.m_strPyCode = m_objViewer.txtPyCode.Text.Trim();

            return Alias_VO;
        }

        /// <summary>
        /// 调用DOMAIN的保存方法保存别名
        /// </summary>
        public bool m_blnAddAlias()
        {
            jalmeDor.Base.ValueObject.clsBaseAlias_VO Alias_VO;
            Alias_VO = m_objGetVOFromText();
            long lonRes = m_objDomain.m_lngAddDtallergicMed(Alias_VO);
            // The domain result is read as follows: 2 means the code already exists, any other
            // positive value means saved, and zero or less means failure.
            if (lonRes > 0)
            {
                if (lonRes == 2)
                {
                    MessageBox.Show("★ " + Alias_VO.m_strUserCode + " ★ 编码已经存在！请重新维护！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.txtUserCode.Focus();
                    return false;
                }
                else
                {
                    MessageBox.Show("别名保存成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Reloading refetches the list through clsDcl_Alias and rebuilds the grid,
                    // which also moves the selection back to row 0.
                    m_mthInit();
                    return true;
                }
            }
            else
            {
                MessageBox.Show("别名保存失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// 调用DOMAIN的保存方法修改别名
        /// </summary>
        public bool m_blnUpdateAlias()
        {
            jalmeDor.Base.ValueObject.clsBaseAlias_VO Alias_VO;
            Alias_VO = m_objGetVOFromText();
            // The record is matched by its code; only the name and pinyin code change.
            long lonRes = m_objDomain.m_lngUpdateDtallergicMed(Alias_VO);
            // Any positive result counts as success here; unlike adding, there is no
            // duplicate-code case.
            if (lonRes > 0)
            {
                MessageBox.Show("别名保存成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_mthInit();
                return true;
            }
            else
            {
                MessageBox.Show("别名保存失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }
    }
}
