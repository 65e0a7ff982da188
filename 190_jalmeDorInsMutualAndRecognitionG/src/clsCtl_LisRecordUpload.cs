/*
 * Lists, previews, uploads and withdraws lab report records for one form, sending each application
 * unit to an external platform through YBProjectApiProvider. m_mthQuery loads reports into the
 * form's grid, and m_mthFillEmptyUnitAndOrderdic fills blank unit ids and order entries from a
 * static name cache. m_strUpload renders or reuses a PDF for each unit and maps local codes to
 * platform codes through three lazily loaded relation tables. It then builds and sends the request
 * and saves the outcome in upload history under the key "appID_unitID" with type "1".
 * m_strUnUpload sends the matching cancel request and deletes that history row only when the
 * platform accepts it. Set_GUI_Apperance must run before m_mthQuery, because it is the only place
 * m_objViewer is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 类名; clsCtl_LisRecordUpload
    /// 用于医保检验数据上传
    /// </summary>
    public class clsCtl_LisRecordUpload : clsController_Base
    {
        #region override
        /// <summary>
        /// Casts the incoming form to frmLisRecordUpload, so passing any other form type throws
        /// InvalidCastException here.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmLisRecordUpload)frmMDI_Child_Base_in;
        }
        #endregion override

        #region ==================================变 量==================================
        /// <summary>
        /// Null until Set_GUI_Apperance runs; m_mthQuery reads the keyword, date pickers, state
        /// combo and grid through it.
        /// </summary>
        private frmLisRecordUpload m_objViewer;
        private DomainController.clsDcl_Common m_objDomain;
        /// <summary>
        /// Shared by the upload, cancel and gap-filling code for unit lookups, relation tables and
        /// upload-history writes.
        /// </summary>
        private DomainController.clsDcl_MulRecognitionRecord m_objDclMRR;
        /// <summary>
        /// Records PDF generation progress and any exception caught in the upload or cancel paths.
        /// </summary>
        private clsLogText m_objLog;
        #endregion ==================================变 量==================================

        #region ==================================构造函数==================================
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_LisRecordUpload()
        {
            m_objDomain = new DomainController.clsDcl_Common();
            m_objDclMRR = new DomainController.clsDcl_MulRecognitionRecord();
            this.m_objLog = new clsLogText();
        }
        #endregion ==================================构造函数==================================




        /// <summary>
        /// Each provider is built on the first upload or cancel call, with "uploadJYJL" or
        /// "cancelJYJL", and is reused for the rest of the controller's life.
        /// </summary>
        Common.Common.YBProjectApiProvider m_providerUpload = null;
        Common.Common.YBProjectApiProvider m_providerUnUpload = null;

        #region ==================================内部方法==================================

        /// <summary>
        /// Sends the trimmed keyword, both report dates formatted "yyyy-MM-dd HH:mm:ss", and the
        /// upload-state combo's SelectedIndex to the domain query inside the waiting UI. It fills
        /// unit gaps in the result and then binds it to the grid; if the result is null, the grid
        /// stays empty.
        /// </summary>
        internal void m_mthQuery()
        {
            // Unbinding first means stale rows are not shown while the new query runs.
            this.m_objViewer.dgvData.DataSource = null;

            DataTable dtResult=null;
            Pub.Utility.WaitForm.WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                var objDal = new DomainController.clsDcl_MulRecognitionRecord();
                var lngRes = objDal.m_lngGetLisReport(m_objViewer.txtKeyword.Text.Trim(),
                m_objViewer.dtpReportDate1.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                m_objViewer.dtpReportDate2.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                m_objViewer.cbUploadState.SelectedIndex,
                out dtResult);
                // Gaps are filled before binding, so the grid shows the resolved unit ids and
                // order names.
                m_mthFillEmptyUnitAndOrderdic(ref dtResult);
            });

            this.m_objViewer.dgvData.DataSource = dtResult;
        }

        /// <summary>
        /// Works in two passes over the table, which is changed in place. The first pass collects
        /// the distinct names of rows whose unit id is empty but whose name is set and not yet
        /// cached, then resolves them all in one batch lookup into the static cache. The second
        /// pass copies cached values into those rows. Example: a row with id "" and name "X",
        /// cached as X→{APPLY_UNIT_ID_CHR "U1", ORDERDICID_CHR "O1", NAME_CHR "N1"}, gets unit id
        /// "U1", and gets "O1"/"N1" too if its orderdicid_chr is DBNull. A null table is left
        /// alone.
        /// </summary>
        private void m_mthFillEmptyUnitAndOrderdic(ref DataTable dtResult)
        {
            if (dtResult != null)
            {
                List<string> unitNamelist = new List<string>();
                foreach(DataRow row in dtResult.Rows)
                {
                    string apply_unit_id_chr = row["apply_unit_id_chr"].ToString();
                    string apply_unit_name_vchr = row["apply_unit_name_vchr"].ToString();
                    // A row that already has a unit id is never changed, whatever its name.
                    if (!string.IsNullOrEmpty(apply_unit_id_chr))
                    {
                        continue;
                    }

                    if(string.IsNullOrEmpty(apply_unit_name_vchr))
                    {
                        continue;
                    }
                    
                    // The cache is static and never cleared, so a name resolved once is not looked
                    // up again for the life of the process, even if the database mapping changes.
                    if (m_dicUnitNameRelOrder.ContainsKey(apply_unit_name_vchr))
                    {
                        continue;
                    }

                    // Each unknown name goes into the batch lookup only once.
                    if(unitNamelist.Contains(apply_unit_name_vchr))
                    {
                        continue;
                    }
                    unitNamelist.Add(apply_unit_name_vchr);
                }

                if(unitNamelist.Count>0)
                {
                    DataTable dtMap = null;
                    // Only the returned dtMap is used; its columns are read with upper-case names.
                    var lng = this.m_objDclMRR.m_lngGetLisUnitOrderdicByUnitname(unitNamelist,out dtMap);
                    
                    if(dtMap!=null)
                    {
                        foreach(DataRow rr in dtMap.Rows)
                        {
                            string strUnitname = rr["APPLY_UNIT_NAME_VCHR"].ToString();
                            // If the lookup returns several rows for one name, the first one is
                            // kept.
                            if (!m_dicUnitNameRelOrder.ContainsKey(strUnitname))
                                m_dicUnitNameRelOrder.Add(strUnitname, rr);
                        }
                    }
                }

                // The second pass runs only when the cache has entries, which includes names
                // cached by earlier calls.
                if(m_dicUnitNameRelOrder.Count>0)
                {
                    foreach (DataRow row in dtResult.Rows)
                    {
                        string apply_unit_id_chr = row["apply_unit_id_chr"].ToString();
                        string apply_unit_name_vchr = row["apply_unit_name_vchr"].ToString();
                        if (!string.IsNullOrEmpty(apply_unit_id_chr))
                        {
                            continue;
                        }

                        if (string.IsNullOrEmpty(apply_unit_name_vchr))
                        {
                            continue;
                        }
                        if(!m_dicUnitNameRelOrder.ContainsKey(apply_unit_name_vchr))
                        {
                            continue;
                        }
                        // A matched row always gets its unit id replaced. Its order id and name
                        // are filled only when orderdicid_chr is DBNull, so an existing empty
                        // string is kept as it is.
                        row["apply_unit_id_chr"] = m_dicUnitNameRelOrder[apply_unit_name_vchr]["APPLY_UNIT_ID_CHR"].ToString();
                        if (row["orderdicid_chr"] == System.DBNull.Value)
                        {
                            row["orderdicid_chr"] = m_dicUnitNameRelOrder[apply_unit_name_vchr]["ORDERDICID_CHR"].ToString();
                            row["orderdicname"]= m_dicUnitNameRelOrder[apply_unit_name_vchr]["NAME_CHR"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every instance of this controller and keyed by unit name. The value is the
        /// whole mapping row, from which unit id, order id and order name are read.
        /// </summary>
        static Dictionary<string, DataRow> m_dicUnitNameRelOrder = new Dictionary<string, DataRow>();

        /// <summary>
        /// Queries the application units for p_strAppID inside the waiting UI, then opens one print
        /// preview per unit.
        /// </summary>
        internal void m_mthOpenReport(string p_strAppID)
        {
        

            DataTable dtUnitResult = null;
            int flag = 2;//flag=1直接调用原来的打印方法，flag=2按申请单元逐个打印预览
            long lngRes = 0;




            Pub.Utility.WaitForm.WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                var objDal = new jalmeDor.Lis.Opr.ReportPut.Gui.clsDcl_ReportQuery();
                lngRes = objDal.m_lngQueryAppUnit(p_strAppID, out dtUnitResult);
            });

            var printTool = new jalmeDor.Lis.Print.Tool.Gui.clsPrintLisReport();
            if (flag == 2)
            {
                // Nothing is previewed when the query result code is not positive or no unit rows
                // come back.
                if (lngRes > 0 && dtUnitResult != null && dtUnitResult.Rows.Count > 0)
                {
                    string strUnitID = null;
                    for (int i = 0; i < dtUnitResult.Rows.Count; i++)
                    {
                        // The unit id is trimmed before it is passed to the preview.
                        strUnitID = dtUnitResult.Rows[i]["apply_unit_id_chr"].ToString().Trim();
                        printTool.m_mthPrintPreview(p_strAppID, strUnitID);
                    }
                }
            }
            else
            {
                printTool.m_mthPrintPreview(p_strAppID);
            }
        }


        /// <summary>
        /// Relation tables loaded on first use by m_lngGetItemRelation with kinds "1" (item
        /// category), "2" (check item) and "4" (sample type). Each maps a local ITEMID_CHR to
        /// PLATITEMCODE_VCHR/PLATITEMNAME_VCHR and is kept for the controller's lifetime without
        /// reloading.
        /// </summary>
        System.Data.DataTable m_dtPlatXMLB = null;
        System.Data.DataTable m_dtPlatJYXM = null;
        System.Data.DataTable m_dtPlatBBDM = null;

        /// <summary>
        /// Returns an empty string when nothing failed. Otherwise it returns newline-separated
        /// error lines, each prefixed "[orderdicname-unitname]", or only the exception message when
        /// processing throws. A non-empty p_strUnitID limits the upload to that unit. Each unit
        /// gets an upload-history status: 2 for a mapping failure, 0 for a platform rejection, 1
        /// for success. A unit with no check-item rows is skipped without any history entry.
        /// </summary>
        public string m_strUpload(string p_strAppID, string p_strUnitID = "")
        {
            StringBuilder sbError = new StringBuilder();

            try
            {
                if (m_providerUpload == null)
                    m_providerUpload = Common.Common.YBProjectApiProvider.Build("uploadJYJL");

                {
                    //根据申请单编码查询所有申请单元编码
                    System.Data.DataTable dtApplyUnitList = null;
                    m_objDclMRR.m_lngGetLisAppUnitInfo(p_strAppID, out dtApplyUnitList);
                    // An application with no units returns this fixed message instead of an empty
                    // string, so the caller treats it as an error.
                    if (dtApplyUnitList.Rows.Count == 0)
                        return "申请单并未包含申请单元信息";

                    // Gaps are filled first, so the unit-id filter and the category mapping below
                    // see resolved APPLY_UNIT_ID_CHR and orderdicid_chr values.
                    m_mthFillEmptyUnitAndOrderdic(ref dtApplyUnitList);
                    foreach (System.Data.DataRow rowApplyUnit in dtApplyUnitList.Rows)
                    {
                        string strUnitid = rowApplyUnit["APPLY_UNIT_ID_CHR"].ToString();
                        if(!string.IsNullOrEmpty(p_strUnitID))
                        {
                            if (strUnitid != p_strUnitID) continue;
                        }

                        string strUnitname= rowApplyUnit["apply_unit_name_vchr"].ToString();
                        string strOrderdicname = rowApplyUnit["orderdicname"].ToString();
                        // Example: order name "A" and unit name "B" give the prefix "[A-B]".
                        string strMsgPrefix = string.Concat("[", strOrderdicname, "-", strUnitname, "]");

                        //获取检验结果明细
                        System.Data.DataTable dtUnitResult = null;
                        m_objDclMRR.m_lngGetLisAppUnitCheckItems(p_strAppID, strUnitid, out dtUnitResult);
                        if (dtUnitResult == null || dtUnitResult.Rows.Count == 0) continue;

                        //平台对应的项目类型ID
                        string strPlatXMLB = rowApplyUnit["orderdicid_chr"].ToString();
                        string strPlatXMLBName = rowApplyUnit["orderdicname"].ToString();
                        if(m_dtPlatXMLB==null)
                            this.m_objDclMRR.m_lngGetItemRelation("1",string.Empty, out m_dtPlatXMLB);
                        // Only the first relation row that matches the local order id is used.
                        var platXMLBRows = m_dtPlatXMLB.Select("ITEMID_CHR='"+ strPlatXMLB + "'");
                        // A unit with no category mapping gets an error line and history status 2,
                        // and no request is sent for it.
                        if (platXMLBRows.Length == 0)
                        {
                            sbError.AppendLine(string.Concat(strMsgPrefix, ":平台无对应诊疗项目"));
                            m_objDclMRR.m_lngSaveUploadHis(p_strAppID + "_" + strUnitid,"1",2, "平台无对应检验明细项目");
                            continue;
                        }
                        else
                        {
                            strPlatXMLB = platXMLBRows[0]["PLATITEMCODE_VCHR"].ToString();
                            strPlatXMLBName = platXMLBRows[0]["PLATITEMNAME_VCHR"].ToString();
                            // A mapping row with an empty platform code is handled the same as no
                            // mapping at all.
                            if(string.IsNullOrEmpty(strPlatXMLB))
                            {
                                sbError.AppendLine(string.Concat(strMsgPrefix, ":平台无对应诊疗项目"));
                                m_objDclMRR.m_lngSaveUploadHis(p_strAppID + "_" + strUnitid, "1",2, "平台无对应检验明细项目");
                                continue;
                            }
                        }


                        // Example: application "A100" and unit "U7" give "A100_U7", which serves
                        // as the record id, the PDF file name "A100_U7.pdf" and the history key.
                        var strUnitJYJLID = string.Concat(p_strAppID, "_", strUnitid);

                        //生成pdf并以Base64编码格式上传
                        var pdfDirectory = System.IO.Path.Combine(System.Environment.CurrentDirectory, "jalmeDorTemp", "MutualAndRecognitionTemp");
                        // The folder sits under the process's current working directory, not under
                        // the executable's folder.
                        if (!System.IO.Directory.Exists(pdfDirectory))
                            System.IO.Directory.CreateDirectory(pdfDirectory);
                        var pdfFilePath = System.IO.Path.Combine(pdfDirectory, strUnitJYJLID + ".pdf");
                        // An existing PDF is reused without regenerating it, so a report changed
                        // after its first upload sends the old file unless that file is deleted.
                        if (!System.IO.File.Exists(pdfFilePath))
                        {
                            var printTool = new jalmeDor.Lis.Print.Tool.Gui.clsPrintLisReport();
                            m_objLog.LogError("开生生成pdf报告：" + pdfFilePath);
                            printTool.m_mthPrint2PicPDF(p_strAppID, strUnitid, pdfFilePath);
                        }


                        var strPDFBase64 = "";
                        // The file is checked again because generation may finish without creating
                        // it.
                        if (System.IO.File.Exists(pdfFilePath))
                        {
                            m_objLog.LogError("Pdf报告已生成：" + pdfFilePath);
                            string strPDFErrMsg = null;
                            strPDFBase64 = Common.Common.UtilHelper.mthFileToBase64(pdfFilePath, ref strPDFErrMsg);
                        }
                        else
                        {
                            // When no PDF exists, a Base64 fallback held in the project resources
                            // is uploaded in its place.
                            strPDFBase64 = jalmeDor.Ins.MutualAndRecognition.Gui.Properties.Resources.strErrPDFBase64;
                            m_objLog.LogError("Pdf报告生成失败，使用报告pdf模板上传。");
                        }
                        



                        // MODIFY_DAT must be non-null. It is the fallback for the print,
                        // application, sampling and check dates and for a missing birth date in
                        // the age calculation. If it is null, the conversion throws and the catch
                        // returns at once, abandoning the remaining units.
                        var dtModifyDate = System.Convert.ToDateTime(rowApplyUnit["MODIFY_DAT"]);
                        var request = new ValueObject.clsLisUpload_request();
                        request.JYJLID = strUnitJYJLID; 
                        request.YLJG_DM = m_providerUpload.GetOrganCode();
                        request.JYLX = "1";
                        request.JZLSH = rowApplyUnit["sourceitemid_vchr"].ToString();
                        // sysfrom_int "1" gives MZZYBZ "1" and JZLX "01"; any other value gives
                        // "2" and "09".
                        request.MZZYBZ = rowApplyUnit["sysfrom_int"].ToString() == "1" ? "1" : "2";
                        request.JZLX = rowApplyUnit["sysfrom_int"].ToString() == "1" ? "01" : "09";
                        request.KSBM = rowApplyUnit["appdeptid"].ToString();
                        request.KSMC = rowApplyUnit["appdeptname"].ToString();
                        request.KH = rowApplyUnit["patientid_chr"].ToString();
                        request.KLX = "3";
                        request.DZJKK = "-";
                        request.FILENUMBER = rowApplyUnit["patientid_chr"].ToString();
                        // A null birth date is sent as an empty string.
                        request.CSRQ = rowApplyUnit["birth_dat"] == System.DBNull.Value ? "" : Convert.ToDateTime(rowApplyUnit["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                        request.BRDH = rowApplyUnit["homephone_vchr"].ToString();
                        request.XZDZ = rowApplyUnit["homeaddress_vchr"].ToString();
                        request.SQRGH = "";
                        request.SQRXM = rowApplyUnit["appdocname"].ToString();
                        request.SQRSFZ = rowApplyUnit["appdocsfz"].ToString();
                        request.SQKS = rowApplyUnit["appdeptid"].ToString();
                        request.SQKSMC = rowApplyUnit["appdeptname"].ToString();
                        request.DZSQDBH = "";
                        request.ZYH = rowApplyUnit["inpatientid_chr"].ToString();
                        request.MJZH = rowApplyUnit["sourceitemid_vchr"].ToString();
                        request.BQ = "";
                        request.BQDM = "";
                        request.BFH = "";
                        request.CH = "";
                        var dtPrintDate = rowApplyUnit["REPORT_PRINT_DAT"]==System.DBNull.Value? dtModifyDate : System.Convert.ToDateTime(rowApplyUnit["REPORT_PRINT_DAT"]);
                        request.DYRQ = dtPrintDate.ToString("yyyy-MM-dd HH:mm:ss");
                        request.SQRQ = rowApplyUnit["APPL_DAT"] == System.DBNull.Value? dtModifyDate.ToString("yyyy-MM-dd HH:mm:ss") : System.Convert.ToDateTime(rowApplyUnit["APPL_DAT"]).ToString("yyyy-MM-dd HH:mm:ss");
                        request.CJRQ = rowApplyUnit["SAMPLING_DATE_DAT"] == System.DBNull.Value? dtModifyDate.ToString("yyyy-MM-dd HH:mm:ss") : System.Convert.ToDateTime(rowApplyUnit["SAMPLING_DATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss");
                        request.XM = rowApplyUnit["patname"].ToString();
                        // 男 maps to "1" and 女 to "2"; any other text, including empty, maps to
                        // "0".
                        var sex = "0";
                        if (rowApplyUnit["sex_chr"].ToString() == "男") sex = "1";
                        else if (rowApplyUnit["sex_chr"].ToString() == "女") sex = "2";
                        request.XB_DM = sex;
                        request.XB_MC = "";
                        int intAge = 0;
                        // The age comes back through intAge, measured up to APPL_DAT, which must
                        // be non-null here because it is converted with no DBNull check.
                        jalmeDor.Ins.MutualAndRecognition.Common.Common.UtilHelper.s_strCalAge(rowApplyUnit["birth_dat"] == System.DBNull.Value ? dtModifyDate.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToDateTime(rowApplyUnit["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(rowApplyUnit["APPL_DAT"]), out intAge);
                        request.NL = intAge.ToString();
                        request.NLDW_DM = "";
                        request.NLDM = "";
                        request.SFBSLB_DM = "01";
                        request.SFBSLB_MC = "";
                        request.SFBSHM = rowApplyUnit["idcard_chr"].ToString();
                        request.ZDBM = "";
                        request.ZDMC = "";
                        var dtCheckDate = rowApplyUnit["CHECK_DATE_DAT"] == System.DBNull.Value ? dtModifyDate : Convert.ToDateTime(rowApplyUnit["CHECK_DATE_DAT"]);
                        request.JYSJ = dtCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
                        // CONFIRM_DAT, and ACCEPT_DAT further down, are converted directly and
                        // must be non-null.
                        request.BGRQ = System.Convert.ToDateTime(rowApplyUnit["CONFIRM_DAT"]).ToString("yyyy-MM-dd HH:mm:ss");
                        request.BGKSBM = "";
                        request.BGKSMC = "";
                        request.BGJG_DM = m_providerUpload.GetOrganCode();
                        request.BGJG_MC = m_providerUpload.GetOrganName();
                        request.BGYSGH = rowApplyUnit["REPORTOR_ID_CHR"].ToString();
                        request.BGYSXM = rowApplyUnit["reportdocname"].ToString();
                        request.BGRSFZ = "";
                        request.SHYSGH = rowApplyUnit["CONFIRMER_ID_CHR"].ToString();
                        request.SHYSXM = rowApplyUnit["confirmdocname"].ToString();
                        request.SHRSFZ = "";
                        request.SHSJ = System.Convert.ToDateTime(rowApplyUnit["confirm_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                        // The platform category code and name come from the relation table, not
                        // from the local order dictionary.
                        request.JYXMLB_DM = strPlatXMLB;
                        request.JYXMLB_MC = strPlatXMLBName;
                        request.BGBH = "";//医院报告编号
                        request.BGWJ = strPDFBase64;
                        request.FJWJ = "";
                        request.BGBZ = "";
                        var sampleState = rowApplyUnit["SAMPLESTATE_VCHR"].ToString();
                        // An empty sample state, and an empty summary below, are sent as "-".
                        if (string.IsNullOrEmpty(sampleState)) sampleState = "-";
                        request.BBDM = rowApplyUnit["sample_type_id_chr"].ToString();
                        request.BBMC = rowApplyUnit["sample_type_desc_vchr"].ToString();
                        request.BBZT = sampleState;
                        request.BGDLBBM = "1";
                        request.BGDLB = "一般临床检验";
                        request.JCMD = "检验";
                        request.TMH = rowApplyUnit["BARCODE_VCHR"].ToString();
                        request.YBH = rowApplyUnit["BARCODE_VCHR"].ToString();
                        request.JYKSDM = "";
                        request.JYKSMC = "";
                        request.SYSMC = "";
                        request.SYSDZ = "";
                        request.SYSLXDH = "";
                        request.YBJSSJ = System.Convert.ToDateTime(rowApplyUnit["ACCEPT_DAT"]).ToString("yyyy-MM-dd HH:mm:ss");
                        request.CJBW = "";
                        request.SQDJMC = "";
                        request.JYFLMC = "";
                        var bgjg = rowApplyUnit["SUMMARY_VCHR"].ToString();
                        if(string.IsNullOrEmpty(bgjg)) bgjg="-";
                        request.JYBGJG = bgjg;
                        request.JYSQJGMC = m_providerUpload.GetOrganName();
                        request.JYJGMC = m_providerUpload.GetOrganName();
                        request.JYJSXM = "";
                        request.JYJSGH = "";
                        request.SJYSGH = "";
                        request.SJYSXM = "";

                        request.JYXM = new System.Collections.Generic.List<ValueObject.clsListUploadJYXM>();
                        int intItemCount = 0;
                        // Builds the item list. Only rows that have a result and map to a
                        // non-empty platform item code are added and counted.
                        foreach (System.Data.DataRow rowCheckItem in dtUnitResult.Rows)
                        {
                            var strResult = rowCheckItem["RESULT_VCHR"].ToString();
                            if (string.IsNullOrEmpty(strResult))
                                continue;

                            var item_id_chr = rowCheckItem["CHECK_ITEM_ID_CHR"].ToString();
                            var itemname = rowCheckItem["rptno_chr"].ToString();

                            if (this.m_dtPlatJYXM == null)
                                this.m_objDclMRR.m_lngGetItemRelation("2", string.Empty, out m_dtPlatJYXM);
                            // A check item without a platform mapping is skipped, not reported as
                            // an error.
                            var dtPlatJYXMRows = this.m_dtPlatJYXM.Select("ITEMID_CHR='"+item_id_chr+"'");
                            if (dtPlatJYXMRows.Length == 0)
                            {
                                continue;
                            }
                            else
                            {
                                item_id_chr = dtPlatJYXMRows[0]["PLATITEMCODE_VCHR"].ToString();
                                itemname = dtPlatJYXMRows[0]["PLATITEMNAME_VCHR"].ToString();
                                if (string.IsNullOrEmpty(item_id_chr))
                                {
                                    continue;
                                }
                            }

                            // This count decides whether the unit is sent or marked as having no
                            // mappable items.
                            intItemCount++;

                            var jyxm = new ValueObject.clsListUploadJYXM();
                            jyxm.JYXM_DM = item_id_chr;
                            jyxm.JYXM_MC = itemname;
                            // The local item id is kept here, while JYXM_DM carries the platform
                            // code.
                            jyxm.JYXMYNBM = rowCheckItem["CHECK_ITEM_ID_CHR"].ToString();
                            var strAbnormalCode = rowCheckItem["abnormal_flag_chr"].ToString();
                            // "H" is tested first, so a flag containing both letters becomes "3".
                            // Examples: "HH"→"3", "L"→"4", ""→"1". The raw flag goes into YCTS.
                            if (strAbnormalCode.Contains("H")) strAbnormalCode = "3";
                            else if (strAbnormalCode.Contains("L")) strAbnormalCode = "4";
                            else strAbnormalCode = "1";
                            jyxm.YCTS_DM = strAbnormalCode;
                            jyxm.YCTS = rowCheckItem["abnormal_flag_chr"].ToString();
                            jyxm.YCTSSM = "";//   异常说明
                            jyxm.JYSJ = dtCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
                            // Checker and confirmer come from the unit row, so every item in the
                            // unit carries the same people.
                            var checkDocID = rowApplyUnit["CHECKER_ID_CHR"].ToString();//检验医生;
                            if (string.IsNullOrEmpty(checkDocID)) checkDocID = "-";
                            jyxm.JCRGH = checkDocID;
                            var checkDocName = rowApplyUnit["checkername"].ToString();//检验医生;
                            if (string.IsNullOrEmpty(checkDocName)) checkDocName = "-";
                            jyxm.JCRXM = checkDocName;
                            jyxm.SHRGH = rowApplyUnit["CONFIRMER_ID_CHR"].ToString();//审核人ID;
                            jyxm.SHRXM = rowApplyUnit["confirmdocname"].ToString();//确认名称;
                            jyxm.YBSFDM = "-";
                            jyxm.YBSFDMYB = "-";
                            jyxm.JCXMMC = "-";
                            jyxm.JCZBDM = "-";
                            jyxm.JCZBMC = "-";
                            jyxm.JCFF = rowCheckItem["TEST_METHODS_VCHR"].ToString();

                            //2021年10月12日 16:17:22 测试反馈编码应该反馈为标记值，若反馈为结果值则生成的报告上异常标记不显示。
                            jyxm.JYJG_DM = strAbnormalCode;
                            jyxm.JYJG_MC = strResult;
                            jyxm.JYJGDX = rowCheckItem["RESULT_VCHR"].ToString();
                            jyxm.JYJGDL = rowCheckItem["RAW_RESULT_VCHR"].ToString();
                            jyxm.LOINC = "";
                            jyxm.JYJL_DW = rowCheckItem["UNIT_VCHR"].ToString();
                            jyxm.SBLB_BM = "";
                            jyxm.YQBH = "";
                            jyxm.YQMC = "";
                            //项目标本
                            var platBBDM = rowApplyUnit["sample_type_id_chr"].ToString();
                            var platBBMC = rowApplyUnit["sample_type_desc_vchr"].ToString();
                            // The sample type is read from the unit row, so every item gets the
                            // same mapped result. An unmapped type is sent as "99"/"其他".
                            if (this.m_dtPlatBBDM == null)
                                this.m_objDclMRR.m_lngGetItemRelation("4", string.Empty, out m_dtPlatBBDM);
                            var platBBDMRow = this.m_dtPlatBBDM.Select("ITEMID_CHR='" + platBBDM + "'");
                            if (platBBDMRow.Length > 0)
                            {
                                platBBDM = platBBDMRow[0]["PLATITEMCODE_VCHR"].ToString();
                                platBBMC = platBBDMRow[0]["PLATITEMNAME_VCHR"].ToString();
                            }
                            else
                            {
                                platBBDM = "99";
                                platBBMC = "其他";
                            }
                            jyxm.BB_DM = platBBDM;
                            jyxm.BB_MC = platBBMC;
                            jyxm.CKZFW = rowCheckItem["refrange_vchr"].ToString();
                            jyxm.CKZFWDX = rowCheckItem["refrange_vchr"].ToString();
                            // A DBNull minimum or maximum is sent as an empty string through
                            // ToString.
                            jyxm.CKZFWXX = rowCheckItem["min_val_dec"].ToString();
                            jyxm.CKZFWSX = rowCheckItem["max_val_dec"].ToString();
                            jyxm.WJZBS = "";
                            jyxm.WJZCZ = "";
                            jyxm.BZ = "";
                            request.JYXM.Add(jyxm);
                        }
                        // No request is sent for a unit with zero uploadable items; it gets an
                        // error line and history status 2.
                        if (intItemCount == 0)
                        {
                            sbError.AppendLine(string.Concat(strMsgPrefix, ":平台无对应检验明细项目"));
                            m_objDclMRR.m_lngSaveUploadHis(p_strAppID + "_" + strUnitid, "1",2, "平台无对应检验明细项目");
                            continue;
                        }

                        var responsedata = m_providerUpload.Excute<ValueObject.clsLisUpload_request, ValueObject.ResponseWithJYDetails>(request);
                        // Only CODE 1 counts as success. A rejection is saved with status 0 and
                        // adds the platform message to the error lines.
                        if (responsedata.CODE != 1)
                        {
                            m_objDclMRR.m_lngSaveUploadHis(p_strAppID + "_" + strUnitid, "1",0, responsedata.MESSAGE.Trim());
                            sbError.AppendLine(string.Concat(strMsgPrefix,":", responsedata.MESSAGE));
                        }
                        else m_objDclMRR.m_lngSaveUploadHis(p_strAppID + "_" + strUnitid, "1",1, (responsedata.MESSAGE ?? "").Trim());
                    }
                }


                // Trim removes the trailing line break, so an empty result means every unit
                // processed either succeeded or was skipped silently.
                return sbError.ToString().Trim();
            }
            catch (Exception ex)
            {
                sbError.AppendLine(ex.Message ?? "");
                m_objLog.LogError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends a cancel for the record "appID_unitID" with the organ code and report date. It
        /// returns an empty string on success, the platform message when CODE is not 1, or the
        /// exception message. The history row is deleted only after the platform accepts.
        /// </summary>
        public string m_strUnUpload(string p_strAppID,string p_strUnitID,string p_strBGRQ)
        {
            var ok = false;
            try
            {
                if (m_providerUnUpload == null)
                    m_providerUnUpload = Common.Common.YBProjectApiProvider.Build("cancelJYJL");

                // This key must match the upload's strUnitJYJLID format so that the same record
                // and history row are targeted.
                var strJYJLID = p_strAppID + "_" + p_strUnitID;
                var request = new ValueObject.clsLisUnUpload_request();
                request.JYJLID = strJYJLID;
                request.YLJG_DM = m_providerUnUpload.GetOrganCode();
                // The report date is passed on without formatting, so the caller supplies its
                // final form.
                request.BGRQ = p_strBGRQ;
                var responsedata = m_providerUnUpload.Excute<ValueObject.clsLisUnUpload_request, ValueObject.ResponseWithJYDetails>(request);
                if (responsedata.CODE != 1)
                {
                    return responsedata.MESSAGE;
                }
                else
                {
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                m_objLog.LogError(ex);
                return ex.Message;
            }
            finally
            {
                // finally runs before any return. ok is set only on CODE 1, so a rejection or an
                // exception leaves the history row in place.
                if(ok)
                    m_objDclMRR.m_lngDeleteUploadHis(p_strAppID + "_" + p_strUnitID, "1");
            }
            return string.Empty;
        }
        #endregion ==================================内部方法==================================
    }
}
