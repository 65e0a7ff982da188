/*
 * Drives the inpatient medicine-return screen. It loads return records for the current store's
 * department into the form's grid and lets the user tick rows. It then builds one
 * clsPutMedicineDetailVo per ticked row and, after an employee password check, posts them one at a
 * time. Set_GUI_Apperance must run first, because every other method reads controls through
 * m_objViewer. m_mthReturnMedInfo records the items the data layer accepted in m_lstPostedMedVo.
 * m_mthReturnMedExam uses that list to pass only the matching source rows to
 * m_mthInputDrugTraceCode_Return, which opens a trace-code input from an external assembly when
 * setting 9701 enables it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Emr.Control;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// Controller behind frmTalleRioedicineReturn. It queries return records, posts the checked ones
    /// and then passes eligible rows to the trace-code input.
    /// </summary>
    public class clsCtlTalleRioedReturn : clsController_Base
    {
        #region 成员变量

        //数据访问层Domain对象
        internal clsDclTalleRioedStoreManage m_objDomain;
        //所属窗体
        internal frmTalleRioedicineReturn m_objViewer;
        /// <summary>
        /// Store table holding DEPTID_CHR and MEDSTOREID_CHR. It is loaded on the first trace-code
        /// call and reused after that; it stays null if that load returns nothing, so the load is
        /// tried again next time.
        /// </summary>
        private DataTable m_dtMedstoreInfo = null;
        /// <summary>
        /// Items that the latest call to m_mthReturnMedInfo posted successfully. Each call replaces
        /// it with a new list, so it never holds items from an earlier posting.
        /// </summary>
        private List<clsPutMedicineDetailVo> m_lstPostedMedVo = new List<clsPutMedicineDetailVo>();

        #endregion

        #region 设置对象属性
        /// <summary>
        /// 科室信息对象
        /// </summary>
        internal DataTable m_dtDeptInfo = new DataTable();
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtlTalleRioedReturn()
        {
            m_objDomain = new clsDclTalleRioedStoreManage();
        }
        #endregion

        #region 初始化相关方法

        /// <summary>
        /// Must run before any other method, because it binds m_objViewer to the hosting form; the
        /// cast throws if the form is not a frmTalleRioedicineReturn.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmTalleRioedicineReturn)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取当前药房信息
        /// </summary>
        /// <returns></returns>
        internal clsMedStore_VO m_mthGetCurrentMedStoreVo()
        {
            long m_lngRes = -1;
            clsMedStore_VO m_objMedStore = null;
            // The result code is not checked, so the caller gets whatever the out parameter holds,
            // which may be null.
            m_lngRes = m_objDomain.GetMedStoreInfById(m_objViewer.m_strMedStoreid, out m_objMedStore);
            return m_objMedStore;
        }

        /// <summary>
        /// 退药查询
        /// </summary>
        /// <param name="p_blnReprint">是否重打</param>
        public void m_mthQueryReturnMedInfo(bool p_blnReprint)
        {
            DataTable dtReturnedMed;
            DateTime m_datBeginTime, m_datEndTime;
            // Both dates are given the same time of day before they are compared, so only the date
            // parts count and a begin and end on the same day always pass.
            if (Convert.ToDateTime(m_objViewer.m_datBeginTime.Value.ToString("yyyy-MM-dd") + " 00:00:01") > Convert.ToDateTime(m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd") + " 00:00:01"))
            {
                MessageBox.Show("查询开始日期不能大于结束日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                dtReturnedMed = new DataTable();
                // The query uses the full text of each picker, not the date-only values compared
                // above.
                m_datBeginTime = Convert.ToDateTime(m_objViewer.m_datBeginTime.Text);
                m_datEndTime = Convert.ToDateTime(m_objViewer.m_datEndTime.Text);
                try
                {
                    string strInput = "";

                    // Query type 2 sends the typed text to the server query; types 0 and 1 instead
                    // filter the returned rows locally below.
                    if (m_objViewer.m_cboReturnQuerytype.SelectedIndex == 2 && m_objViewer.m_ctlRetMedUnitContent.Text.Trim() != "")
                    {
                        strInput = m_objViewer.m_ctlRetMedUnitContent.Text.Trim();
                    }

                    long m_lngRes = m_objDomain.m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept2(m_objViewer.m_objMedStore.m_strDeptid, m_datBeginTime, m_datEndTime, p_blnReprint, strInput, out dtReturnedMed);
                    if (m_lngRes > 0)
                    {
                        DataView dataView = dtReturnedMed.DefaultView;
                        if (m_objViewer.m_ctlRetMedUnitContent.Text.Trim() != string.Empty)
                        {
                            if (m_objViewer.m_cboReturnQuerytype.SelectedIndex == 0)
                            {
                                // Doubling single quotes keeps a typed value such as O'Neil a
                                // valid RowFilter literal.
                                dataView.RowFilter = "inpatientid_chr='" + m_objViewer.m_ctlRetMedUnitContent.Text.Trim().Replace("'", "''") + "'";
                            }
                            else if (m_objViewer.m_cboReturnQuerytype.SelectedIndex == 1)
                            {
                                dataView.RowFilter = "nurserunitname='" + m_objViewer.m_ctlRetMedUnitContent.Text.Trim().Replace("'", "''") + "'";
                            }
                        }
                        // ToTable copies only the rows that pass the filter, so the grid gets its
                        // own table and the unfiltered result stays whole.
                        m_objViewer.m_dgvReturnMedDetail.DataSource = dataView.ToTable();
                        m_objViewer.m_dgvReturnMedDetail.Refresh();
                    }
                }
                finally
                {
                    // The Tag always receives the unfiltered result, even when the query returned
                    // no success code or threw; in that case it may be an empty table.
                    m_objViewer.m_dgvReturnMedDetail.Tag = dtReturnedMed;
                }
            }
        }

        /// <summary>
        /// Writes the given string into the first column of every selected row; m_mthReturnMedExam
        /// counts a row as checked only when that value is "1".
        /// </summary>
        internal void m_mthCheckedBySelected(string m_strTrueOrFalse)
        {
            if (m_objViewer.m_dgvReturnMedDetail.SelectedRows.Count == 0)
                return;
            for (int i = 0; i < m_objViewer.m_dgvReturnMedDetail.SelectedRows.Count; i++)
            {
                m_objViewer.m_dgvReturnMedDetail.SelectedRows[i].Cells[0].Value = m_strTrueOrFalse;
            }
        }

        /// <summary>
        /// 初始化科室信息
        /// </summary>
        internal void m_mthInitialDeptInfo()
        {
            long m_lngRes = -1;
            // m_dtDeptInfo takes the out table whatever the result; only a positive result loads
            // it into the content control.
            m_lngRes = m_objDomain.m_lngGetDeptInfomation(out m_dtDeptInfo);
            if (m_lngRes > 0)
            {
                m_objViewer.m_ctlRetMedUnitContent.m_mthInitDeptData(m_dtDeptInfo);
            }

        }

        /// <summary>
        /// 退药审核
        /// </summary>
        internal void m_mthReturnMedExam()
        {
            // Commits any pending grid edit, so a checkbox the user has just clicked is seen by
            // the loop below.
            m_objViewer.m_dgvReturnMedDetail.EndEdit();
            List<clsPutMedicineDetailVo> m_lstMedReturnVo = new List<clsPutMedicineDetailVo>();
            List<DataRow> lstDrug = new List<DataRow>();
            DataRow rowMed = null;
            clsPutMedicineDetailVo m_objMedReturnVo = null;
            clsPutMedStorageDetailVo m_objStorageDetailVo = null;
            int m_intRow = m_objViewer.m_dgvReturnMedDetail.Rows.Count;
            string[] m_strDSAndSEArry = null;
            string[] m_strType = null;
            double dblQty = 0;
            for (int i = 0; i < m_intRow; i++)
            {
                if (m_objViewer.m_dgvReturnMedDetail.Rows[i].Cells[0].Value.ToString() == "1")
                {
                    rowMed = ((DataRowView)m_objViewer.m_dgvReturnMedDetail.Rows[i].DataBoundItem).Row;
                    // When ipchargeflg_int is "0" the return amount is multiplied by packqty_dec,
                    // otherwise it is used as is, and the sign is then dropped. Example:
                    // returnamount -2 with packqty_dec 10 gives 20 for flag "0" and 2 for any
                    // other flag.
                    dblQty = rowMed["ipchargeflg_int"].ToString() == "0" ? Convert.ToDouble(rowMed["returnamount"]) * Convert.ToDouble(rowMed["packqty_dec"]) : Convert.ToDouble(rowMed["returnamount"]);
                    dblQty = Math.Abs(dblQty);
                    // A single checked row with an empty stock series or an empty stock quantity
                    // ends the whole review before anything is posted.
                    if (rowMed["dsseriesid_vchr"].ToString() == string.Empty)
                    {
                        MessageBox.Show("数据错误，对应的库存序列为空！");
                        return;
                    }
                    if (rowMed["iprealgross_vchr"].ToString() == string.Empty)
                    {
                        MessageBox.Show("数据错误，对应的库存数量为空！");
                        return;
                    }
                    m_strDSAndSEArry = rowMed["dsseriesid_vchr"].ToString().Split('*');
                    m_strType = rowMed["iprealgross_vchr"].ToString().Split('*');

                    m_objMedReturnVo = new clsPutMedicineDetailVo();
                    m_objMedReturnVo.m_strDeptid = rowMed["deptid_chr"].ToString();
                    m_objMedReturnVo.m_strRegisterid = rowMed["registerid_chr"].ToString();
                    m_objMedReturnVo.m_objStorageDetailVo = new List<clsPutMedStorageDetailVo>();
                    m_objMedReturnVo.m_strPutMedDetailid = rowMed["putmeddetailid_chr"].ToString();
                    m_objMedReturnVo.m_strPatientChargeid = rowMed["pchargeid_chr"].ToString();

                    m_objMedReturnVo.m_strOrderExecuteid = rowMed["orderexecid_chr"].ToString();
                    m_objMedReturnVo.m_dblPackage = Convert.ToDouble(rowMed["packqty_dec"].ToString());
                    m_objMedReturnVo.m_strDrugStoreid = rowMed["drugstoreid_chr"].ToString();
                    m_objMedReturnVo.m_strMedicineid_chr = rowMed["medicineid_chr"].ToString();
                    m_objMedReturnVo.m_dtmUpdateDate = DateTime.Now;
                    m_objMedReturnVo.m_strBedNo = rowMed["code_chr"].ToString();
                    m_objMedReturnVo.m_strPatientName = rowMed["lastname_vchr"].ToString();
                    // Line money is the unit price times the signed return amount, without the
                    // pack factor, unlike m_dblIPAmount.
                    m_objMedReturnVo.m_dblSingleOrderMny = Convert.ToDouble(rowMed["unitprice_mny"].ToString()) * Convert.ToDouble(rowMed["returnamount"].ToString());

                    m_objMedReturnVo.m_strAssistcode = rowMed["assistcode_chr"].ToString();
                    m_objMedReturnVo.m_strMedicineName = rowMed["medicinename_vchr"].ToString();
                    m_objMedReturnVo.m_strMedSpec = rowMed["medspec_vchr"].ToString();
                    m_objMedReturnVo.m_dblReturnAmount = Convert.ToDouble(rowMed["returnamount"].ToString());
                    m_objMedReturnVo.m_strReturnUnit = rowMed["returnunit"].ToString();
                    m_objMedReturnVo.m_dblPriceMny = Convert.ToDouble(rowMed["unitprice_mny"]);

                    m_objMedReturnVo.m_strNurserUnitName = rowMed["nurserunitname"].ToString();
                    m_objMedReturnVo.m_strReturnMedBillNO = rowMed["returnmedbillno"].ToString();
                    m_objMedReturnVo.m_strPutMedDetailID2 = rowMed["originalputmeddetailid_chr"].ToString();
                    m_objMedReturnVo.m_dblIPAmount = dblQty;
                    // The two lists grow together, so index i in lstDrug is the source row of item
                    // i in m_lstMedReturnVo.
                    m_lstMedReturnVo.Add(m_objMedReturnVo);
                    lstDrug.Add(rowMed);
                }
            }
            if (m_lstMedReturnVo.Count > 0)
            {
                // Posting starts only after an employee confirms a password in this dialog;
                // cancelling it leaves every row unposted.
                frmVerifyEmpByPwd frmemppwd = new frmVerifyEmpByPwd();
                if (frmemppwd.ShowDialog() == DialogResult.OK)
                {
                    bool ReturnResult = m_mthReturnMedInfo(m_lstMedReturnVo);
                    if (ReturnResult)
                    {
                        // Keeps the source rows whose item is in m_lstPostedMedVo, matched through
                        // the shared index of the two lists, so rows that failed to post get no
                        // trace code.
                        m_mthInputDrugTraceCode_Return(lstDrug.Where((dr, idx) => m_lstPostedMedVo.Contains(m_lstMedReturnVo[idx])).ToList());
                    }
                }
            }
            else
                MessageBox.Show("没有需要进行退药审核的记录！", "康宁温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1); 
        }


        /// <summary>
        /// 退药审核
        /// </summary>
        /// <param name="m_objList"></param>
        /// <returns></returns>
        public bool m_mthReturnMedInfo(List<clsPutMedicineDetailVo> m_objList)
        {
            // Progress window for the posting loop; the finally block closes it on every way out
            // of the method.
            frmSamllScreenMsg2 m_frmShow = new frmSamllScreenMsg2();

            try
            {
                long m_lngRes = -1;
                List<clsPutMedicineDetailVo> lstMedReturnVo = new List<clsPutMedicineDetailVo>();
                // The new list is published before the loop, so m_lstPostedMedVo reflects this
                // call even when the call ends early.
                m_lstPostedMedVo = lstMedReturnVo;
                clsPutMedicineDetailVo m_objMedReturnVo = null;

                m_frmShow.m_lblTotalNum.Text = string.Format("共有{0}条待退药明细,请稍候... ", m_objList.Count.ToString());
                m_frmShow.Show();
                // DoEvents lets the progress window paint while the posting loop runs on the UI
                // thread.
                Application.DoEvents();
                int m_intPassItem = 0;
                int m_intUnitPassItem = m_objList.Count;
                for (int i = 0; i < m_objList.Count; i++)
                {
                    m_objMedReturnVo = m_objList[i];

                    string reempid = string.Empty;
                    // A non-empty m_strEmpID on clsCtlTalleRioedStoreCM takes precedence over the
                    // logged-in employee. It is re-read for each item.
                    if (!string.IsNullOrEmpty(clsCtlTalleRioedStoreCM.m_strEmpID))
                    {
                        reempid = clsCtlTalleRioedStoreCM.m_strEmpID;
                    }
                    else
                    {
                        reempid = m_objViewer.LoginInfo.m_strEmpID;
                    }
                    // Each item is posted in its own call, so items accepted before a later
                    // failure stay posted.
                    m_lngRes = m_objDomain.m_lngUpdateReturnMedicine(reempid, m_objViewer.m_strActiveType, m_objList[i]);
                    if (m_lngRes > 0)
                    {
                        m_intPassItem += 1;
                        m_intUnitPassItem -= 1;
                        lstMedReturnVo.Add(m_objList[i]);
                    }
                    else
                    {
                        // Codes -2 (discharged) and -3 (settled) stop at this item, refresh the
                        // list and return false; any other failing code skips the item and the
                        // loop goes on.
                        if (m_lngRes == -2)
                        {
                            MessageBox.Show(string.Format("{0}已出院，不能进行退药！", m_objMedReturnVo.m_strPatientName), m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            m_objViewer.m_btnReturnMedQuery.PerformClick();
                            return false;
                        }
                        else if (m_lngRes == -3)
                        {
                            MessageBox.Show(string.Format("{0}已结算，不能进行退药！", m_objMedReturnVo.m_strPatientName), m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            m_objViewer.m_btnReturnMedQuery.PerformClick();
                            return false;
                        }
                    }
                    // The label shows at most the first 9 characters of the medicine name.
                    m_frmShow.m_lblMsg.Text = string.Format("当前药品名称:{0}", m_objMedReturnVo.m_strMedicineName.Substring(0, m_objMedReturnVo.m_strMedicineName.Length > 9 ? 9 : m_objMedReturnVo.m_strMedicineName.Length));
                    m_frmShow.m_lblBottom.Text = string.Format("已退药:{0}条  待退药:{1}条", m_intPassItem.ToString(), m_intUnitPassItem.ToString());
                    Application.DoEvents();
                }

                // Success only when every item was posted. When some were, the list is refreshed
                // and true still lets the posted items get their trace codes.
                if (lstMedReturnVo.Count == m_objList.Count)
                {
                    if (lstMedReturnVo.Count > 0)
                    {
                        // The message box has only an OK button, so this branch runs once it is
                        // closed: it refreshes the list, resets the query box and returns true.
                        if (DialogResult.OK == MessageBox.Show(string.Format("退药成功！"), m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                        {
                            m_objViewer.m_btnReturnMedQuery.PerformClick();
                            m_mthReceiptsNumber();
                            return true;
                        }
                    }
                }
                else
                {
                    if (lstMedReturnVo.Count > 0)
                    {
                        m_objViewer.m_btnReturnMedQuery.PerformClick();
                    }
                    UCMessageBoxEx.ShowStyle("退药失败!请检查药品字典属性设置的正确性", m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returns true when at least one item was posted, so the caller still asks for
                    // trace codes for those items.
                    return lstMedReturnVo.Count > 0;
                }
                // Reached when m_objList is empty, because both counts are then 0.
                return false;

            }
            catch (System.Exception e)
            {
                // Any exception gives false, even if some items were already posted.
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                m_frmShow.Close();
            }

        }


        /// <summary>
        /// Returns an empty string, which m_mthReceiptsNumber writes into the query box.
        /// </summary>
        private string m_strGetTime()
        {
            return "";
        }

        /// <summary>
        /// Prepares the query box for the next entry after a successful return; query types other
        /// than the bill-number option just clear and focus it.
        /// </summary>
        public void m_mthReceiptsNumber()
        {
            if (m_objViewer.m_cboReturnQuerytype.Text.Trim().ToString() == "退药单据号")
            {

                string _strTime = m_strGetTime();
                // The box is changed only when its text differs from the m_strGetTime value; the
                // caret is then placed at position 6.
                if (m_objViewer.m_ctlRetMedUnitContent.Text.Trim().ToString() != _strTime)
                {
                    m_objViewer.m_ctlRetMedUnitContent.Clear();
                    m_objViewer.m_ctlRetMedUnitContent.Text = _strTime.ToString();
                    m_objViewer.m_ctlRetMedUnitContent.Focus();
                    m_objViewer.m_ctlRetMedUnitContent.SelectionStart = 6;
                }
            }
            else
            {
                m_objViewer.m_ctlRetMedUnitContent.Clear();
                m_objViewer.m_ctlRetMedUnitContent.Focus();
            }
        }

        internal void m_mthInputDrugTraceCode_Return(List<DataRow> lstDrug)
        {
            // Setting 9701 must be "1" for the current hjalriria. The parameter value of the same
            // code lists the eligible store IDs separated by '|'.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                return;

            // With no rows there is nothing to send, so the parameter and store lookups are
            // skipped.
            if (lstDrug.Count == 0)
                return;

            string strMedStoreID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (string.IsNullOrEmpty(strMedStoreID))
                return;
            // Empty entries caused by doubled or trailing '|' are dropped.
            List<string> lstMedStoreID = new List<string>(strMedStoreID.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));

            // Loads the store table once per controller and serves later calls from
            // m_dtMedstoreInfo.
            if (m_dtMedstoreInfo == null)
                m_objDomain.m_lngMedStoreInfo(out m_dtMedstoreInfo);

            if (m_dtMedstoreInfo == null || m_dtMedstoreInfo.Rows.Count == 0)
                return;

            DataTable dtDrug = new DataTable();
            dtDrug.Columns.Add("PatName");
            dtDrug.Columns.Add("MedID");
            dtDrug.Columns.Add("DrugName");
            dtDrug.Columns.Add("Spec");
            dtDrug.Columns.Add("Amount");
            dtDrug.Columns.Add("Unit");
            dtDrug.Columns.Add("YBCode");
            dtDrug.Columns.Add("outpatrecipeid_chr");

            for (int i = 0; i < lstDrug.Count; i++)
            {
                DataRow drw = lstDrug[i];
                // Only rows whose orderexectype_int is "4" go to the trace-code input.
                if (drw["orderexectype_int"].ToString() != "4")
                    continue;
                string deptid_chr = drw["drugstoreid_chr"].ToString();
                // The row's drugstore ID is looked up as a DEPTID_CHR; the row is skipped when no
                // store matches or when the first match's MEDSTOREID_CHR is not in the 9701 list.
                DataRow[] drwmed = m_dtMedstoreInfo.Select("DEPTID_CHR='" + deptid_chr + "'");
                if (drwmed.Length == 0 || !lstMedStoreID.Contains(drwmed[0]["MEDSTOREID_CHR"].ToString()))
                    continue;
                DataRow drind = dtDrug.NewRow();
                drind["PatName"] = drw["lastname_vchr"].ToString();//姓名
                drind["MedID"] = drw["medicineid_chr"].ToString();//药品ID
                drind["DrugName"] = drw["medicinename_vchr"].ToString();//药品名称
                drind["Spec"] = drw["medspec_vchr"].ToString(); //药品规格
                // The return amount is rounded to 0 places with clsCommon.Round and made positive,
                // so a stored -3 becomes 3.
                drind["Amount"] = Math.Abs(clsCommon.Round(clsCommon.ConvertObjToDecimal(drw["returnamount"]), 0));//药品数量
                drind["Unit"] = drw["returnunit"].ToString();//计价单位
                drind["YBCode"] = drw["insuranceid_vchr"].ToString();//医保码

                // This column carries the row's put-medicine detail ID.
                drind["outpatrecipeid_chr"] = drw["putmeddetailid_chr"].ToString();
                dtDrug.Rows.Add(drind);

            }

            // When no row qualifies, the method returns before loading the external assembly.
            if (dtDrug.Rows.Count == 0)
                return;

            //获取追溯交易码 
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(Application.StartupPath, "Ins.GDTraceCode.dll"));
            // The assembly is loaded from the application's startup folder on each call that gets
            // this far.
            Type type = assembly.GetType("Ins.GDTraceCode.clsTraceCodeInterface");
            object rm = System.Activator.CreateInstance(type);
            System.Reflection.MethodInfo method = type.GetMethod("OpenTraceCodeInput", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            // OpenTraceCodeInput is looked up as a public static method, so the instance given to
            // Invoke is ignored; the drug table and true are its arguments.
            method.Invoke(rm, new object[] { dtDrug, true });
        }
        #endregion
    }
}
