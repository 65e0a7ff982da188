using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 检验申请与仪器标本关联(绑定、解除、删除申请)
    /// </summary>
    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsLIS_Svc")]
    public interface Inf_clsLIS_Svc
    {
        long m_lngAddAppDevRelationInfo(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO p_objAppDevRelation, out int p_intBindStatus, out long p_lngImportSeq);
        long m_lngDeleteApp(string p_strAppID, string p_strOpID, string p_strHjalririaID);
        long m_lngDeleteDeviceRelation(string p_strApplicationID, string p_strDeviceID, string p_strDevSampleID, string p_strCheckDate, string p_strHjalririaID);
        long m_lngUpdateAppDevRelationInfo(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr);
        long m_lngUpdateAppDevRelationInfo(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO p_objDevRelation_Old, clsLISAppDeviceRelation_VO p_objDevRelation_New, out int p_intBindStatus, out long p_lngImportSeq);
    }
}
