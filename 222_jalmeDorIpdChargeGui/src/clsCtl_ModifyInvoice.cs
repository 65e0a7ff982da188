/*
 * Runs the form that renumbers a range of issued invoices. The user enters an old number range and
 * an invoice type. m_GetInvoice loads the matching rows from the domain object into a grid.
 * m_FillEnd and m_SetNewInvoNO then write one new number per row, or the user edits rows by hand,
 * and m_UpdateInvoNO sends each old/new pair for the update. Set_GUI_Apperance and then m_mthInit
 * must run before the other methods, because all of them use the viewer and UID scopes the
 * queries. The grid's Tag holds the type index that loaded its rows, and the last grid column
 * shows each row's result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using System.Text.RegularExpressions;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using System.Data;


namespace jalmeDor.Ipd.Charge.Gui
{
    class clsCtl_ModifyInvoice : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; each other method reads its text boxes, combo box and grid
        /// through it.
        /// </summary>
        private frmEditInvoice objViewer;
        private clsDcl_ModifyInvoice objDomain;
        /// <summary>
        /// Result of the last range query, bound as the grid's DataSource; m_CheckEmptNO later
        /// reads the new-number column back from this bound table.
        /// </summary>
        private DataTable dtbInvoice;
        /// <summary>
        /// Starts as the login employee ID and becomes "all" when m_mthInit finds that ID in system
        /// parameter 1004; passed to the invoice and log queries.
        /// </summary>
        private string UID = string.Empty;
        /// <summary>
        /// Composite format built by m_strSetInvoFormat, for example "AB{0:d8}", reused to print
        /// each generated number.
        /// </summary>
        string strInvoFormat = string.Empty;
        /// <summary>
        /// Numeric parts of the new range, shared by m_FillEnd and m_SetNewInvoNO.
        /// </summary>
        private long lngBegin = 0;
        private long lngEnd = 0;

        public clsCtl_ModifyInvoice()
        {
            this.objDomain = new clsDcl_ModifyInvoice();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the hosting form to be a frmEditInvoice.
            this.objViewer = (frmEditInvoice)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        internal void m_mthInit()
        {
            // Index 0 makes m_mthGetCurrDataGridView return dgvInvoice; indices other than 0 and 1
            // make it return null.
            objViewer.cboType.SelectedIndex = 0;
            string strIDs = string.Empty;
            UID = objViewer.LoginInfo.m_strEmpID;
            try
            {
                //ID 1004 是否能修改非本人开具的发票
                strIDs = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1004", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch
            {
                // When reading the parameter throws, the error is shown and logged, strIDs stays
                // empty and UID keeps the employee's own ID.
                MessageBox.Show("当前参数中没有创建系统参数1004", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("当前参数中没有创建系统参数1004，请在参数配置中添加参数代码为1004的配置，参数值中存放能修改非本人发票号的ID，如系统管理员ID：0000001等，多个参数用‘，’隔开。");
            }
            if (!string.IsNullOrEmpty(strIDs))
            {
                // Entries are split on ',' and each one is trimmed before comparing, so "0000001,
                // 0000002" matches either ID.
                string[] arrIDs = strIDs.Trim().Split(',');
                if (arrIDs.Length != 0)
                {
                    for (int i = 0; i < arrIDs.Length; i++)
                    {
                        if (arrIDs[i] != null)
                        {
                            if (objViewer.LoginInfo.m_strEmpID == arrIDs[i].Trim())
                            {
                                // The first matching ID ends the search.
                                UID = "all";
                                return;
                            }
                        }
                    }
                }
            }
        }

        #region 根据条件从MDC_INVOICE_RECYLE（发票回收表）中获取输入范围的发票
        /// <summary>
        /// 根据条件从MDC_INVOICE_RECYLE（发票回收表）中获取输入范围的发票
        /// </summary>
        public void m_GetInvoice()
        {
            DataGridView GetManinDataGridView = m_mthGetCurrDataGridView();
            // Checks run in this order: begin format, end format, same two-letter prefix, selected
            // type. Only the first failure is reported.
            if (objViewer.txtOldBegin.Text.Trim() == "" || !m_CheckInovNO(objViewer.txtOldBegin.Text))
            {
                MessageBox.Show("请输入正确的原发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                objViewer.txtOldBegin.Focus();
                objViewer.txtOldBegin.SelectAll();
            }
            else if (objViewer.txtOldEnd.Text.Trim() == "" || !m_CheckInovNO(objViewer.txtOldEnd.Text))
            {
                MessageBox.Show("请输入正确的原发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                objViewer.txtOldEnd.Focus();
                objViewer.txtOldEnd.SelectAll();
            }
            else if (!m_CompareInvoNOLetter(objViewer.txtOldBegin.Text, objViewer.txtOldEnd.Text))
            {
                MessageBox.Show("原发票起止号的字母不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (objViewer.cboType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择发票类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                long lngRes = -1;
                dtbInvoice = new DataTable();
                // lngRes is not checked; whatever the domain call leaves in dtbInvoice is bound to
                // the grid.
                lngRes = objDomain.m_lngGetOutpatientinv(objViewer.txtOldBegin.Text, objViewer.txtOldEnd.Text, ref dtbInvoice, objViewer.cboType.SelectedIndex, UID);
                GetManinDataGridView.DataSource = (dtbInvoice);
                // Storing the type in the grid's Tag means later duplicate checks and the update
                // use the type that produced these rows, even if the combo box changes afterwards.
                GetManinDataGridView.Tag = objViewer.cboType.SelectedIndex;
                objViewer.btnUpdate.Enabled = true;
            }
        }

        #endregion

        #region 设置新的发票起止号
        /// <summary>
        /// 设置新的发票起止号
        /// </summary>
        public void m_SetNewInvoNO()
        {
            DataGridView pDataGridView = m_mthGetCurrDataGridView();
            if (objViewer.txtNewBegin.Text.Trim() == "" || !m_CheckInovNO(objViewer.txtNewBegin.Text))
            {
                MessageBox.Show("请输入正确的新发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                objViewer.txtNewBegin.Focus();
                objViewer.txtNewBegin.SelectAll();
            }
            else if (objViewer.txtNewEnd.Text.Trim() == "" || !m_CheckInovNO(objViewer.txtNewEnd.Text))
            {
                MessageBox.Show("请输入正确的新发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                objViewer.txtNewEnd.Focus();
                objViewer.txtNewEnd.SelectAll();
            }
            else if (!m_CompareInvoNOLetter(objViewer.txtNewBegin.Text, objViewer.txtNewEnd.Text))
            {
                MessageBox.Show("新发票起止号的字母不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (objViewer.txtNewBegin.Text.Length != objViewer.txtNewEnd.Text.Length)
            {
                MessageBox.Show("新发票起止号的长度不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (m_CheckSameInvoNO(objViewer.txtNewBegin.Text.Trim(), objViewer.txtNewEnd.Text.Trim(), Convert.ToInt32(pDataGridView.Tag)))
            {
                MessageBox.Show("新发票号范围在系统中存在相同发票号");
                return;
            }
            else
            {
                lngBegin = m_lngGetInvoNODigital(objViewer.txtNewBegin.Text.Trim());
                lngEnd = m_lngGetInvoNODigital(objViewer.txtNewEnd.Text.Trim());
                // The range must hold exactly one number per row. For example, AB00000101 to
                // AB00000105 gives 105 - 101 + 1 = 5, so the grid must have 5 rows.
                if ((int)(lngEnd - lngBegin + 1) != pDataGridView.Rows.Count)
                {
                    MessageBox.Show("新发票号的数量与需要修改的发票数量不符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    strInvoFormat = m_strSetInvoFormat(objViewer.txtNewBegin.Text.Trim());
                    int intRow = 0;
                    // intSetCol is the new-number column; m_UpdateInvoNO reads the old number from
                    // the column just before it.
                    int intColumn = objViewer.intSetCol;
                    for (long lngIndex = lngBegin; lngIndex <= lngEnd; lngIndex++)
                    {
                        // Numbers are written to rows in order from row 0. With format "AB{0:d8}",
                        // lngIndex 101 becomes "AB00000101".
                        pDataGridView.Rows[intRow].Cells[intColumn].Value = string.Format(strInvoFormat, lngIndex);
                        intRow++;
                    }
                    objViewer.btnUpdate.Enabled = true;
                }
            }
        }
        #endregion

        #region 根据新旧发票对应关系，修改发票原号
        /// <summary>
        /// 根据新旧发票对应关系，修改发票原号
        /// </summary>
        public void m_UpdateInvoNO()
        {
            DataGridView pDataGridView = m_mthGetCurrDataGridView();
            if (MessageBox.Show("确定要修改吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Rejects the update if any bound row still has a blank new number.
            if (m_CheckEmptNO())//检查要修改的行内是否含有空号
            {
                MessageBox.Show("存在空的发票号，请检查", "提示");
                return;
            }
            // The panel stays disabled while the update runs and is enabled again after the result
            // is shown.
            objViewer.panel1.Enabled = false;
            long lngRes = -1;
            int intType = Convert.ToInt32(pDataGridView.Tag);
            // One VO per grid row, pairing the old number (column intSetCol - 1) with the new one
            // (column intSetCol).
            clsModifyInvoiceDetail_VO[] objResModify = new clsModifyInvoiceDetail_VO[pDataGridView.Rows.Count];
            int intRows = pDataGridView.Rows.Count;
            int intOldIndex = objViewer.intSetCol - 1;
            int intNewIndex = objViewer.intSetCol;
            for (int intRow = 0; intRow < intRows; intRow++)
            {
                DataGridViewRow row = pDataGridView.Rows[intRow];
                objResModify[intRow] = new clsModifyInvoiceDetail_VO();
                objResModify[intRow].m_strOldInvoiceNO = row.Cells[intOldIndex].Value.ToString();
                objResModify[intRow].m_strNewInvoiceNO = row.Cells[intNewIndex].Value.ToString();
            }
            // The result column is cleared before the call so marks from an earlier attempt do not
            // remain.
            m_ClearRepetition();
            clsBIHPublic.PlayAvi("findFILE.avi", "正在修改，请稍候");
            List<string> lstResult;
            // lstResult receives the invoice numbers the domain reports as duplicates.
            lngRes = objDomain.m_lngUpdateNewInvNO(objResModify, intType, objViewer.LoginInfo.m_strEmpID, out lstResult);
            clsBIHPublic.CloseAvi();
            // Any result below 1 counts as failure; matching rows are then marked as duplicates.
            if (lngRes < 1)
            {
                m_ShowRepetition(lstResult);
                MessageBox.Show("修改失败，请手动更改后重新执行修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                m_ShowSucced();
            }
            objViewer.panel1.Enabled = true;
        }
        #endregion

        #region 自动填充结束号
        /// <summary>
        /// 自动填充结束号
        /// </summary>
        public void m_FillEnd()
        {
            // lblCount is parsed as an integer and must be above zero, meaning a query has already
            // loaded rows.
            if (Convert.ToInt32(objViewer.lblCount.Text.ToString().Trim()) > 0)
            {
                if (objViewer.txtNewBegin.Text.Trim() != "" && m_CheckInovNO(objViewer.txtNewBegin.Text.Trim()))
                {
                    lngBegin = m_lngGetInvoNODigital(objViewer.txtNewBegin.Text.Trim());
                    strInvoFormat = m_strSetInvoFormat(objViewer.txtNewBegin.Text.Trim());
                    DataGridView dgvFarther = m_mthGetCurrDataGridView();
                    // The end is derived from the row count. With begin AB00000101 and 5 rows,
                    // lngEnd is 105 and the box shows "AB00000105".
                    lngEnd = lngBegin + Convert.ToInt64(dgvFarther.Rows.Count) - 1;
                    objViewer.txtNewEnd.Text = string.Format(strInvoFormat, lngEnd);
                    dgvFarther = null;
                }
            }
            else
            {
                MessageBox.Show("请先查询旧发票段信息!", "系统提示");
            }
        }
        #endregion

        #region 
        /// <summary>
        /// 发票修改日志
        /// </summary>
        public void m_mthFillLog()
        {
            DataTable dtbLog = new DataTable();
            string strOld_Block_Begin = objViewer.txtOldBegin.Text.Trim();
            string strOld_Block_End = objViewer.txtOldEnd.Text.Trim();
            int intType = objViewer.cboType.SelectedIndex;

            // Fetches the change log for the old range and type as typed now, scoped by UID.
            long lngRes = objDomain.m_lngGetModificationLog(strOld_Block_Begin, strOld_Block_End, ref dtbLog, intType, UID);
            // A failed call and an empty result both show the "no records" message.
            if (lngRes > 0 && dtbLog.Rows.Count > 0)
            {
                objViewer.dgvbillno.DataSource = (dtbLog);
            }
            else
            {
                MessageBox.Show("没有修改记录!", "系统提示");
            }
        }
        #endregion

        #region 手动修改编辑后，检查编辑内容
        /// <summary>
        /// 手动修改编辑后，检查编辑内容
        /// </summary>
        /// <param name="e"></param>
        public void m_EditEnd(DataGridViewCellEventArgs e)
        {
            string strEdit;
            DataGridView dgv = m_mthGetCurrDataGridView();
            // The edited cell's value is passed as both the begin and the end of the range, so
            // only that single number is checked.
            strEdit = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (m_CheckSameInvoNO(strEdit, strEdit, Convert.ToInt32(dgv.Tag)))
            {
                MessageBox.Show("当前选中的发票号已存在相同发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 检查发票号的格式是否符合当前的规则
        /// <summary>
        /// 检查发票号的格式是否符合当前的规则"字母+流水号"，"字母"必须为2位大写，
        /// </summary>
        /// <param name="p_strInvoNO">符合的发票号</param>
        /// <returns></returns>
        private bool m_CheckInovNO(string p_strInvoNO)
        {
            // Accepts exactly two uppercase letters followed by exactly eight digits. "AB12345678"
            // passes, while "ab12345678" and "AB1234567" fail.
            Regex pRegex = new Regex(@"^([A-Z]{2})([\d]{8})$");
            return pRegex.IsMatch(p_strInvoNO);
        }
        #endregion

        #region 检查起止发票号的字母前缀是否一致
        /// <summary>
        /// 检查起止发票号的字母前缀是否一致
        /// </summary>
        /// <param name="p_strBeginInvoNO">起始发票号</param>
        /// <param name="p_strEndInvoNO">终止发票号</param>
        /// <returns></returns>
        private bool m_CompareInvoNOLetter(string p_strBeginInvoNO, string p_strEndInvoNO)
        {
            // Substring(0, 2) needs at least two characters; both callers run m_CheckInovNO first.
            return p_strBeginInvoNO.Substring(0, 2) == p_strEndInvoNO.Substring(0, 2);
        }
        #endregion

        #region 得到发票号表示具体流水的数字部分
        /// <summary>
        /// 得到发票号表示具体流水的数字部分
        /// </summary>
        /// <param name="p_strInvoNO">完整的发票号</param>
        /// <returns></returns>
        private long m_lngGetInvoNODigital(string p_strInvoNO)
        {
            long result = -1;
            string number = null;
            // Takes the run of digits at the end of the string. "AB00000101" gives 101, and a
            // string with no trailing digits gives -1.
            Regex pRegex = new Regex(@"([\d]+)$");
            number = pRegex.Match(p_strInvoNO).Value;
            if (number != "")
            {
                result = Convert.ToInt64(number);
            }
            return result;

        }
        #endregion

        #region 进行数字格式化
        /// <summary>
        /// 进行数字格式化
        /// </summary>
        /// <param name="strInvoNO">供参考格式的发票号码</param>
        /// <returns></returns>
        private string m_strSetInvoFormat(string strInvoNO)
        {
            string strFormat = strInvoNO.Substring(0, 2);
            int intLength = strInvoNO.Length - 2;
            // Keeps the two-letter prefix and pads the number to the remaining length.
            // "AB00000101" gives "AB{0:d8}".
            return strFormat + "{0:d" + intLength.ToString() + "}";
        }
        #endregion

        #region 检查发票号的起止号段的
        /// <summary>
        /// 检查发票号的起止号段的
        /// </summary>
        /// <param name="p_strBegin">起始值</param>
        /// <param name="p_strEnd">终止值</param>
        /// <param name="intType">判断是门诊还是住院发票</param>
        /// <returns>重复true/不重复false</returns>
        public bool m_CheckSameInvoNO(string p_strBegin, string p_strEnd, int intType)
        {
            return objDomain.m_blCountSameInvo(p_strBegin, p_strEnd, intType);
        }

        /// <summary>
        /// 检查发票号的起止号段的
        /// 如果修改号段是空号，这将不予以通过
        /// </summary>
        /// <returns>有空true/没空false</returns>
        public bool m_CheckEmptNO()
        {
            // Reads the bound DataTable rather than the grid cells, so intSetCol is used as a
            // table column index.
            DataTable dtbTemp = (DataTable)m_mthGetCurrDataGridView().DataSource;
            int intRows = dtbTemp.Rows.Count;
            int ColumnIndex = objViewer.intSetCol;
            for (int intRow = 0; intRow < intRows; intRow++)
            {
                DataRow row = dtbTemp.Rows[intRow];
                if (row[ColumnIndex].ToString().Trim() == "")
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 修改后的操作
        /// <summary>
        /// 如果有重复的发票号，将重复的发票号进行提示
        /// </summary>
        /// <param name="lstResult">重复的发票号</param>
        public void m_ShowRepetition(List<string> lstResult)
        {
            DataGridView pDataGridView = m_mthGetCurrDataGridView();
            // The last grid column holds the per-row result text; the old number is read from the
            // column before intSetCol.
            int intColumn = pDataGridView.ColumnCount - 1;
            int intNow = objViewer.intSetCol-1;
            for (int i = 0; i < lstResult.Count; i++)
            {
                for (int j = 0; j < pDataGridView.Rows.Count; j++)
                {
                    DataGridViewRow row = pDataGridView.Rows[j];
                    // The inner loop stops at the first row whose old number matches, so each
                    // reported number marks at most one row.
                    if (row.Cells[intNow].Value.ToString() == lstResult[i])
                    {
                        row.Cells[intColumn].Value = "重复";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 如果修改完成，显示“修改成功”
        /// </summary>
        public void m_ShowSucced()
        {
            DataGridView dgv = m_mthGetCurrDataGridView();
            int intColumn = dgv.ColumnCount - 1;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Cells[intColumn].Value = "成功";
            }
            // Disables the update button after success; m_GetInvoice and m_SetNewInvoNO enable it
            // again.
            objViewer.btnUpdate.Enabled = false;
            MessageBox.Show("修改完成","提示");
        }

        /// <summary>
        /// 将修改结果列全部置为空
        /// </summary>
        public void m_ClearRepetition()
        {
            DataGridView pDataGridView =m_mthGetCurrDataGridView();
            int intColumn = pDataGridView.ColumnCount - 1;
            for (int i = 0; i < pDataGridView.Rows.Count; i++)
            {
                pDataGridView.Rows[i].Cells[intColumn].Value = "";
            }
        }

        private DataGridView m_mthGetCurrDataGridView()
        {
            DataGridView dgv=null ;
            // Types 0 and 1 both use dgvInvoice, and any other index returns null.
            if (objViewer.cboType.SelectedIndex == 0 || objViewer.cboType.SelectedIndex == 1)
            {
                dgv = objViewer.dgvInvoice;
            }
            return dgv;
        }
        #endregion
    }
}
