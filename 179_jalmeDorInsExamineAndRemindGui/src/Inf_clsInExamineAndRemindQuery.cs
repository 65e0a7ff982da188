namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    using System;
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// 审核提醒/进销存上传查询中间件接口(成员为 clsDcl_Common 所调用者). 中间件 Ins.ExamineAndRemind.Svc.dll 不在本部件.
    /// </summary>
    [ComImport("Ins.ExamineAndRemind.Svc.dll", "jalmeDor.Ins.ExamineAndRemind.Svc.clsSvc_ExamineAndRemind_Query")]
    public interface Inf_clsInExamineAndRemindQuery
    {
        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig);
        long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable p_dtDictItems);
        long m_lngGetRegisterInfo(string m_strPatientID, string p_strHjalririaID, out DataTable dtInfo);
        long m_lngGetInsOutpatrecipedeInfo(string p_strHjalririaID, string p_strOutpatrecipedeid, out DataTable dtInfo);
        long m_lngGetDiagnose(string p_strOutpatrecipeID, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetDoctorIDCard(string p_strEmpID, string p_strHjalririaID, out string p_strIDCard);
        long m_lngGetRegisterInfo_zy(string p_strRegisterId, string p_strHjalririaID, out DataTable dtInfo);
        long m_lngGetOrderDetail(string p_strRegisterId, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetOrderDetail_List(DateTime p_tDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetRegisterInfo_cy(string p_strRegisterId, string p_strHjalririaID, out DataTable dtInfo);
        long m_lngGetAutoTime(string p_strHjalririaID, out string p_strTime);
        long m_lngGetSPCG00000(string YK, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetSPKC00003(int type, string YKCode, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetYF(string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetYK(string p_strHjalririaID, out DataTable dt);
        long m_lngGetCRK(string p_strHjalririaID, out DataTable dt);
        long m_lngGetCRKLX(string p_strHjalririaID, out DataTable dt);
        long m_lngGetBRLX(string p_strHjalririaID, out DataTable dt);
        long m_lngGetSPPC00004(string KF, string YFYK, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetCGTH00001(string YK, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetKCBG00003(string CRKLX, string YK, string YF, int type, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetSPXS00005(string YF, string CF, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetXSTH00006(string YF, string CF, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetQYXX00008(string YF, string YK, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetSPLY00009(string YF, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetRecipeInfo(string p_strHjalririaID, string p_strOutpatrecipedeid, out DataTable dtInfo);
        long m_lngGetPatRegisterInfo(string p_strHjalririaID, string p_strRegisterID, out DataTable dtInfo);
        long m_lngGetOutDeptInfo(string p_strHjalririaID, string p_strRegisterID, out string p_strDeptID, out string p_strDeptName);
        long m_lngGetPatOprInfo(string p_strHjalririaID, string p_strRegisterID, out DataTable dtInfo);
    }
}
