/*
 * Gathers a patient's examination reports, report images and lab results from several backends,
 * and opens the two report-picking dialogs. Each gathering method reads a system setting for the
 * current hjalriria ID and switches on its value. Setting "4100" controls checks and images, and
 * "4101" controls labs. Values "1" and "2" pick one family of sources, "3" reads both families and
 * concatenates them, and any other value yields no records. Ultrasound images pass through
 * m_mthZipToDownload, which uses m_mthRebuildPath to get local cache paths, fetches a zip when the
 * cached copy is missing or its hash differs, unzips it and loads the picture with m_mthLoadImage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Mid.CheckValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Mid.LisValueObject;
using System.Drawing;
using System.Drawing.Imaging;
using jalmeDor.Pacs.Control.Svc;
using jalmeDor.Pub.FileProcessingLib;
using System.IO;
namespace jalmeDor.Mid.Check.Gui {
    /// <summary>
    /// Entry point that opens the lab and check report dialogs and gathers a patient's check, image
    /// and lab results. System settings keyed to the current hjalriria ID choose which backend
    /// sources are read.
    /// </summary>
    public class clsLisInterface {
        /// <summary>
        /// Created in the constructor. The check branches re-create it if it is null, and
        /// m_mthGetCheckResults also uses it after its switch for the in/out date lookup.
        /// </summary>
        private clsCheckResultDomain objCheckDomain;
        private clsLisCheckResultDomain objLisDomain;
        /// <summary>
        /// Marker folder name looked for inside server file names by m_mthRebuildPath. The text
        /// after it is rebased under the application startup folder to form the local image cache
        /// path.
        /// </summary>
        private String m_strDefaultArchiveFolder = "DcmImageArchive\\";
        /// <summary>
        /// Selects the image download route in m_mthZipToDownload. "0" or blank means a plain HTTP
        /// download from the file service. Any other value is parsed with int.Parse into the object
        /// storage type, and a non-numeric value makes the parse throw, which that method's outer
        /// catch turns into a null image.
        /// </summary>
        private string m_strImageFormOSS = "0";
        /// <summary>
        /// Object storage client, created in m_mthZipToDownload on each call where the storage
        /// route is active; it stays null on the HTTP route.
        /// </summary>
        private IObjectStorage ObjectStorage = null;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsLisInterface() {
            // Both domain objects are built up front, so the lab methods call objLisDomain without
            // a null check.
            objCheckDomain = new clsCheckResultDomain();
            objLisDomain = new clsLisCheckResultDomain();
        }

        /// <summary>
        /// Opens the lab result dialog and returns the text it exposes after a confirmed close. A
        /// null patient, a cancelled dialog or any exception (which is logged) yields an empty
        /// string. The inpatient ID is passed as both of the first two constructor arguments, and
        /// type is forwarded unchanged.
        /// </summary>
        public string m_strShowLisReport(clsGlobalPatientBaseInfo_VO p_objPatient, int type) {
            if (p_objPatient == null)
                return string.Empty;
            string m_StrResult = string.Empty;
            try {
                frmLisCheckResult _reportTable = new frmLisCheckResult(p_objPatient.m_strInPatientID, p_objPatient.m_strInPatientID, p_objPatient.m_strName, type);
                // ShowDialog returns a nullable result here, so only an explicit true reads the
                // text; false or null keeps the empty default.
                if (_reportTable.ShowDialog() == true) {
                    m_StrResult = _reportTable.m_StrResult;
                }
            } catch (Exception ex) {
                clsLogText objLogError = new clsLogText();
                objLogError.LogDetailError(ex, true);
            }
            return m_StrResult;
        }

        /// <summary>
        /// 获取检验/检查报告内容
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <returns>报告文本</returns>
        public string  m_strShowCheckReport(jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO p_objPatient) {
            // Same pattern as m_strShowLisReport, for the check report dialog. It passes the
            // registration ID, inpatient ID, m_datInPatientDate, name and card number, and returns
            // an empty string on a null patient, a cancellation or a logged exception.
            if (p_objPatient == null) 
                return string.Empty;
            string m_StrResult = string.Empty;
            try {
                frmCheckResult _reportTable = new frmCheckResult(p_objPatient.m_strRegisterID, p_objPatient.m_strInPatientID, p_objPatient.m_datInPatientDate,
                    p_objPatient.m_strName, p_objPatient.m_strPatientCardNO);
                if (_reportTable.ShowDialog() == true) {
                    m_StrResult = _reportTable.m_StrReportText;
                }
            }catch(Exception ex){
                clsLogText objLogError = new clsLogText();
                objLogError.LogDetailError(ex ,true);
            }
            return m_StrResult;
        }

        /// <summary>
        /// 取病人检查、检验信息
        /// </summary>
        /// <param name="p_strRegisterId">登记号</param>
        /// <param name="p_objCheckResultArr">记录数组</param>
        /// <returns>成功返回大于0</returns>
        public long m_mthGetCheckResults(string p_strRegisterId ,string p_strPatientID,string p_strCardId, out clsEMR_CheckInterfaceModel[] p_objCheckResultArr) {

            // Builds one flat list of check records from the sources chosen by setting "4100",
            // then trims it to the window between the in and out dates of the registration. Value
            // "1" reads ultrasound and PACS reports, "2" reads check content, and "3" reads all
            // three. The out array is set from the list on every normal return, so it is empty
            // rather than null when nothing matched. The returned code is always the one from the
            // date lookup after the switch, not from the backend reads.
            string strhjalririaId = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4100"
                    ,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            p_objCheckResultArr = null;
            long ret = -1;
            List<clsEMR_CheckInterfaceModel> m_lstTable = new List<clsEMR_CheckInterfaceModel>();
            switch (strhjalririaId) {
                case  "1":
                    if (objCheckDomain == null) objCheckDomain = new clsCheckResultDomain();
                    clsEMR_CheckInterfaceModel model;
                    List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> lst1 = null;
                    // The filter is passed as a raw condition on patientid_chr. Single quotes in
                    // the ID are doubled, so a'b becomes a''b inside the literal, and a null ID
                    // becomes an empty match.
                    ret = objCheckDomain.m_lngGetReportList("t.patientid_chr='" + (p_strPatientID ?? string.Empty).Replace("'", "''") + "'", out lst1);
                    //增加pacs影像信息
                    List<jalmeDor.Pacs.ValueObject.clsImageReportPrintValue> lstpacs = null;
                    // PACS reports are fetched by the same patient ID. This call overwrites ret,
                    // and a null list from either call simply adds nothing.
                    ret = objCheckDomain.m_mthGetPacsInfoFromInterFace(p_strPatientID, out lstpacs);
                    if (lst1 != null) {
                        foreach (var one in lst1) {
                            // Ultrasound reports are mapped with the fixed category "B超",
                            // m_intDateType 1 and m_intDataSource 1. Operator and auditor names
                            // are set empty, while diagnosis, findings and report doctor come from
                            // the report itself.
                            model = new clsEMR_CheckInterfaceModel() { 
                                m_strDiagnose = one.m_strClinicalDiano,
                                m_dtmCheckDate = one.m_dtmCheckDate,
                                m_strApplyNo = one.m_strApplyID,
                                m_strCheckContent = one.m_strUltrasoundPrompts,
                                m_strCheckName = one.m_strCheckPart,
                                m_strCheckNo = one.m_strOtherID,
                                m_strRegisterID = p_strRegisterId,
                                m_strPatientName = one.m_strPatientName,
                                m_strAge = one.m_strAge,
                                m_strBedNo = one.m_strBedNo,
                                m_strCategoryName = "B超",
                                m_strDeptName = one.m_strArea,
                                m_strOprdoctorName = string.Empty,
                                m_intDateType = 1,
                                m_strAduitdoctorName = string.Empty,
                                m_strExaminedesc = one.m_strUltrasoundFindings,
                                m_strReportdoctorName = one.m_strReportDoctor,
                                m_strReportdoctorID = one.m_strReportDoctorID,
                                m_strHisinpatientid = one.m_strPatientID,
                                m_strReportid = one.m_strReportID,
                                m_intDataSource = 1
                            };
                            m_lstTable.Add(model);
                        }
                    }
                    if (lstpacs!=null)
                    {
                        foreach (var pacsone in lstpacs)
                        {
                            // For PACS rows, the apply number falls back to m_strOrderNO when
                            // m_strOrderID is empty. The check number takes the first non-empty of
                            // the CT, X-ray and MRI numbers: CT empty and X-ray "X12" gives "X12",
                            // and all empty gives "". m_strReportdoctorID receives m_strImageSeq,
                            // and the patient ID comes from the argument, not the report.
                            model = new clsEMR_CheckInterfaceModel()
                            { 
                                m_strDiagnose = pacsone.m_strClinicDiagnose,
                                m_dtmCheckDate = pacsone.m_dtmExamineDate ,
                                m_strApplyNo = string.IsNullOrEmpty(pacsone.m_strOrderID) ? pacsone.m_strOrderNO : pacsone.m_strOrderID ,
                                m_strCheckContent = pacsone.m_strExaminePrompt,
                                m_strCheckName =pacsone .m_strExamineName,
                                m_strCheckNo = string.IsNullOrEmpty(pacsone.m_strCTNO) ? (string.IsNullOrEmpty(pacsone.m_strXRayNO) ? (string.IsNullOrEmpty(pacsone.m_strMRINO)?"":pacsone.m_strMRINO) : pacsone.m_strXRayNO) : pacsone.m_strCTNO,
                                m_strRegisterID =p_strRegisterId ,
                                m_strPatientName =pacsone .m_strPatientName ,
                                m_strAge = pacsone .m_strPatientAge ,
                                m_strBedNo =pacsone .m_strBedNO ,
                                m_strCategoryName = pacsone.m_strCategoryName,
                                m_strDeptName = string.Empty,
                                m_strOprdoctorName = pacsone .m_strTechnician ,
                                m_intDateType = 2,//设备类型，1：RIS检查，2，PACS
                                m_strAduitdoctorName = pacsone.m_strConfirmDoctor,/*审核者*/
                                m_strReportdoctorID =pacsone .m_strImageSeq ,
                                m_strExaminedesc = pacsone .m_strExamineDesc ,//检查所见
                                m_strReportdoctorName = pacsone.m_strReportDoctor,/*报告者*/
                                m_strHisinpatientid =p_strPatientID ,
                                m_strReportid = pacsone.m_strReportID ,
                                m_strSex = pacsone.m_strPatientSex ,//性别
                                m_intDataSource = 1
                            };
                            m_lstTable.Add(model);
                        }
                    }

                    break;

                case "2":
                    if (objCheckDomain == null) objCheckDomain = new clsCheckResultDomain();
                    
                    clsEMR_CheckInterfaceVO[] checkLst = null;
                    // Branch "2" reads only check content, keyed by registration and card IDs.
                    // m_intDateType is copied from the source, and m_intDataSource 2 tells these
                    // rows apart from the ultrasound and PACS rows tagged 1.
                    ret = objCheckDomain.m_lngGetCheckContent(p_strRegisterId, p_strCardId, out checkLst);
                    if (checkLst != null) {
                        foreach (var one in checkLst) {
                            model = new clsEMR_CheckInterfaceModel() {
                                m_dtmCheckDate = one.m_dtmCheckDate,
                                m_strApplyNo = one.m_strReportid,
                                m_strCheckContent = one.m_strCheckContent,
                                m_strCheckName = one.m_strCheckName,
                                m_strCheckNo = one.m_strCheckNo,
                                m_strRegisterID = p_strRegisterId,
                                m_strPatientName = one.m_strPatientName,
                                m_strAge = one.m_strAge,
                                m_strBedNo = one.m_strBedNo,
                                m_strCategoryName = one.m_strCategoryName,
                                m_strDeptName = one.m_strDeptName,
                                m_strOprdoctorName = one.m_strOprdoctorName,
                                m_intDateType = one.m_intDateType,
                                m_strAduitdoctorName = one.m_strAduitdoctorName,
                                m_strExaminedesc = one.m_strExaminedesc,
                                m_strReportdoctorName = one.m_strReportdoctorName,
                                m_strHisinpatientid = p_strPatientID,
                                m_strReportid = one.m_strReportid,
                                m_strSex = one.m_strSex,
                                m_intDataSource = 2//数据来源为检查
                            };
                            m_lstTable.Add(model);
                        }
                    }
                    break;
                case "3":
                    if (objCheckDomain == null) objCheckDomain = new clsCheckResultDomain();

                    // Branch "3" repeats the ultrasound and PACS reads of branch "1" and then the
                    // check-content read of branch "2", appending in that order. Records that
                    // appear in several sources are all kept.
                    string strCondition = "t.patientid_chr='" + (p_strPatientID ?? string.Empty).Replace("'", "''") + "'";
                    List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> lst2 = null;
                    ret = objCheckDomain.m_lngGetReportList(strCondition, out lst2);
                    //增加pacs影像信息
                    List<jalmeDor.Pacs.ValueObject.clsImageReportPrintValue> lstPacs = null;
                    ret = objCheckDomain.m_mthGetPacsInfoFromInterFace(p_strPatientID, out lstPacs);

                    if (lst2 != null) {
                        foreach (var one in lst2) {
                            // Differs from the branch "1" mapping: check content takes the
                            // clinical diagnosis text instead of the prompts, m_strDiagnose and
                            // the report doctor ID are left unset, and m_strSex is copied.
                            model = new clsEMR_CheckInterfaceModel() {
                                m_dtmCheckDate = one.m_dtmCheckDate,
                                m_strApplyNo = one.m_strApplyID,
                                m_strCheckContent = one.m_strClinicalDiano,
                                m_strCheckName = one.m_strCheckPart,
                                m_strCheckNo = one.m_strOtherID,
                                m_strRegisterID = p_strRegisterId,
                                m_strPatientName = one.m_strPatientName,
                                m_strAge = one.m_strAge,
                                m_strBedNo = one.m_strBedNo,
                                m_strCategoryName = "B超",
                                m_strDeptName = one.m_strArea,
                                m_strOprdoctorName = string.Empty,
                                m_intDateType = 1,
                                m_strAduitdoctorName = string.Empty,
                                m_strExaminedesc = one.m_strUltrasoundFindings,
                                m_strReportdoctorName = one.m_strReportDoctor,
                                m_strHisinpatientid = one.m_strPatientID,
                                m_strReportid = one.m_strReportID,
                                m_strSex = one.m_strSex,
                                m_intDataSource = 1
                            };
                            m_lstTable.Add(model);
                        }
                    }
                    if (lstPacs != null)
                    {
                        foreach (var one in lstPacs)
                        {
                            // Unlike branch "1", the apply number and check number are taken
                            // straight from m_strOrderID and m_strCTNO with no fallback. A report
                            // carrying only an X-ray or MRI number therefore gets whatever
                            // m_strCTNO holds.
                            model = new clsEMR_CheckInterfaceModel()
                            {
                                m_dtmCheckDate = one.m_dtmExamineDate,
                                m_strApplyNo = one.m_strOrderID,
                                m_strCheckContent = one.m_strExaminePrompt,
                                m_strCheckName = one.m_strExamineName,
                                m_strCheckNo = one.m_strCTNO,
                                m_strRegisterID = p_strRegisterId,
                                m_strPatientName = one.m_strPatientName,
                                m_strAge = one.m_strPatientAge ,
                                m_strBedNo = one.m_strBedNO ,
                                m_strCategoryName = one.m_strCategoryName,
                                m_strDeptName = string.Empty,
                                m_strOprdoctorName = one.m_strTechnician ,
                                m_intDateType = 2,//设备类型，1：RIS检查，2，PACS
                                m_strAduitdoctorName = one.m_strConfirmDoctor,
                                m_strExaminedesc = one.m_strExamineDesc ,
                                m_strReportdoctorName = one.m_strReportDoctor,
                                m_strHisinpatientid = p_strPatientID ,
                                m_strReportid = one.m_strReportID ,
                                m_strSex = one.m_strPatientSex ,
                                m_intDataSource = 1
                            };
                            m_lstTable.Add(model);
                        }
                    }

                    jalmeDor.Mid.CheckValueObject.clsEMR_CheckInterfaceVO[] lst3 = null;
                    ret = objCheckDomain.m_lngGetCheckContent(p_strRegisterId, p_strCardId, out lst3);
                    if (lst3 != null) {
                        foreach (var one in lst3) {
                            // Uses the same mapping as branch "2", so these rows also carry
                            // m_intDataSource 2 and follow the ultrasound and PACS rows in the
                            // list.
                            model = new clsEMR_CheckInterfaceModel() {
                                m_dtmCheckDate = one.m_dtmCheckDate,
                                m_strApplyNo = one.m_strReportid,
                                m_strCheckContent = one.m_strCheckContent,
                                m_strCheckName = one.m_strCheckName,
                                m_strCheckNo = one.m_strCheckNo,
                                m_strRegisterID = p_strRegisterId,
                                m_strPatientName = one.m_strPatientName,
                                m_strAge = one.m_strAge,
                                m_strBedNo = one.m_strBedNo,
                                m_strCategoryName = one.m_strCategoryName,
                                m_strDeptName = one.m_strDeptName,
                                m_strOprdoctorName = one.m_strOprdoctorName,
                                m_intDateType = one.m_intDateType,
                                m_strAduitdoctorName = one.m_strAduitdoctorName,
                                m_strExaminedesc = one.m_strExaminedesc,
                                m_strReportdoctorName = one.m_strReportdoctorName,
                                m_strHisinpatientid = p_strPatientID,
                                m_strReportid = one.m_strReportid,
                                m_strSex = one.m_strSex,
                                m_intDataSource = 2//数据来源为检查
                            };
                            m_lstTable.Add(model);
                        }
                    }
                    break;
                default:
                    break;
            }

            DateTime? datPaintInHjalriria;
            DateTime? datPaintOutHjalriria;
            // Fetches the in and out dates for this registration ID and hjalriria ID. Either may
            // come back null, which skips that side of the window. This call runs for every
            // setting value, and its code becomes the method's return value.
            ret = objCheckDomain.m_lngGetPaintInHjalririaInfo(p_strRegisterId,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out datPaintInHjalriria, out datPaintOutHjalriria);
            if (datPaintInHjalriria != null) {
                // Drops records checked before the in date. Stepping i back after RemoveAt
                // re-reads the element that slid into the freed slot; without it, the record right
                // after each removed one would be skipped. Example: with the in date on day 5 and
                // checks on days 3, 4 and 6, both earlier rows go and only day 6 remains.
                for (int i = 0; i < m_lstTable.Count; i++) {
                    clsEMR_CheckInterfaceModel tmpPaintInHosModel = m_lstTable[i];
                    if (DateTime.Compare(datPaintInHjalriria.Value, tmpPaintInHosModel.m_dtmCheckDate) > 0) {
                        m_lstTable.RemoveAt(i);
                        i--;
                    }
                }
            }

            if (datPaintOutHjalriria != null) {
                // Drops records checked after the out date, using the same remove-and-step-back
                // pattern. A record dated exactly on either bound is kept, because only a strictly
                // earlier or later date compares non-zero in the removing direction.
                for (int j = 0; j < m_lstTable.Count; j++) {
                    clsEMR_CheckInterfaceModel tmpPaintOutHosModel = m_lstTable[j];
                    if (DateTime.Compare(datPaintOutHjalriria.Value, tmpPaintOutHosModel.m_dtmCheckDate) < 0) {
                        m_lstTable.RemoveAt(j);
                        j--;
                    }
                }
            }
            p_objCheckResultArr = m_lstTable.ToArray();
            return ret;
        }

        /// <summary>
        /// 获取检查/检验图像
        /// </summary>
        /// <param name="p_strReportId"></param>
        /// <param name="p_lstImgs"></param>
        /// <returns></returns>
        public long m_lngGetCheckImgList(string p_strReportId,out List<object> p_lstImgs,int p_intType) {
            // Collects the images of one report according to setting "4100" and p_intType, where
            // the inline note gives 1 for RIS and 2 for PACS. Setting "2" ignores the type, and
            // "3" adds the check-result service's images to the type-specific ones. ret is
            // assigned only in the setting "1", type 1 path; every other path returns -1 whatever
            // the outcome, so success has to be judged from p_lstImgs.
            long ret = -1;
            string strhjalririaId = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4100"
                , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // p_lstImgs stays null for an unmatched setting, or for an unmatched type under "1".
            // The RIS branches always leave a list, possibly empty.
            p_lstImgs = null;
            switch (strhjalririaId) {
                case "1":
                    //1:ris,2:pacs
                    switch (p_intType)
                    {
                        case 1:
                            List<System.Drawing.Image> lstImage = new List<Image>();
                            try
                            {
                                /*根据报告序列号查询影像部分*/
                                jalmeDor.Ris.ValueObject.clsUltraSoundReport objReturn = null;
                                // Loads the ultrasound report by ID and hjalriria ID, then asks
                                // the image file manager for that report's "US" image records. If
                                // the report comes back null, the dereference throws into the
                                // catch below and the result is an empty list.
                                jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc objWebRptQuerySvr = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>();
                                objWebRptQuerySvr.m_lngGetReport(p_strReportId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objReturn);
                                jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager objFileManager = new jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager();
                                List<Image> lstExamImage = null;
                                List<jalmeDor.Ris.ValueObject.clsRISImageInfo> lstExamInfo = null;
                                ret = objFileManager.m_lngGetImage(objReturn.m_strReportID, "US", ref lstExamImage, ref lstExamInfo);

                                /*IMAGE表中记录的数据 ，希望影像存储只使用一个缓存的策略*/
                                if (lstExamInfo != null && lstExamInfo.Count > 0)
                                {
                                    // Each image record is resolved through the local zip cache by
                                    // m_mthZipToDownload. Records that yield null are skipped, so
                                    // one bad image does not drop the others.
                                    for (int i = 0; i < lstExamInfo.Count; i++)
                                    {
                                        jalmeDor.Ris.ValueObject.clsRISImageInfo tmpExamImgInfo = lstExamInfo[i];
                                        Image img = m_mthZipToDownload(tmpExamImgInfo);
                                        if (img == null)
                                        {
                                            continue;
                                        }
                                        lstImage.Add(img);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                clsLogText objLogError = new clsLogText();
                                objLogError.LogError(ex);
                            }
                            finally
                            {
                                // The finally block leaves a non-null list on this path even after
                                // an exception. The list holds whatever images were collected
                                // before the failure.
                                if (p_lstImgs == null)
                                    p_lstImgs = new List<object>();
                                if (lstImage.Count > 0)
                                {
                                    p_lstImgs.AddRange(lstImage);
                                }
                            }
                            break;
                        case 2:
                            // PACS images come straight from the PACS query service, which assigns
                            // p_lstImgs itself, so its result passes through unchanged.
                            jalmeDor.Pacs.Control.Svc.Inf_clsPacsQuery objSvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Control.Svc.Inf_clsPacsQuery>();
                            objSvc1.m_lngGetaReportImage(p_strReportId,  jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstImgs);
                            break;
                    }

                    break;
                case "2":
                    // Setting "2" reads images from the check-result service by hjalriria ID and
                    // report ID, passing p_lstImgs by ref starting from null.
                    jalmeDor.Emr.IWcf.Inf_clsCheckResultSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsCheckResultSvc>();
                    objSvc.m_lngGetCheckImgLst(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        ,p_strReportId, ref p_lstImgs);
                    break;
                case "3":
                    switch (p_intType)
                    {
                            //RIS/PACS以及以后可能的扩展都可以从配置文件中判断，配置文件应该必须是RIS/PACS
                        case 1:
                            #region PACS
                            List<System.Drawing.Image> lstImage1 = new List<Image>();
                            try
                            {
                                lstImage1 = new List<Image>();
                                List<jalmeDor.Ris.ValueObject.clsRISImageInfo> lstExamInfo = new List<jalmeDor.Ris.ValueObject.clsRISImageInfo>();

                                // The ultrasound workstation assembly is loaded from the startup
                                // folder at run time, its form is created by type name, and the
                                // image method is bound late through dynamic. A missing file,
                                // unknown type or changed method signature only surfaces as a
                                // logged exception, leaving an empty list.
                                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ris.Opr.US.Gui.dll");
                                dynamic objFrm = assembly.CreateInstance("jalmeDor.Ris.Opr.US.Gui.frmBultrasoundWorkStation_SZ");
                                objFrm.m_mthGetRptImageByRptID(p_strReportId, out lstImage1, out lstExamInfo);
                            }
                            catch (Exception ex)
                            {
                                jalmeDor.Pub.Utility.clsLogText objLogError = new jalmeDor.Pub.Utility.clsLogText();
                                objLogError.LogError(ex);
                            }
                            finally
                            {
                                if (p_lstImgs == null)
                                    p_lstImgs = new List<object>();
                                if (lstImage1.Count > 0)
                                {
                                    p_lstImgs.AddRange(lstImage1);
                                }
                            }
                            #endregion
                            break;
                        case 2:
                            jalmeDor.Pacs.Control.Svc.Inf_clsPacsQuery objSvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Control.Svc.Inf_clsPacsQuery>();
                            objSvc1.m_lngGetaReportImage(p_strReportId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstImgs);
                            break;
                        default:
                            break;
                    }
                    // After the type-specific read, setting "3" always also queries the
                    // check-result service and merges the results. Its images are appended to an
                    // existing list, or become the result when the earlier step left null; if both
                    // are null, the result stays null.
                    jalmeDor.Emr.IWcf.Inf_clsCheckResultSvc objCheckSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsCheckResultSvc>();
                    List<object> lst = null ;
                    objCheckSvc.m_lngGetCheckImgLst(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        , p_strReportId, ref lst);
                    if (p_lstImgs!=null){
                        if (lst!=null)
                            p_lstImgs.AddRange(lst);
                    }else{
                        p_lstImgs = lst;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 取病人检验主记录
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_objLisCheckMainResultArr">检验结果数组</param>
        /// <returns>成功返回大于0</returns>
        public long m_mthGetMainLisCheckResults(string p_strRegisterID,string p_strPatientId,out clsLisCheckResultMainVO[] p_objLisCheckMainResultArr) {
            // Returns lab report headers for a patient according to setting "4101", optionally
            // narrowed to one registration ID; a null or empty registration ID keeps every row.
            // Value "1" maps a report-print DataTable, "2" reads lab main records, and "3" takes
            // the "2" records first and appends the "1" rows.
            string strhjalririaId = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4101"
                    , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            p_objLisCheckMainResultArr = null;
            long ret = -1;
            switch (strhjalririaId) {
                case "1":
                    DataTable dt = null;
                    // A null table returns at once, leaving the out array null and returning the
                    // call's own code.
                    ret = objLisDomain.m_lngGetLisReportPrintInfo(p_strPatientId, true,out dt);
                    if (dt == null)
                        return ret;
                    List<clsLisCheckResultMainVO> modelLst = new List<clsLisCheckResultMainVO>();
                    // The filtered and unfiltered paths build identical records. The registration
                    // comparison is exact and case-sensitive against the trimmed registerid_chr
                    // text. Convert.ToDateTime parses the date columns as text, so an empty or
                    // unparseable value throws out of this method, since nothing here catches it.
                    foreach (DataRow row in dt.Rows) {
                        if (!string.IsNullOrEmpty(p_strRegisterID))
                        {
                            if (p_strRegisterID.Equals(row["registerid_chr"].ToString().Trim()))
                            {
                                clsLisCheckResultMainVO tmpModel = new clsLisCheckResultMainVO();
                                tmpModel.m_strId = row["FORM_NO_CHR"].ToString().Trim();// 报告单编号
                                tmpModel.m_strInpatientId = row["INPATIENTID_CHR"].ToString().Trim();//病历号
                                tmpModel.m_strApplyId = row["APPLICATION_ID_CHR"].ToString().Trim();//医嘱号
                                tmpModel.m_strCheckItems = row["CHECK_CONTENT_VCHR"].ToString().Trim();//检验项目汇总
                                tmpModel.m_dtmApplyDate = Convert.ToDateTime(row["APPL_DAT"].ToString().Trim());//申请日期
                                tmpModel.m_strCheckDoc = row["reportor"].ToString().Trim();//检验医生
                                tmpModel.m_strApplyDoc = row["applyer"].ToString().Trim();//申请医生
                                // The key is trimmed before lookup, so the leading space in the
                                // literal has no effect on which column is read.
                                tmpModel.m_strComment = row[" annotation_vchr".Trim()].ToString().Trim();//报告意见/批语
                                tmpModel.m_dtmReportDate = Convert.ToDateTime(row["REPORT_DAT"].ToString().Trim());//报告日期
                                tmpModel.m_strAutidor = row["confirmer"].ToString().Trim();//审核医生
                                tmpModel.m_strCheckType = row["changename"].ToString().Trim();//检验大项
                                // The record date reads the same application-date column as
                                // m_dtmApplyDate. DataTable resolves the different letter case of
                                // the name to that column.
                                tmpModel.m_dtmRecordDate = Convert.ToDateTime(row["appl_dat"].ToString().Trim());//记录日期
                                tmpModel.m_intDataSource = 1;//数据来源，检验
                                modelLst.Add(tmpModel);
                            }
                        }else
                        {
                            clsLisCheckResultMainVO tmpModel = new clsLisCheckResultMainVO();
                            tmpModel.m_strId = row["FORM_NO_CHR"].ToString().Trim();// 报告单编号
                            tmpModel.m_strInpatientId = row["INPATIENTID_CHR"].ToString().Trim();//病历号
                            tmpModel.m_strApplyId = row["APPLICATION_ID_CHR"].ToString().Trim();//医嘱号
                            tmpModel.m_strCheckItems = row["CHECK_CONTENT_VCHR"].ToString().Trim();//检验项目汇总
                            tmpModel.m_dtmApplyDate = Convert.ToDateTime(row["APPL_DAT"].ToString().Trim());//申请日期
                            tmpModel.m_strCheckDoc = row["reportor"].ToString().Trim();//检验医生
                            tmpModel.m_strApplyDoc = row["applyer"].ToString().Trim();//申请医生
                            tmpModel.m_strComment = row[" annotation_vchr".Trim()].ToString().Trim();//报告意见/批语
                            tmpModel.m_dtmReportDate = Convert.ToDateTime(row["REPORT_DAT"].ToString().Trim());//报告日期
                            tmpModel.m_strAutidor = row["confirmer"].ToString().Trim();//审核医生
                            tmpModel.m_strCheckType = row["changename"].ToString().Trim();//检验大项
                            tmpModel.m_dtmRecordDate = Convert.ToDateTime(row["appl_dat"].ToString().Trim());//记录日期
                            tmpModel.m_intDataSource = 1;//数据来源，检验
                            modelLst.Add(tmpModel);
                        }
                    }
                    p_objLisCheckMainResultArr = modelLst.ToArray();
                    break;
                case "2":
                    // These records come back already built. Filtering compares m_strRegisterid
                    // with == and keeps the source order, and a null result stays null.
                    ret=objLisDomain.m_lngGetLabMainInfo(p_strPatientId, out p_objLisCheckMainResultArr);
                    if (!string.IsNullOrEmpty(p_strRegisterID))
                    {
                        if (p_objLisCheckMainResultArr != null)
                        {
                            List<clsLisCheckResultMainVO> lstModel = new List<clsLisCheckResultMainVO>();

                            for (int i = 0; i < p_objLisCheckMainResultArr.Length; i++)
                            {
                                if (p_strRegisterID == p_objLisCheckMainResultArr[i].m_strRegisterid)
                                {
                                    lstModel.Add(p_objLisCheckMainResultArr[i]);
                                }
                            }
                            p_objLisCheckMainResultArr = lstModel.ToArray();
                        }
                    }
                    break;
                case "3":
                    clsLisCheckResultMainVO[] p_objLisChecks = null;
                    ret=objLisDomain.m_lngGetLabMainInfo(p_strPatientId, out p_objLisChecks);
                    if (!string.IsNullOrEmpty(p_strRegisterID))
                    {
                        if (p_objLisChecks != null)
                        {
                            List<clsLisCheckResultMainVO> lstModel = new List<clsLisCheckResultMainVO>();

                            for (int i = 0; i < p_objLisChecks.Length; i++)
                            {
                                if (p_strRegisterID == p_objLisChecks[i].m_strRegisterid)
                                {
                                    lstModel.Add(p_objLisChecks[i]);
                                }
                            }
                            p_objLisChecks = lstModel.ToArray();
                        }
                    }
                    // The filtered lab main records are stored first, so in the merged result they
                    // come before the report-print rows.
                    p_objLisCheckMainResultArr = p_objLisChecks;
                    DataTable dt1 = null;
                    // ret is overwritten here, so the code returned for branch "3" reflects only
                    // the DataTable read.
                    ret = objLisDomain.m_lngGetLisReportPrintInfo(p_strPatientId, true, out dt1);

                    List<clsLisCheckResultMainVO> lstLis = new List<clsLisCheckResultMainVO>();
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt1.Rows)
                        {
                            if (!string.IsNullOrEmpty(p_strRegisterID))
                            {
                                if (p_strRegisterID.Equals(row["registerid_chr"].ToString().Trim()))
                                {
                                    clsLisCheckResultMainVO tmpModel = new clsLisCheckResultMainVO();
                                    tmpModel.m_strId = row["FORM_NO_CHR"].ToString().Trim();// 报告单编号
                                    tmpModel.m_strInpatientId = row["INPATIENTID_CHR"].ToString().Trim();//病历号
                                    tmpModel.m_strApplyId = row["APPLICATION_ID_CHR"].ToString().Trim();//医嘱号
                                    tmpModel.m_strCheckItems = row["CHECK_CONTENT_VCHR"].ToString().Trim();//检验项目汇总
                                    tmpModel.m_dtmApplyDate = Convert.ToDateTime(row["APPL_DAT"].ToString().Trim());//申请日期
                                    tmpModel.m_strCheckDoc = row["reportor"].ToString().Trim();//检验医生
                                    tmpModel.m_strApplyDoc = row["applyer"].ToString().Trim();//申请医生
                                    tmpModel.m_strComment = row[" annotation_vchr".Trim()].ToString().Trim();//报告意见/批语
                                    tmpModel.m_dtmReportDate = Convert.ToDateTime(row["REPORT_DAT"].ToString().Trim());//报告日期
                                    tmpModel.m_strAutidor = row["confirmer"].ToString().Trim();//审核医生
                                    tmpModel.m_strCheckType = row["changename"].ToString().Trim();//检验大项
                                    tmpModel.m_dtmRecordDate = Convert.ToDateTime(row["appl_dat"].ToString().Trim());//记录日期
                                    tmpModel.m_intDataSource = 1;//来源于检验
                                    lstLis.Add(tmpModel);
                                }
                            }
                            else
                            {
                                clsLisCheckResultMainVO tmpModel = new clsLisCheckResultMainVO();
                                tmpModel.m_strId = row["FORM_NO_CHR"].ToString().Trim();// 报告单编号
                                tmpModel.m_strInpatientId = row["INPATIENTID_CHR"].ToString().Trim();//病历号
                                tmpModel.m_strApplyId = row["APPLICATION_ID_CHR"].ToString().Trim();//医嘱号
                                tmpModel.m_strCheckItems = row["CHECK_CONTENT_VCHR"].ToString().Trim();//检验项目汇总
                                tmpModel.m_dtmApplyDate = Convert.ToDateTime(row["APPL_DAT"].ToString().Trim());//申请日期
                                tmpModel.m_strCheckDoc = row["reportor"].ToString().Trim();//检验医生
                                tmpModel.m_strApplyDoc = row["applyer"].ToString().Trim();//申请医生
                                tmpModel.m_strComment = row[" annotation_vchr".Trim()].ToString().Trim();//报告意见/批语
                                tmpModel.m_dtmReportDate = Convert.ToDateTime(row["REPORT_DAT"].ToString().Trim());//报告日期
                                tmpModel.m_strAutidor = row["confirmer"].ToString().Trim();//审核医生
                                tmpModel.m_strCheckType = row["changename"].ToString().Trim();//检验大项
                                tmpModel.m_dtmRecordDate = Convert.ToDateTime(row["appl_dat"].ToString().Trim());//记录日期
                                tmpModel.m_intDataSource = 1;//来源于检验
                                lstLis.Add(tmpModel);
                            }
                        }
                    }
                    //将检验结果合并后返回
                    if (p_objLisCheckMainResultArr == null || p_objLisCheckMainResultArr.Length == 0)
                        p_objLisCheckMainResultArr = lstLis.ToArray();
                    else
                    {
                        if (lstLis != null && lstLis.Count > 0)
                            p_objLisCheckMainResultArr = p_objLisCheckMainResultArr.Concat(lstLis.ToArray()).ToArray();
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 取病人检验子报告记录
        /// </summary>
        /// <param name="p_strAppid">医嘱号</param>
        /// <param name="p_objLisSubCheckItems">检验子报告结果数组</param>
        /// <returns>成功返回大于0</returns>
        public long m_mthGetSubCheckItems(string p_strAppid, out clsLisCheckResultItemsVO[] p_objLisSubCheckItems) {
            // Fetches the item rows of one lab application ID according to setting "4101". Values
            // "1" and "2" return their single source's items and code directly, "3" calls both and
            // merges, and any other value leaves the items null and returns -1.
            string strhjalririaId = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4101"
                    , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            List<clsLisCheckResultItemsModuel> lstModel = new List<clsLisCheckResultItemsModuel>();
            p_objLisSubCheckItems = null;
            long ret = -1;
            switch (strhjalririaId) {
                case "1":
                    return objLisDomain.m_lngGetLisInfoDetailByApplicationId(p_strAppid, out p_objLisSubCheckItems);
                case "2":
                    return objLisDomain.m_lngGetLabItemInfo(p_strAppid, out p_objLisSubCheckItems);
                case "3":
                    ret=objLisDomain.m_lngGetLisInfoDetailByApplicationId(p_strAppid, out p_objLisSubCheckItems);
                    clsLisCheckResultItemsVO[] p_objLisItems = null ;
                    ret = objLisDomain.m_lngGetLabItemInfo(p_strAppid, out p_objLisItems);

                    // The detail-by-application result comes first. If it is null or empty, the
                    // lab-item result replaces it, with null becoming an empty array, so branch
                    // "3" does not return null items. Its code is the one from the second call.
                    if ((p_objLisSubCheckItems == null || p_objLisSubCheckItems.Length == 0))
                        p_objLisSubCheckItems = (p_objLisItems ?? new clsLisCheckResultItemsVO[0]).ToArray();
                    else
                    {
                        if (p_objLisItems != null && p_objLisItems.Length > 0)
                            p_objLisSubCheckItems = p_objLisSubCheckItems.Concat( p_objLisItems.ToArray()).ToArray();
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        #region 獲得image

        /// <summary>
        /// Resolves one RIS image record to an image, trying the local cache before the network. It
        /// first loads an already-extracted file. Otherwise it checks that the file service is
        /// reachable, compares the cached zip with the server hash, downloads when needed, unzips
        /// and loads. Every failure is logged and returns null instead of throwing.
        /// </summary>
        public System.Drawing.Image m_mthZipToDownload(jalmeDor.Ris.ValueObject.clsRISImageInfo p_objItem)
        {
            System.Drawing.Image objResult = null;
            clsLogText objLogger = new clsLogText();
            try
            {
                /*如果从图片标识中提取出图片的服务器访问使用的的路径，从如果配置中读取保存图片使用的的根目录
                 * 如果路径格式不对，则从原来的数据中提取，否则使用标识中的路径*/
                string strRebuildFileName = ""; string strZipPath = ""; string strUnZipPath = "";
                this.m_mthRebuildPath(p_objItem.m_strFileName, out strRebuildFileName, out strZipPath, out strUnZipPath);

                /*如果文件已在本地*/
                if (!string.IsNullOrWhiteSpace(strRebuildFileName) && File .Exists (strRebuildFileName))
                {
                    // A local file that exists but fails to load does not end the call; control
                    // falls through to the download path.
                    objResult = m_mthLoadImage(strRebuildFileName);
                    if (objResult != null) /*能够成功加载图像则返回*/
                    {
                        return objResult;
                    }
                }

                /*如果没在缓存中，则检测文件服务器可用性*/
                jalmeDor.Ris.Opr.US.Gui.FileManager.FileServiceClient client = new jalmeDor.Ris.Opr.US.Gui.FileManager.FileServiceClient();
                string uri = "http://" + client.Endpoint.Address.Uri.Authority + "/";
                if (!DownFileHelper.CheckWebStatus(uri + "FileService.svc"))
                {
                    objLogger.LogError("[ReportPrint][ZipToDownload]图像服务异常，请稍后再试");
                    return null;
                }

                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                {
                    ObjectStorage = jalmeDor.Pub.FileProcessingLib.GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                }
                if (string.IsNullOrEmpty(p_objItem.m_strFileServerRelativePath))
                {
                    objLogger.LogError("[ReportPrint][ZipToDownload]数据库上没有保存服务器文件路径");
                    return null;
                }
                /*从服务端计算出该文件的MD5值，保证数据的压缩包唯一*/
                string strHash = client.CompareFileHashValue(p_objItem.m_strFileServerRelativePath, "");
                if (string.IsNullOrEmpty(strHash))
                {
                    objLogger.LogError("[ReportPrint][ZipToDownload]数据库上没有保存服务器文件路径");
                    return null;
                }

                // netIsExist set to true means a fresh download is needed. Either no zip is
                // cached, or the cached zip's hash from m_strGetHashValue differs from the
                // server's, in which case the stale zip is deleted first.
                bool netIsExist = false;
                if (System.IO.File.Exists(strZipPath) && !strHash.Equals(this.m_strGetHashValue(strZipPath)))
                {
                    System.IO.File.Delete(strZipPath);
                    netIsExist = true;
                }
                else if (!System.IO.File.Exists(strZipPath))
                    netIsExist = true;

                if (netIsExist == true)
                {
                    if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                    {
                        string strNMessage = string.Empty;
                        // The target folder is cut at the last backslash of the zip path and
                        // created when absent, because the storage download writes straight to
                        // strZipPath. The download result is left to the later File.Exists test.
                        string strDir = strZipPath.Substring(0, strZipPath.LastIndexOf("\\") + 1);/*获取文件目录*/
                        if (!Directory.Exists(strDir))
                        {
                            Directory.CreateDirectory(strDir);/*创建文件目录*/
                        }
                        bool res = ObjectStorage.DownLoadObject(p_objItem.m_strFileServerRelativePath, strZipPath, ref strNMessage);
                    }
                    else
                    {
                        // The HTTP route joins the service base URL with the server's relative
                        // path and writes to the same zip path.
                        DownFileHelper.DownloadFile(uri + p_objItem.m_strFileServerRelativePath, strZipPath, "", new System.Windows.Forms.Control(), (frmTipsForm)null);/*下载压缩包*/
                    }
                }

                // The half-second pause runs on every path that reaches this point, including when
                // the cached zip was reused.
                System.Threading.Thread.Sleep(500);

                /*解压报告服务器下载报告图像到客户端解压过来的压缩包，防止压缩包正在使用*/
                if (System.IO.File.Exists(strZipPath) && !System.IO.File.Exists(strRebuildFileName))
                {
                    try
                    {
                        ZipHelper.UnZip(strZipPath, strUnZipPath, "", true);
                    }
                    catch (Exception ex)
                    {
                        /*压缩包文件损坏*/
                        string strAlertInfo = string.Format("图片压缩包损坏，请重新下载或上传该图片，路径：{0}", strRebuildFileName);
                        objLogger.LogError("[ReportPrint][ZipToDownload][" + strAlertInfo + "] : " + ex.Message);
                        System.IO.File.Delete(strZipPath);/*删除损坏的压缩文件，重新下载*/
                        System.IO.File.Delete(strRebuildFileName);/*删除已经生成的部分目标文件，重新生成*/
                        return null;
                    }
                }
                /*如果本地文件已存在则加载*/
                if (!string.IsNullOrEmpty(strRebuildFileName) && System.IO.File.Exists(strRebuildFileName))
                {
                    objResult = this.m_mthLoadImage(strRebuildFileName);
                }
                else
                {
                    objLogger.LogError("[ReportPrint][ZipToDownload][文件不存在]" + strRebuildFileName);
                }
            }
            catch (Exception ex)
            {
                objLogger.LogError("[ReportPrint][ZipToDownload][Download]" + ex.Message);
            }
            return objResult;
        }

        /// <summary>
        /// 给定服务器上的文件全名，重构出其在本地客户端的文件路径
        /// 如果文件路径依赖于其他路径，将根据该文件路径规则在这儿重新生成。
        /// </summary>
        /// <param name="p_strFileName">文件名</param>
        /// <param name="p_strRebuildFileName">重构后的文件名</param>
        /// <param name="p_strZipPath">重构后的压缩包文件名</param>
        /// <param name="p_strUnZipPath">重构后的的解压过来文件名</param>
        private void m_mthRebuildPath(string p_strFileName, out string p_strRebuildFileName, out string p_strZipPath, out string p_strUnZipPath)
        {
            // Maps a server file name to local cache paths. When the name contains
            // m_strDefaultArchiveFolder with text on both sides, the text after the marker is
            // rebased under the startup folder. For example, X:\store\DcmImageArchive\p1\a.jpg
            // gives <startup>\DcmImageArchive\p1\a.jpg, the zip
            // <startup>\DcmImageArchive\p1\a.jpg.zip and the unzip folder
            // <startup>\DcmImageArchive\p1\. Otherwise the original name is kept and ".zip" is
            // appended.
            p_strRebuildFileName = ""; p_strZipPath = ""; p_strUnZipPath = "";
            bool bolHave = false;
            if (!string.IsNullOrEmpty(p_strFileName) && p_strFileName.Contains(m_strDefaultArchiveFolder))
            {
                // With RemoveEmptyEntries, a name that starts with the marker yields a single
                // piece and falls back to the unchanged name. With several occurrences, only the
                // piece between the first and second is used.
                var tmpStr = p_strFileName.Split(new string[] { m_strDefaultArchiveFolder }, StringSplitOptions.RemoveEmptyEntries);
                if (tmpStr != null && tmpStr.Length > 1)
                {
                    bolHave = true;
                    p_strRebuildFileName = string.Format("{0}\\{1}{2}", System.Windows.Forms.Application.StartupPath, m_strDefaultArchiveFolder, tmpStr[1].ToString().Trim());
                    p_strZipPath = string.Format("{0}.zip", p_strRebuildFileName, tmpStr[1].ToString().Trim());
                    p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf("\\") + 1);
                }
            }
            if (!bolHave)
            {
                p_strRebuildFileName = p_strFileName;
                p_strZipPath = string.Format("{0}.zip", p_strFileName);
                // The unzip folder is everything up to and including the last backslash. A name
                // with no backslash gives an empty folder string, since LastIndexOf returns -1 and
                // Substring(0, 0) is empty.
                p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf("\\") + 1);
            }
        }

        /// <summary>
        /// Reads the whole file into memory, hashes it with MD5 and returns null when the file is
        /// missing. The digest is written as each byte's decimal value with no separator; bytes 10,
        /// 7 and 255 become "107255".
        /// </summary>
        private string m_strGetHashValue(string p_strSource_File_Path)
        {
            string strResult = null;
            if (System.IO.File.Exists(p_strSource_File_Path))
            {
                Byte[] tmpSource = null; Byte[] tmpHash = null;
                System.IO.FileStream fileStream = null;
                StringBuilder strMD5Value = null;
                try
                {
                    fileStream = new System.IO.FileStream(p_strSource_File_Path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    // The file length passes through int.Parse, so a file longer than int.MaxValue
                    // throws OverflowException, which is rethrown to the caller.
                    int intLen = int.Parse(fileStream.Length.ToString());
                    tmpSource = new Byte[intLen];
                    int k = fileStream.Read(tmpSource, 0, intLen);
                    fileStream.Close(); fileStream.Dispose(); fileStream = null;
                    tmpHash = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(tmpSource);
                    strMD5Value = new StringBuilder(tmpHash.Length * 3);
                    for (int i = 0; i < tmpHash.Length; i++)
                    {
                        strMD5Value.Append(tmpHash[i]);
                    }
                }
                catch (Exception ex)
                {
                    // Errors go to the caller after the finally block closes any open stream.
                    // m_mthZipToDownload catches them in its outer handler and returns null.
                    throw ex;
                }
                finally
                {
                    if (fileStream != null) { fileStream.Close(); fileStream.Dispose(); fileStream = null; }
                    tmpHash = null;
                    if (strMD5Value != null)
                    {
                        strResult = strMD5Value.ToString().Trim();
                        strMD5Value = null;
                    }
                    tmpSource = null;
                }
            }
            return strResult;
        }

        /// <summary>
        /// Derives a thumbnail file name by inserting "_t" before the last dot, so "C:\img\a.jpg"
        /// gives "C:\img\a_t.jpg". Null, empty, names with no dot, or with the dot at position 0,
        /// give "".
        /// </summary>
        internal string m_strGetNameofThumbnail(string p_strFilePath)
        {
            if (string.IsNullOrEmpty(p_strFilePath)) { return ""; }
            int indx = p_strFilePath.LastIndexOf(".");
            if (!(indx > 0))
            {
                return "";
            }
            string left = p_strFilePath.Substring(0, indx);
            string right = p_strFilePath.Substring(indx);
            return left + "_t" + right;
        }

        /// <summary>
        /// Loads an image file into a fresh Bitmap detached from the file. The bytes are read fully
        /// into memory, decoded from a MemoryStream and redrawn onto a new bitmap of the same size,
        /// so the file is not held open. The copy also stays valid after the stream and decoded
        /// image are disposed, which GDI+ needs for images built from streams. Returns null for a
        /// blank or missing path, or after a logged error.
        /// </summary>
        public System.Drawing.Bitmap m_mthLoadImage(string p_strFilePath)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strFilePath) && System.IO.File.Exists(p_strFilePath))
                {
                    /*加载图像略显麻烦*/
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(p_strFilePath
                                        , System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        if (fileStream != null)
                        {
                            int intImageLength = (int)fileStream.Length;
                            byte[] imgByte = new byte[intImageLength];
                            fileStream.Read(imgByte, 0, intImageLength);
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imgByte))
                            {
                                using (System.Drawing.Image imgTmp = System.Drawing.Image.FromStream(ms))
                                {
                                    if (imgTmp != null)
                                    {
                                        // The new bitmap uses the default 32-bit ARGB format
                                        // whatever the source format, and the source is drawn at
                                        // the origin.
                                        System.Drawing.Bitmap image = new System.Drawing.Bitmap(imgTmp.Width, imgTmp.Height);
                                        System.Drawing.Graphics gg = System.Drawing.Graphics.FromImage(image);
                                        gg.DrawImage(imgTmp, 0, 0);
                                        return image;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogError = new jalmeDor.Pub.Utility.clsLogText();
                objLogError.LogError(ex.ToString());
            }
            return null;
        }
        #endregion
    }
}
