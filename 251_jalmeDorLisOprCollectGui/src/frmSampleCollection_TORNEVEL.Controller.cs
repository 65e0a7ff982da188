/*
 * Drives the sample collection screen: it loads department and ward patient lookups, queries lab
 * application bills by date, department, patient and collection status, and lists them in the
 * viewer. The user then binds a tube barcode to the selected bill or clears a bound barcode. Each
 * ListView item carries its bill object in Tag, which is how m_mthConfirm and m_mthModConfirm
 * reach the record behind the selected row and keep it in step with the visible cells.
 * Set_GUI_Apperance must run first so m_objViewer is available, and m_mthInit is expected before
 * queries since it configures the lookup boxes.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Dict.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Pub.Barcode;
using jalmeDor.Base.ValueObject;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// 采样
    /// </summary>
    internal class clsCtl_SampleCollection_TORNEVEL : clsController_Base
    {
        private frmSampleCollection_TORNEVEL m_objViewer;
        private clsDcl_SampleCollection_TORNEVEL m_objDomain;
        /// <summary>
        /// Department lookup source, bound to the department filter box in m_mthInit.
        /// </summary>
        internal DataTable m_dtDept;
        /// <summary>
        /// Ward patient table loaded in m_mthInit; there only its filter columns and display member
        /// are configured.
        /// </summary>
        internal DataTable m_dtPatient;
        public clsCtl_SampleCollection_TORNEVEL()
        {
            m_objDomain = new clsDcl_SampleCollection_TORNEVEL();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmSampleCollection_TORNEVEL)frmMDI_Child_Base_in;
        }

        internal void m_mthInit()
        {
            // A failed or throwing department lookup only shows a message; execution continues to
            // the patient setup below, which is outside this try, so its exceptions reach the
            // caller.
            try
            {
                long lngRes = m_objDomain.m_lngGetDeptInfo(out m_dtDept);
                if (lngRes <= 0 || m_dtDept == null)
                {
                    MessageBox.Show("获取部门信息失败！", m_objViewer.MESSAGETITLE, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Width 0 hides the ID column while it stays available as the value column.
                this.m_objViewer.m_txtAppDeptQuery.Columns.AddRange(new TextBoxFilterColumn[]{
                                new TextBoxFilterColumn("deptid_chr", "部门ID",0),
                                new TextBoxFilterColumn("deptname_vchr", "部门名称", 120),
                                new TextBoxFilterColumn("pycode_chr", "拼音码",120)
                        });

                this.m_objViewer.m_txtAppDeptQuery.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_txtAppDeptQuery.DataSource = m_dtDept;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.m_objDomain.m_lngGetAllWardPatient(out m_dtPatient);
            this.m_objViewer.m_txtAllPatientName.Columns.AddRange(new TextBoxFilterColumn[]{
                                new TextBoxFilterColumn("registerid_chr", "病人入院ID",0),
                                new TextBoxFilterColumn("lastname_vchr", "病人名称", 120)
                        });

            this.m_objViewer.m_txtAllPatientName.DisplayMember = "lastname_vchr";
        }


        internal void m_mthQuery()
        {
            string p_strFromDate = m_objViewer.m_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:00");
            string p_strToDate = m_objViewer.m_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59");
            string p_strAppDeptID = "";
            // An empty department ID means no department filter.
            if (!string.IsNullOrEmpty(m_objViewer.m_txtAppDeptQuery.SelectedValue))
            {
                p_strAppDeptID = m_objViewer.m_txtAppDeptQuery.SelectedValue;
            }
            // Status codes sent to the query: "1" not yet sampled, "2" sampled, and "3" when
            // neither radio button is checked, meaning all.
            string p_strStatus = "1";
            if (m_objViewer.m_rdbSampled.Checked)
            {
                p_strStatus = "2";//已采样
            }
            else if (m_objViewer.m_rdbNotSampled.Checked)
            {
                p_strStatus = "1";//未采样
            }
            else
            {
                p_strStatus = "3";//全部
            }

            string p_strPaitentName = null;
            if (m_objViewer.m_txtPatientName.Visible)
            {
                //住院病人
                p_strPaitentName = m_objViewer.m_txtAllPatientName.Text.Trim();
            }
            // When both name boxes are visible, this outpatient box is checked second and its text
            // wins; when neither is visible the name stays null.
            if (m_objViewer.txtPatientName.Visible)
            {
                //门诊病人
                p_strPaitentName = m_objViewer.txtPatientName.Text.Trim();
            }

            clsLisAppMainBill_TORNEVEL_VO[] tmpAppArr = null;

            //需要根据外检属性过滤
            bool p_blnOutCheckSource = false;
            // Only m_intInhjalriria == 1 turns on the out-check source filter.
            if (this.m_objViewer.m_intInhjalriria == 1)
            {
                p_blnOutCheckSource = true;
            }

            long lngRes = m_objDomain.m_lngQueryApp(p_strAppDeptID, p_blnOutCheckSource, p_strPaitentName,
                p_strFromDate, p_strToDate, p_strStatus, out tmpAppArr);
            // The list is refreshed before the result is checked, so a failed query (null array)
            // clears any previous rows.
            m_mthShowAppToList(m_objViewer.m_lsvApplication, tmpAppArr);
            if (!(lngRes > 0))
            {
                MessageBox.Show("查询失败！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (tmpAppArr == null || tmpAppArr.Length == 0)
            {
                MessageBox.Show("未找到符合条件的申请单记录！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        internal void m_mthShowAppToList(ListView p_lv, clsLisAppMainBill_TORNEVEL_VO[] p_objAppBillArr)
        {
            // BeginUpdate suspends redrawing while items are rebuilt; EndUpdate in finally
            // restores it even after an exception.
            if (p_lv == null)
                return;
            p_lv.BeginUpdate();
            p_lv.Items.Clear();

            try
            {
                if (p_objAppBillArr != null && p_objAppBillArr.Length > 0)
                {
                    ListViewItem tmpListItem = null;
                    clsLisAppMain_TORNEVEL_VO tmpApp = null;
                    string p_strGetCheckContent = "";
                    //小项检验项目名称
                    for (int i = 0; i < p_objAppBillArr.Length; i++)
                    {
                        tmpApp = p_objAppBillArr[i].m_objAppMain;
                        // Check-item names for the bill, shown in the last column.
                        p_strGetCheckContent = p_objAppBillArr[i].m_strGetCheckContent();
                        // Column order matters: m_mthConfirm and m_mthModConfirm write to
                        // SubItems[0] (barcode) and SubItems[4] (collected mark). The date column
                        // takes the first 10 characters of the request time and throws for a
                        // shorter string; the catch below then reports it, leaving items already
                        // added in place.
                        tmpListItem = new ListViewItem(new string[]{
                        tmpApp.m_strBARCODE_VCHR,
                        tmpApp.m_strPATNAME,
                        tmpApp.m_strBEDNO,
                        tmpApp.m_strReqdateTime.Substring(0,10),
                        tmpApp.m_strSTATUS != "1" ? "√" : "",
                        p_strGetCheckContent
                        });

                        if (tmpApp.m_strStatFlag == "1")
                        {
                            //加急标本
                            tmpListItem.ForeColor = System.Drawing.Color.Red;
                        }
                        // The bill is stored in Tag so the bind and unbind actions can read and
                        // update it later.
                        tmpListItem.Tag = p_objAppBillArr[i];
                        p_lv.Items.Add(tmpListItem);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                p_lv.EndUpdate();
            }
        }

        /// <summary>
        /// 绑定
        /// </summary>
        internal void m_mthConfirm()
        {
            //没有选择采集单
            if (m_objViewer.m_lsvApplication.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择需要绑定条码的申请单！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Each early exit re-enables the confirm button so the user can try again.
                m_objViewer.m_btnConfirm.Enabled = true;
                return;
            }

            clsLisAppMainBill_TORNEVEL_VO p_objAppMainBill = (clsLisAppMainBill_TORNEVEL_VO)m_objViewer.m_lsvApplication.SelectedItems[0].Tag;
            if (p_objAppMainBill == null || p_objAppMainBill.m_objAppMain == null)
            {
                MessageBox.Show("请选择需要绑定条码的申请单！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.m_btnConfirm.Enabled = true;
                return;
            }

            // The barcode comes trimmed from the input box and must not be empty.
            string p_strBarcode = m_objViewer.m_txtBarCode.Text.ToString().Trim();
            if (string.IsNullOrEmpty(p_strBarcode))
            {
                MessageBox.Show("条码不能为空！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.m_txtBarCode.Focus();
                m_objViewer.m_txtBarCode.SelectAll();
                return;
            }

            clsLisAppMain_TORNEVEL_VO p_objAppMain = p_objAppMainBill.m_objAppMain;

            clsLisAppMain_TORNEVEL_VO p_objModAppMain = new clsLisAppMain_TORNEVEL_VO();
            // Edits are made on a clone, so the bill's own main record is not touched if
            // validation or saving fails.
            p_objAppMain.m_mthClone(p_objModAppMain);

            //校验条码前两位与用户代码是否一致
            if (!string.IsNullOrEmpty(p_objModAppMain.m_strUserCode))
            {
                string _strBarcodePrefix = null;
                string _strUserCodePrefix = null;
                try
                {
                    // Substring(0, 2) throws on strings shorter than two characters, and the catch
                    // then uses the whole string. Example: barcode "7" against user code "71A"
                    // compares "7" with "71", so the user is prompted.
                    _strBarcodePrefix = p_strBarcode.Substring(0, 2);
                }
                catch
                {
                    _strBarcodePrefix = p_strBarcode;
                }
                try
                {
                    _strUserCodePrefix = p_objModAppMain.m_strUserCode.Substring(0, 2);
                }
                catch
                {
                    _strUserCodePrefix = p_objModAppMain.m_strUserCode;
                }
                // A prefix mismatch only warns; choosing Yes continues with the barcode, any other
                // answer aborts.
                if (_strBarcodePrefix != _strUserCodePrefix)
                {
                    if (MessageBox.Show("您输入的条码不对，应试用'" + _strUserCodePrefix + "'开头的管,是否继续", "采集提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    {
                        m_objViewer.m_btnConfirm.Enabled = true;
                        m_objViewer.m_txtBarCode.Focus();
                        m_objViewer.m_txtBarCode.SelectAll();
                        return;
                    }
                }
            }

            string p_strExist = "0";
            // p_strExist of "1" means the barcode is already in use; a failed check also blocks
            // binding.
            long lngRes = this.m_objDomain.m_lngQueryBarCodeCanUse(p_strBarcode, out p_strExist);
            if (!(lngRes > 0))
            {
                MessageBox.Show("检查样本条码是否可用失败！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.m_txtBarCode.Focus();
                m_objViewer.m_txtBarCode.SelectAll();
                return;
            }
            else if (p_strExist == "1")
            {
                MessageBox.Show("此条码已存在！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.m_txtBarCode.Focus();
                m_objViewer.m_txtBarCode.SelectAll();
                return;
            }

            //临时编辑对象
            clsLisAppMain_TORNEVEL_VO tmpModAppMain = p_objModAppMain;
            // The clone is filled with the collection data: new barcode, printed flag, sampling
            // time from the date picker, operator ID and name, and status "2", the value the query
            // uses for sampled.
            tmpModAppMain.m_strBARCODE_VCHR = p_strBarcode;
            //记录采样数据
            tmpModAppMain.m_strPRINT_YESNO = "1";
            tmpModAppMain.m_strPrintdateTime = m_objViewer.m_dtpSamplingDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            tmpModAppMain.m_strPRINTNURSENO = m_objViewer.m_txtOperatorID.SelectedValue;
            tmpModAppMain.m_strPrintNurseNOName = m_objViewer.m_txtOperatorID.SelectedText;
            tmpModAppMain.m_strSTATUS = "2";//已采集
            try
            {
                // The save covers every application number in the bill, so all grouped
                // applications get the same barcode.
                string[] p_strAppNos = p_objAppMainBill.m_strGetKeys();
                lngRes = m_objDomain.m_lngSampleCollection(tmpModAppMain, p_strAppNos);
                if (lngRes > 0)
                {
                    //记录修改数据到集合对象
                    p_objAppMainBill.m_strBarCode = tmpModAppMain.m_strBARCODE_VCHR;
                    p_objAppMainBill.m_strPRINT_YESNO = tmpModAppMain.m_strPRINT_YESNO;
                    p_objAppMainBill.m_strPrintdateTime = tmpModAppMain.m_strPrintdateTime;
                    p_objAppMainBill.m_strPRINTNURSENO = tmpModAppMain.m_strPRINTNURSENO;
                    p_objAppMainBill.m_strPrintNurseNOName = tmpModAppMain.m_strPrintNurseNOName;
                    p_objAppMainBill.m_strSTATUS = tmpModAppMain.m_strSTATUS;

                    //修改选项中的显示数据
                    m_objViewer.m_lsvApplication.SelectedItems[0].SubItems[0].Text = p_strBarcode;
                    m_objViewer.m_lsvApplication.SelectedItems[0].SubItems[4].Text = "√";
                    m_objViewer.m_lsvApplication.SelectedItems[0].Tag = p_objAppMainBill;
                    // Once bound, confirm is disabled and modify is enabled until the barcode is
                    // cleared again.
                    m_objViewer.m_btnConfirm.Enabled = false;
                    m_objViewer.btnModifyBarCode.Enabled = true;
                }
                else
                {
                    MessageBox.Show("操作失败!", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.btnModifyBarCode.Enabled = false;
                    m_objViewer.m_btnConfirm.Focus();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the save are shown as messages, and confirm is re-enabled for a
                // retry.
                MessageBox.Show(ex.Message, m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.m_btnConfirm.Focus();
            }
        }

        internal void m_mthModConfirm()
        {
            //没有选择采集单
            if (m_objViewer.m_lsvApplication.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择需要修改条码的申请单！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.btnModifyBarCode.Enabled = true;
                return;
            }

            clsLisAppMainBill_TORNEVEL_VO p_objAppMainBill = (clsLisAppMainBill_TORNEVEL_VO)m_objViewer.m_lsvApplication.SelectedItems[0].Tag;
            if (p_objAppMainBill == null || p_objAppMainBill.m_objAppMain == null)
            {
                MessageBox.Show("请选择需要修改条码的申请单！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.btnModifyBarCode.Enabled = true;
                return;
            }

            // OK is required to go on; Cancel or closing the dialog re-enables the modify button
            // and stops.
            DialogResult DialogResult = MessageBox.Show("此样本的条码将被修改！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OKCancel);

            if (DialogResult != DialogResult.OK)
            {
                m_objViewer.btnModifyBarCode.Enabled = true;
                return;
            }

            // Uses the barcode recorded on the bill at binding, not the text box contents.
            string p_strBarcode = p_objAppMainBill.m_strBarCode;
            string[] p_strAppNos = p_objAppMainBill.m_strGetKeys();
            string p_strStatus = "";
            long lngRes = m_objDomain.m_lngQueryAppStatus(p_strBarcode, out p_strStatus);
            if (!(lngRes > 0))
            {
                MessageBox.Show("获取标本状态失败！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.btnModifyBarCode.Enabled = true;
                return;
            }
            else if (!string.IsNullOrEmpty(p_strStatus) && p_strStatus.CompareTo("2") >= 0)
            {
                MessageBox.Show("此标本已被接收！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.btnModifyBarCode.Enabled = true;
                return;
            }
            else
            {
                //取消样本标签编号
                lngRes = m_objDomain.m_lngModifyBarCode(p_strAppNos, p_strBarcode);
                if (lngRes > 0)
                {
                    m_objViewer.m_lsvApplication.SelectedItems[0].SubItems[0].Text = "";
                    m_objViewer.m_lsvApplication.SelectedItems[0].SubItems[4].Text = "";
                    m_objViewer.m_txtBarCode.Text = "";
                    p_objAppMainBill.m_strSTATUS = "1";
                    p_objAppMainBill.m_strBarCode = "";
                    m_objViewer.m_lsvApplication.SelectedItems[0].Tag = p_objAppMainBill;
                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.btnModifyBarCode.Enabled = false;
                    m_objViewer.m_txtBarCode.Enabled = true;
                    m_objViewer.m_txtBarCode.Focus();
                }
                else
                {
                    MessageBox.Show("操作失败!", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.btnModifyBarCode.Enabled = true;
                    m_objViewer.btnModifyBarCode.Focus();
                }
            }
        }
    }
}
