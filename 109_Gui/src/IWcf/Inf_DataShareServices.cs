namespace jalmeDor.Emr.IWcf
{
    using System;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 数据共享取数 (中间层类 clsGeneralDiseaseRecordShareService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.DataEngine.Svc.dll", "jalmeDor.Emr.DataEngine.Svc.clsGeneralDiseaseRecordShareService")]
    public interface Inf_clsGeneralDiseaseRecordShareService
    {
        long m_lngGetFirstDiseaseInfoShareValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetFirstDiseaseInfo_CHNShareValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 数据共享取数 (中间层类 clsInPatientCaseHisoryDefaultService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.DataEngine.Svc.dll", "jalmeDor.Emr.DataEngine.Svc.clsInPatientCaseHisoryDefaultService")]
    public interface Inf_clsInPatientCaseHisoryDefaultService
    {
        long lngGetAllInPatientCaseHisoryDefault(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInPatientCaseHisoryDefaultValue[] p_objVOArr);
        long lngGetAllInPatientCaseHisoryEye(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref DataTable p_dtbResult);
        long lngGetLastInhosptalMainRecord(string p_strHjalririaID, string p_strRegisterID, ref clsInHjalririaMainRecord_Collection p_objMainRecord_Collenction);
        long m_lngGetBabyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Baby[] p_objBabyArr);
        long m_lngGetBabyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Baby p_objBaby);
        long m_lngGetChemotherapyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegiserID, ref clsInHjalririaMainRecord_Chemotherapy[] p_objChemotherapyArr);
        long m_lngGetChemotherapyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegiserID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Chemotherapy p_objChemotherapyArr);
        long m_lngGetDiagnosisInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Diagnosis[] p_objResultArr);
        long m_lngGetDiagnosisInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Diagnosis p_objResultArr);
        long m_lngGetInHjalririaMainTransDeptInstance(string p_strHjalririaID, string p_strRegisterID, ref clsInHjalririaMainTransDeptInstance p_objTrans);
        long m_lngGetLXRInfo(string p_strHjalririaID, string p_strRegisterID, ref DataTable p_dtbResult);
        long m_lngGetOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegiserID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Operation p_objOperationArr, string p_talrara);
        long m_lngGetOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Operation[] p_objOperationArr, string p_talrara);
    }

    /// <summary>
    /// 数据共享取数 (中间层类 clsInpatMedRecServ 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.DataEngine.Svc.dll", "jalmeDor.Emr.DataEngine.Svc.clsInpatMedRecServ")]
    public interface Inf_clsInpatMedRecServ
    {
        long m_lngGetAllFormID(string p_strHjalririaID, out clsInpatMedRec_Type[] p_tmpItemArr);
        long m_lngGetItemRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, string p_strRegisterID, DateTime p_dtmOpenDate, ref clsInpatMedRec_Item[] p_objItemContentArr);
        long m_lngGetOneItemValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, string p_strRegisterID, string p_strItemID, ref clsInpatMedRec_Item p_objContent);
        long m_lngGetPatientAllMainRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInpatMedRecContent[] p_objContentArr);
        long m_lngGetTypeName(string p_strHjalririaID, IPrincipal p_objPrincipal, ref clsInpatMedRec_Type p_objContent);
        long m_lngGetType_ItemRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, out clsInpatMedRec_Type_Item[] p_tmpItemArr);
    }

    /// <summary>
    /// 数据共享取数 (中间层类 clsOperationRecordDoctorShareService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.DataEngine.Svc.dll", "jalmeDor.Emr.DataEngine.Svc.clsOperationRecordDoctorShareService")]
    public interface Inf_clsOperationRecordDoctorShareService
    {
        long m_lngGetAllAfterOPRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetAllCheckRoomRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetAllConsultation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetAllDiseaseRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetAllSummaryBeforeOP(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestAfterOPRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestBeforeOperationDiscussRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestCaseDiscussRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestConveyRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestDeadCaseDiscussRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestDeadRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestDiseaseRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strCreateDate, out DataTable p_dtbResult);
        long m_lngGetLatestDiseaseSummaryRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestHandOverRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDate, out DataTable p_dtbResult);
        long m_lngGetLatestOperationInfo_GD(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDate, out DataTable p_dtbResult);
        long m_lngGetLatestSaveRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestSummaryBeforeOP(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestTakeOverRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetLatestTurnInRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetOperationInfo_GD(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetOutHjalririaShareValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
    }
}
