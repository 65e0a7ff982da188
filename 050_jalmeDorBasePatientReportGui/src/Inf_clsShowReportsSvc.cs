using System.Security.Principal;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;  
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// This contract serves patient report history: cases, prescriptions, registration, charges,
    /// inpatient stays, lab and imaging. Most calls return a loosely typed DataTable, so readers
    /// depend on the column names the service builds. The date1 and date2 range bounds are plain
    /// strings, so callers must format them the way the service parses them. m_mthGetTestInfo is
    /// the one query that takes no hjalriria ID. In m_mthLoadNodes2 and m_lngGet3rdLisInfo the int
    /// flag comes after the out table, so positional callers must keep that order. m_mthGetPacsInfo
    /// takes a hjalriria name as well as the hjalriria ID. m_mthGetRecipeGroup returns an array of
    /// IDs instead of a table.
    /// </summary>
    [ComImport("Base.PatientReport.Svc.dll", "jalmeDor.Base.PatientReport.Svc.clsShowReportsSvc")] 
    public interface Inf_clsShowReportsSvc
    {
        /// <summary>
        /// 根据医生和患者的ID查询所有的信息
        /// </summary>
        long m_mthLoadNodes(IPrincipal  p_objPrincipal,string strPatientID, string p_strHjalririaID,out clsReports_VO[] objArr);
        // <summary>
        /// 根据医生和患者的ID查询所有的信息
        /// </summary>
        long m_mthFindPatientInfo(IPrincipal p_objPrincipal, int flag, string strID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// This returns the patient ID directly instead of a status code with an out value. Callers
        /// therefore get no separate result code for this lookup by in-hjalriria number.
        /// </summary>
        string m_mthFindPatientIDByInHjalririaNo(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID);

         ///<summary>
        /// 根据医生和患者的ID查询CaseHistory的信息
        /// <summary>
        /// </summary>
        /// <param name="ID">病历编号</param>
        long m_mthGetCaseHistoryInfo(string ID, string p_strHjalririaID, out DataTable dt);

        ///<summary>
        /// 根据医生和患者的ID查询CaseHistory的信息
        /// <summary>
        /// </summary>
        /// <param name="strCaseID">病历编号</param>
        long m_mthGetCaseHistoryInfo2(string strCaseID, string p_strHjalririaID, out DataTable dt);

        ///<summary>
        /// 根据医生和患者的ID查询CaseHistory的信息
        /// <summary>
        /// </summary>
        /// <param name="strCaseID">病历编号</param>
        long m_mthGetCaseHistoryInfo3(string strCaseID, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// 根据医生和患者的ID查询处方的信息
        /// <summary>
        long m_mthGetRecipeInfo(string ID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据医生和患者的ID查询处方的信息
        /// <summary>
        /// </summary>
        /// <param name="ID">处方编号</param>
        long m_mthGetRecipeInfo2(string ID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据医生和患者的ID查询处方的信息
        /// <summary>
        long m_mthGetRecipeGroup(string strRecipeIndex, string p_strHjalririaID, out string[] IDArr);

        /// <summary>
        /// 根据患者ID查询患者看过几次医生
        /// <summary>
        long m_mthGetPatientSeeDocTimes(string strPatientID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询挂号信息
        /// <summary>
        long m_mthGetRegisterInfo(string strPatientID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询费用信息
        /// <summary>
        long m_mthGetChargeInfo(string strPatientID, string date1, string date2, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询住院信息
        /// <summary>
        long m_mthInHjalririaInfo(string strPatientID, string date1, string date2, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询检验申请
        /// <summary>
        long m_mthGetTestInfo(string strPatientID, string date1, string date2, out DataTable dt);

        /// <summary>
        /// 根据患者ID查询明细信息
        /// <summary>
        long m_mthGetRecipeByPatientID(string strPatientID, string date1, string date2, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据处方ID查询检验报告单 
        /// <summary>
        long m_mthGetTestApplyBill(string strRecipeID, string date1, string date2, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询检查(检验)申请单
        /// <summary>
        long m_mthGetOrderInfo(string strID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据医生和患者的ID查询所有的信息
        /// </summary>
        long m_mthLoadNodes2(string strPatientID, string p_strHjalririaID, out DataTable dt, int flag);

        /// <summary>
        /// 查询pacs信息
        /// </summary>
        long m_mthGetPacsInfo(IPrincipal p_objPrincipal, string ID, string HjalririaName, string p_strHjalririaID,out clsImageReportPrintValue m_objItem);


        /// <summary>
        /// 根据病历ID查询处方的信息
        /// <summary>
        /// </summary>
        /// <param name="strCaseHistoryID">病历ID</param>
        long m_mthGetRecipeInfoByCaseHistoryID(bool p_blnShowOrderdic, string strCaseHistoryID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据病历ID查询处方的信息 门诊病历打印使用
        /// <summary>
        /// </summary>
        /// <param name="strCaseHistoryID">病历ID</param>
        long m_mthGetRecipeInfoByCaseHistoryID_MZ(bool p_blnShowOrderdic, string strCaseHistoryID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据处方ID获取患者ID和卡号(用于查询电子处方)
        /// <summary>
        /// </summary>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="strPatientID">患者ID</param>
        /// <param name="strPatientCardID">卡号</param>
        long m_lngGetPatientIDandCardID(
            IPrincipal p_objPrincipal
            , string p_strRecipeID
            , string p_strHjalririaID
            , out string strPatientID
            , out string strPatientCardID
            );

        /// <summary>
        /// 查询第三方检验信息病历打印使用
        /// </summary>
        long m_lngGet3rdLisInfo(string strPatientID, string p_strHjalririaID, out DataTable dt,int flag);


    
        /// <summary>
        /// 患者的电子病历记录（报告树“电子病历”节）
        /// </summary>
        long m_mthFindPatientCase(string strPatientID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 患者的护理表单记录
        /// </summary>
        long m_mthFindPatientCustomForm(string strPatientID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 患者的三测表记录
        /// </summary>
        long m_mthFindPatientTempChat(string strPatientID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 按卡号查询患者就诊过的医院（列 patientid_chr, hjalririaid_chr, hjalriria_name_chr）
        /// </summary>
        long m_lngGetAllHjalriria(string p_strCardNo, out DataTable dt);

        /// <summary>
        /// 心电图FDA格式报告的XML
        /// </summary>
        long m_mthGetECGFDAxml(string p_strReportID, out string p_strFDAXML);

        /// <summary>
        /// 常规心电图报告
        /// </summary>
        long m_mthGetCARDIOGRAMInfo(string p_strReportID, out jalmeDor.Ris.ValueObject.clsRIS_CardiogramReport_VO p_objItem);

        /// <summary>
        /// 动态心电图报告
        /// </summary>
        long m_mthGetDCARDIOGRAMInfo(string p_strReportID, string p_strHjalririaID, out jalmeDor.Ris.ValueObject.clsRIS_DCardiogramReport_VO p_objItem);

        /// <summary>
        /// 脑电图报告
        /// </summary>
        long m_mthGetEEGInfo(string p_strReportID, string p_strHjalririaID, out jalmeDor.Ris.ValueObject.clsRIS_EEG_REPORT_VO p_objItem);

        /// <summary>
        /// TCD报告
        /// </summary>
        long m_mthGetTCDInfo(string p_strReportID, string p_strHjalririaID, out jalmeDor.Ris.ValueObject.clsRIS_TCD_REPORT_VO p_objItem);

        /// <summary>
        /// 院外资料：p_strHjalririaIDs 为带引号、逗号分隔的医院ID列表
        /// </summary>
        long m_lngGetOtherHjalriria(string p_strHjalririaIDs, string p_strID, string p_strCardID, out DataTable dt);

        /// <summary>
        /// 院外资料的图像文件（列 fileserverrelativepath_vchr ...）
        /// </summary>
        long m_lngGetOtherHjalririaImg(string p_strHjalririaID, string p_strOtherHjalririaID, string p_strTypeID, string p_strDate, string p_strCardID, string p_strPatientID, out DataTable dt);

        /// <summary>
        /// 第三方医院维护
        /// </summary>
        long m_lngAddNewThirdHjalriria(string p_strHjalririaID, string p_strTHjalririaName, string p_strTHjalririaDesc, string p_strEmpID);

        long m_lngUpdateThirdHjalriria(string p_strHjalririaID, string p_strTHjalririaName, string p_strTHjalririaDesc, string p_strEmpID, string p_strTHjalririaID);

        long m_lngDelThirdHjalriria(string p_strHjalririaID, string p_strEmpID, string p_strTHjalririaID);

        long m_lngGetThirdHjalririas(string p_strHjalririaID, out DataTable dt);
    }
}
