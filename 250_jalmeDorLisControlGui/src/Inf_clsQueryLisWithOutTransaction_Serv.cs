namespace jalmeDor.Lis.Control.Gui
{
    using System.Data;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// LIS 查询服务（无事务），clsDcl_LisControl、clsDcl_QueryLisInfo 及电子病历的检验查询调用
    /// </summary>
    [ComImportAttribute("Lis.Control.Svc.dll", "jalmeDor.Lis.Control.Svc.clsQueryLisWithOutTransaction_Serv")]
    public interface Inf_clsQueryLisWithOutTransaction_Serv
    {
        long m_lngGetDeviceList(string p_strHjalririaID, out DataTable p_dtbDeviceList);

        long m_lngGetAllDeviceModel(string p_strHjalririaID, out DataTable p_dtbDeviceModel);

        long m_lngFindPatientInfoByInpatientID(string p_strInpatientID, string p_strHjalririaID, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientVOArr);

        long m_lngGetPatientInfoByCondition(string p_strPatientInHjalririaNO, string p_strHjalririaID, out clsPatient_VO[] p_objPatientInfoArr);

        long m_lngGetSampleGroupList(string p_strCategory, string p_strSampleType, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 标本状态列表；clsDcl_LisControl 以医院ID或标本类型ID调用
        /// </summary>
        long m_lngGetSampleState(string p_strSampleTypeID, out DataTable p_dtbSampleState);

        long m_lngGetSampleTypeList(string p_strHjalririaID, out DataTable p_dtbSampleTypeList);

        long m_lngGetAppUnitDataTable(string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngGetAllCheckItem(string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQueryInHjalririaLisInfoByRegisterID(string p_strRegisterID, string p_strHjalririaID, out clsLisApplMainVO[] p_objResultArr);

        long m_lngQueryLisInfoByPatientCardNo(string p_strPatientCardNo, string p_strHjalririaID, out clsLisApplMainVO[] p_objResultArr);

        long m_lngGetLISInfoByApplicationID(string p_strApplID, string p_strHjalririaID, out clsLISOprInof_VO p_objLISInfoVO);

        long m_lngGetLabItemInfo(string p_strApplyId, string p_strHjalririaID, out clsLabCheckResultSub_VO[] p_objLibMSubArr);

        long m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, string p_strHjalririaID, out DataTable p_dtbResultList);

        long m_lngGetCheckResultTable(string[] p_strAppIDArr, string p_strConfirmDat, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngGetPatientAppUnitInfo(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
