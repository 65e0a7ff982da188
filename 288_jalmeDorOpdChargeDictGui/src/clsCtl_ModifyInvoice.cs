/*
 * Drives an invoice-renumbering form: it loads existing invoices for an old number range, assigns
 * a new consecutive range to them, and sends old/new pairs to an update service. m_mthInit fixes
 * the employee scope, m_GetInvoice fills a grid and records the invoice type in its Tag, m_FillEnd
 * and m_SetNewInvoNO compute and write the new numbers, and m_UpdateInvoNO submits them and marks
 * each row with the outcome. Numbers are two uppercase letters plus eight digits, and format
 * strings are built from the prefix and digit count. Which grid every step uses depends on the
 * form's type combo box, read afresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;
using System.Text.RegularExpressions;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// Controller for frmEditInvoice; it holds no grid of its own and reaches every control through
    /// objViewer.
    /// </summary>
    class clsCtl_ModifyInvoice : clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance; every other method dereferences it, so that call must come
        /// first.
        /// </summary>
        private frmEditInvoice objViewer;
        /// <summary>
        /// Replaced on each lookup and bound as the grid's DataSource, so m_CheckEmptNO reads the
        /// same table the grid shows.
        /// </summary>
        private DataTable dtbInvoice;
        /// <summary>
        /// Holds the logged-in employee ID, or "all" when that ID appears in system parameter 1004;
        /// passed to the invoice query.
        /// </summary>
        private string UID = string.Empty;
        /// <summary>
        /// Composite format such as "SM{0:d8}", rebuilt from the new begin number by m_FillEnd and
        /// m_SetNewInvoNO.
        /// </summary>
        private string strInvoFormat = string.Empty;
        /// <summary>
        /// Numeric part of the new begin number; lngEnd below is the numeric part of the new end
        /// number.
        /// </summary>
        private long lngBegin = 0;
        private long lngEnd = 0;
        public clsCtl_ModifyInvoice()
        {
           
        }

        
        /// <summary>
        /// Casts the incoming form to frmEditInvoice, so this controller only works with that form
        /// type.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.objViewer = (frmEditInvoice)frmMDI_Child_Base_in;
        }

        #region 外部非事件方法

        /// <summary>
        /// Selects the first invoice type and decides the query scope; it returns as soon as a
        /// matching ID is found in the comma-separated parameter list.
        /// </summary>
        internal void m_mthInit()
        {
            this.objViewer.cboType.SelectedIndex = 0;
            string strSys = string.Empty;
            UID = this.objViewer.LoginInfo.m_strEmpID;
            try
            {
                // Reads system parameter 1004 for the current hjalriria; a missing parameter throws
                // and is reported both on screen and in the log.
                strSys = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1004");
            }
            catch
            {
                // After this message strSys stays empty, so UID keeps the employee's own ID.
                MessageBox.Show("当前参数中没有创建系统参数1004", "Contoso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsLogText log=new clsLogText();
                log.LogError("当前参数中没有创建系统参数1004，请在参数配置中添加参数代码为1004的配置，参数值中存放能修改非本人发票号的ID，如系统管理员ID：0000001等，多个参数用‘，’隔开。");
            }
            if (!string.IsNullOrEmpty(strSys))
            {
                // Trim only strips the whole string's ends; each piece is trimmed again below, so
                // "0000001, 0000002" still matches both IDs.
                string[] str = strSys.Trim().Split(',');
                if (str.Length > 0)
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (str[i]!=null)
                        {
                            if (this.objViewer.LoginInfo.m_strEmpID == str[i].Trim())
                            {
                                UID = "all";
                                return;
                            }
                        }
                        
                    }
                }
            }
            
        }


        /// <summary>
        /// 通过起止号查找发票
        /// </summary>
        public void m_GetInvoice()
        {
            // The grid is chosen from the current combo index, before the type check further down.
            DataGridView dgv = m_mthGetCurrDataGridView();
               // Each number must match m_CheckInovNO exactly, e.g. "SM00000012"; lowercase
               // letters or fewer than eight digits are rejected.
               if (this.objViewer.txtOldBegin.Text.Trim()=="" || !m_CheckInovNO(this.objViewer.txtOldBegin.Text))
               {
                   MessageBox.Show("请输入正确的原发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   this.objViewer.txtOldBegin.Focus();
                   this.objViewer.txtOldBegin.SelectAll();
                   return;
               }
               if (this.objViewer.txtOldEnd.Text.Trim() == "" || !m_CheckInovNO(this.objViewer.txtOldEnd.Text))
               {
                   MessageBox.Show("请输入正确的原发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   this.objViewer.txtOldEnd.Focus();
                   this.objViewer.txtOldEnd.SelectAll();
                   return;
               }
               // Both ends must share the same two-letter prefix, e.g. "SM00000001" to
               // "SM00000050".
               if (!m_CompareInvoNOLetter(this.objViewer.txtOldBegin.Text, this.objViewer.txtOldEnd.Text))
               {
                   MessageBox.Show("原发票起止号的字母不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   return;
               }
               if (this.objViewer.cboType.SelectedIndex ==-1)
               {
                   MessageBox.Show("请选择发票类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   return;
               }
                // The returned count is not used here; the grid shows whatever the service left in
                // dtbInvoice.
                long lngUpdateNO = -1;

                dtbInvoice = new DataTable();
                Inf_clsSvc_ChargeDict_Query QueryService = null;
                try
                {
                    QueryService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                    // dtbInvoice is passed by ref and filled by the service; if the call throws,
                    // the error is logged and the grid gets the empty table created above.
                    lngUpdateNO = QueryService.m_lngGetOutpatientinv
                        (this.objViewer.LoginInfo.m_strHjalririaId
                         , this.objViewer.txtOldBegin.Text
                         , this.objViewer.txtOldEnd.Text
                         , ref dtbInvoice, this.objViewer.cboType.SelectedIndex,UID);
                }
                catch (Exception ex)
                {
                    clsLogText LogText = new clsLogText();
                    LogText.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (QueryService != null)
                    {
                        QueryService = null;
                    }
                }
                // Binding happens even after a failed call, which clears any earlier result from
                // the grid.
                dgv.DataSource = dtbInvoice;
                // Later steps read the invoice type from this Tag, so they use the type of the
                // loaded data even if the combo box changes afterwards.
                dgv.Tag = this.objViewer.cboType.SelectedIndex;
                this.objViewer.btnUpdate.Enabled = true;
               
        }

        /// <summary>
        /// 自动填充当前发票号
        /// </summary>
        public void m_SetNewInvoNO()
        {
            // Validation order: format, prefix, length, existing duplicates, then range size
            // against the row count; the first failure stops with a message.
            DataGridView dgv = m_mthGetCurrDataGridView();
            if (this.objViewer.txtNewBegin.Text.Trim() == "" || !m_CheckInovNO(this.objViewer.txtNewBegin.Text))
            {
                MessageBox.Show("请输入正确的新发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.objViewer.txtNewBegin.Focus();
                this.objViewer.txtNewBegin.SelectAll();
                return;
            }
            if (this.objViewer.txtNewEnd.Text.Trim() == "" || !m_CheckInovNO(this.objViewer.txtNewEnd.Text))
            {
                MessageBox.Show("请输入正确的新发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.objViewer.txtNewEnd.Focus();
                this.objViewer.txtNewEnd.SelectAll();
                return;
            }
            if (!m_CompareInvoNOLetter(this.objViewer.txtNewBegin.Text, this.objViewer.txtNewEnd.Text))
            {
                MessageBox.Show("新发票起止号的字母不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.objViewer.txtNewBegin.Text.Length != this.objViewer.txtNewEnd.Text.Length)
            {
                MessageBox.Show("新发票起止号的长度不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Asks the query service whether any number in the new range already exists for this
            // type; a service error counts as no duplicate.
            if (this.m_CheckSameInvoNO(this.objViewer.txtNewBegin.Text.Trim(), this.objViewer.txtNewEnd.Text.Trim(),Convert.ToInt32(dgv.Tag)))
            {
                MessageBox.Show("新发票号范围在系统中存在相同发票号");
                return;

            }
            // Only the trailing digits count, so "SM00000010" gives 10.
            this.lngBegin = m_lngGetInvoNODigital(this.objViewer.txtNewBegin.Text.Trim());
            this.lngEnd = m_lngGetInvoNODigital(this.objViewer.txtNewEnd.Text.Trim());
          
            
            // The range is inclusive: begin 10 and end 14 give 14 - 10 + 1 = 5, so exactly 5
            // loaded rows are required.
            if ((int)(this.lngEnd - this.lngBegin + 1) != dgv.Rows.Count)
            {
                MessageBox.Show("新发票号的数量与需要修改的发票数量不符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // For "SM00000010" this gives "SM{0:d8}", so 11 is written as "SM00000011".
            this.strInvoFormat = m_strSetInvoFormat(this.objViewer.txtNewBegin.Text.Trim());
            int intCount = 0;
            int intCol = this.objViewer.intSetCol;
            // Row order in the grid decides which old invoice gets which new number: row 0 gets
            // lngBegin, row 1 lngBegin + 1, and so on.
            for (long i = this.lngBegin; i <= this.lngEnd; i++)
            {
                dgv.Rows[intCount].Cells[intCol].Value = string.Format(this.strInvoFormat, i);
                intCount++;
            }
            this.objViewer.btnUpdate.Enabled = true;
        }


        /// <summary>
        /// 修改发票操作
        /// </summary>
        public void m_UpdateInvoNO()
        {
            DataGridView dgv = m_mthGetCurrDataGridView();
             if (MessageBox.Show("确定要修改吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
             {
                 return;
             }
             // Any row whose new-number column is blank stops the update before the panel is
             // disabled.
             if (m_CheckEmptNO())
             {
                 MessageBox.Show("存在空的发票号，请检查","提示");
                 return;
             }
             // The panel stays disabled until the end of this method, including on the failure
             // path.
             this.objViewer.panel1.Enabled = false;
             
             long lngUpdateNO = -1;
             List<string> lstResult;
             // Uses the type stored at load time, not the current combo selection.
             int intType = Convert.ToInt32(dgv.Tag);
             clsModifyInvoiceDetail_VO[] objparameterArr = new clsModifyInvoiceDetail_VO[dgv.Rows.Count];
             #region 将数据转入到List中
             int intRowCount = dgv.Rows.Count;
             // The old number sits in the column just left of the column the new numbers are
             // written to.
             int intOld = this.objViewer.intSetCol-1;
             int intNew = this.objViewer.intSetCol;
             for (int i = 0; i < intRowCount; i++)
             {
                 DataGridViewRow dgvNew = dgv.Rows[i];
                 objparameterArr[i] = new clsModifyInvoiceDetail_VO(); 
                 objparameterArr[i].m_strOldInvoiceNO = dgvNew.Cells[intOld].Value.ToString();
                 objparameterArr[i].m_strNewInvoiceNO = dgvNew.Cells[intNew].Value.ToString();
             }
             #endregion

             // Clears the last (status) column so only this attempt's results are shown.
             m_ClearRepetition();
             lstResult = null;

             #region 调用方法修改发票号
             // Hidden in the outer finally, so it closes even if the update call throws.
             jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在更新发票号，请稍候...");
             try
             {
                 Inf_clsSvc_ChargeDict_Update UpdateService = null;
                 try
                 {
                     UpdateService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                     lngUpdateNO = UpdateService.m_lngUpdateNewInvNO(this.objViewer.LoginInfo.m_strHjalririaId, objparameterArr, intType, this.objViewer.LoginInfo.m_strEmpID, out lstResult);
                 }
                 catch (Exception ex)
                 {
                     clsLogText LogText = new clsLogText();
                     LogText.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + ex.Message);
                 }
                 finally
                 {
                     if (UpdateService != null)
                     {
                         UpdateService = null;
                     }
                 }


             }
             finally
             {
                 jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
             }
             #endregion 

             #region 判断是否修改成功
             // lngUpdateNO stays -1 when the service call throws; lstResult is then null and
             // m_ShowRepetition marks nothing.
             if (lngUpdateNO < 1)
             {
                 //修改失败
                 m_ShowRepetition(lstResult);
                 MessageBox.Show("修改失败，请手动更改后重新执行修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
             }
             else {
                 // Success disables the update button, so the same rows cannot be submitted twice.
                 m_ShowSucced();
             }

             #endregion

             // Re-enabled on both outcomes.
             this.objViewer.panel1.Enabled = true;
            
            
        }

        /// <summary>
        /// 写文头跟文尾发票,填入第一个文本框默认排序的发票号
        /// </summary>
        public void m_FillEnd()
        {
                // Computes the end number from the begin number and the row count, e.g. begin
                // "SM00000001" with 5 rows gives end 1 + 5 - 1 = 5, shown as "SM00000005".
                if (this.objViewer.txtNewBegin.Text.Trim() != "" && m_CheckInovNO(this.objViewer.txtNewBegin.Text.Trim()))
                {
                    this.lngBegin = m_lngGetInvoNODigital(this.objViewer.txtNewBegin.Text.Trim());
                    this.strInvoFormat = m_strSetInvoFormat(this.objViewer.txtNewBegin.Text.Trim());
                    DataGridView dgv = m_mthGetCurrDataGridView();
                    // The row count comes from the grid for the current combo index.
                    this.lngEnd = this.lngBegin + Convert.ToInt64(dgv.Rows.Count) - 1;
                    this.objViewer.txtNewEnd.Text = string.Format(this.strInvoFormat, this.lngEnd);
                    dgv =  null;
                }
        }

        /// <summary>
        /// 修改当前发票操作
        /// </summary>
        /// <param name="e"></param>
        public void m_EditEnd(DataGridViewCellEventArgs e)
        {
            string strInvo;
            DataGridView dgv = m_mthGetCurrDataGridView();
            strInvo = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            // Checks a single edited number as a one-number range, begin and end equal; only a
            // warning is shown and the value stays in the cell.
            bool blResult=m_CheckSameInvoNO(strInvo, strInvo, Convert.ToInt32(dgv.Tag));
            if (blResult)
            {
                MessageBox.Show("当前选中的发票号已存在相同发票号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
            
        
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 判断发票号是否正确
        /// </summary>
        /// <param name="p_strInvoNO"></param>
        /// <returns></returns>
        private bool m_CheckInovNO(string p_strInvoNO)
        {
            // Anchored at both ends: exactly two uppercase ASCII letters, then exactly eight
            // digits.
            Regex reg = new Regex("^([A-Z]{2})([\\d]{8})$");
            return reg.IsMatch(p_strInvoNO);
        }


        /// <summary>
        /// 判断发票号是否两个字母相同
        /// </summary>
        /// <param name="p_strBeginInvoNO"></param>
        /// <returns></returns>
        private bool m_CompareInvoNOLetter(string p_strBeginInvoNO, string p_strEndInvoNO)
        {
            // Callers validate with m_CheckInovNO first, so both strings have at least two
            // characters.
            return p_strBeginInvoNO.Substring(0, 2) == p_strEndInvoNO.Substring(0, 2);
        }

        /// <summary>
        /// 从发票号获取编号
        /// </summary>
        /// <param name="p_strInvoNO"></param>
        /// <returns></returns>
        private long m_lngGetInvoNODigital(string p_strInvoNO)
        {
            long lngInvoNO = -1;
            string strInvoNO = null;
            // Takes the trailing run of digits; with no trailing digits the match is empty and -1
            // is returned.
            Regex reg = new Regex("([\\d]+)$"); //只要有数字就返回，不强求必须全部由数字组成
            strInvoNO = reg.Match(p_strInvoNO).Value;
            if (strInvoNO != "")
            {
                lngInvoNO = Convert.ToInt64(strInvoNO);
            }
            return lngInvoNO;
        }

        /// <summary>
        /// 返回发票格式，如SM00000001设置SM00000000 0表示不足位用0填充
        /// </summary>
        /// <param name="strInvoNO"></param>
        /// <returns></returns>
        private string m_strSetInvoFormat(string strInvoNO)
        {
            // Keeps the two-letter prefix and pads the number to the remaining length, e.g. ten
            // characters give "{0:d8}".
            string str = strInvoNO.Substring(0, 2);
            int intNum = strInvoNO.Length - 2;
            return str + "{0:d" + intNum.ToString() + "}";
        }


         #region 判断相同的发票号是否存在

         /// <summary>
         /// 判断相同的发票号是否存在
         /// </summary>
         /// <param name="p_strBegin"></param>
         /// <param name="p_strEnd"></param>
         /// <param name="intType"></param>
         /// <returns></returns>
        public bool m_CheckSameInvoNO(string p_strBegin,string p_strEnd,int intType)
        {
            bool blIsCount = false;
            Inf_clsSvc_ChargeDict_Query QueryService = null;
            try
            {
                QueryService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();

                // Returns true when the service reports an existing number in the begin–end range
                // for this type and the global hjalriria ID; on any exception the method returns
                // false.
                blIsCount = QueryService.m_blCountSameInvo(p_strBegin, p_strEnd, intType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText LogText = new clsLogText();
                LogText.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (QueryService != null)
                {
                    QueryService = null;
                }
            }
          
            return blIsCount;

        }

         #endregion


        /// <summary>
        /// 判断结果集中是否存在空的发票号
        /// </summary>
        /// <returns></returns>
        public bool m_CheckEmptNO()
        {
            // Reads the bound DataTable, not the grid cells, using the same column index as the
            // grid's intSetCol.
            DataTable dtb = (DataTable)this.m_mthGetCurrDataGridView().DataSource;
            int intRowCount = dtb.Rows.Count;
            int intCol = this.objViewer.intSetCol;
            for (int i = 0; i < intRowCount; i++)
            {
                DataRow dr =dtb.Rows[i];
                if (dr[intCol].ToString().Trim()=="")
                {
                    return true;
                }
            }
            return false;
        
        }

        #region 对修改结果进行处理
        /// <summary>
        /// 显示错误信息
        /// </summary>
        public void m_ShowRepetition(List<string> lstResult)
        {
            if (lstResult == null)
            {
                return;
            }
            DataGridView dgv = m_mthGetCurrDataGridView();
            // The status column is taken to be the grid's last column.
            int intErrCol = dgv.ColumnCount-1;
           int intOldCol =this.objViewer.intSetCol-1 ;
            for (int i = 0; i < lstResult.Count; i++)
            {

                for (int j = 0; j < dgv.Rows.Count; j++)
                {
                    DataGridViewRow dgvr = dgv.Rows[j];
                    // Each duplicate number from the service is matched against the old-number
                    // column, and only the first matching row is marked.
                    if (dgvr.Cells[intOldCol].Value.ToString() == lstResult[i])
                    {
                        dgvr.Cells[intErrCol].Value = "重复";
                        break; 
                    }
                }
            }
        }


        /// <summary>
        /// 修改成功
        /// </summary>
        public void m_ShowSucced()
        {
            DataGridView dgv = m_mthGetCurrDataGridView();
            int intErrCol = dgv.ColumnCount - 1;
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                DataGridViewRow dgvr = dgv.Rows[j];
                 dgvr.Cells[intErrCol].Value = "成功";
            }
            // Keeps the already submitted rows from being sent again; a new lookup re-enables the
            // button.
            this.objViewer.btnUpdate.Enabled = false;  ///防止再次修改
            MessageBox.Show("修改完成", "提示");

        }

        /// <summary>
        /// 清除错误信息
        /// </summary>
        public void m_ClearRepetition()
        {
            DataGridView dgv = m_mthGetCurrDataGridView();
            // Blanks the status cell in every row before a new update attempt.
            int intErrCol = dgv.ColumnCount - 1;
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                DataGridViewRow dgvr = dgv.Rows[j];
                dgvr.Cells[intErrCol].Value = "";
            }
        
        }
        #endregion


        /// <summary>
        /// 获取当前DataGridView
        /// </summary>
        /// <returns></returns>
        private DataGridView m_mthGetCurrDataGridView()
        { DataGridView dgv = null;

        // Indexes 0 and 1 use the invoice grid, 2 and 3 the bill-number grid; any other index
        // returns null.
        if (this.objViewer.cboType.SelectedIndex == 0 || this.objViewer.cboType.SelectedIndex == 1)
        {
            dgv = this.objViewer.dgvInvoice;
        }
        else if (this.objViewer.cboType.SelectedIndex == 2 || this.objViewer.cboType.SelectedIndex == 3)
        {
            dgv = this.objViewer.dgvbillno;
        }
        return dgv;
        }


        #endregion

    }
}
