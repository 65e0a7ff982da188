using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// 检查申请查询服务接口 (Mt.Ris.Svc.dll): 申请单/报告查询, 以及按语句查询、执行
    /// </summary>
    [ComImportAttribute("Mt.Ris.Svc.dll", "jalmeDor.Mt.Ris.Svc.clsApplyQuerySvc")]
    public interface Inf_clsApplyQuerySvc
    {
        long SqlSelect(string p_strSQL, out DataTable p_dtResult);
        long SqlExecute(string p_strSQL);
        long m_mthSqlSelectDataTable(string p_strSQL, ref DataTable p_dtResult);
        long m_mthGetReportValue(string p_strApplyID, string p_strTypeID, out DataTable p_dtResult);
        long m_lngGetCreateDateByPatientID(string p_strPatientID, string p_strQueryDate, string p_strFormName, out string[] p_strCreateDateArr, out string[] p_strRecordIDArr);
        long m_lngGetApplyDateByPatientID(string p_strPatientID, string p_strQueryDate, string p_strTypeID, out string[] p_strApplyDateArr, out string[] p_strApplyIDArr);
        long m_lngGetPYApplyDateByPatientID_talrara(string p_strPatientID, out string[] p_strApplyDateArr, out string[] p_strApplyIDArr);
        long m_lngGetGTPacsReport_talrara(string p_strCardID, out DataTable p_dtResult);
    }

    /// <summary>
    /// 检查申请服务接口 (Mt.Ris.Svc.dll): GTPacs 申请单的查询、修改、生成
    /// </summary>
    [ComImportAttribute("Mt.Ris.Svc.dll", "jalmeDor.Mt.Ris.Svc.clsApplySvc")]
    public interface Inf_clsApplySvc
    {
        long m_lngGetGTPacsApply_talrara(string p_strCardID, out DataTable p_dtResult);
        long m_lngUpdateGTPacsApply_talrara(clsGTPacsApply_VO p_objGTPacsApply_VO);
        long m_lngCreateGTPacsApply_talrara(List<Dictionary<string, string>> p_lstGTPacsApply);
    }

    /// <summary>
    /// 检查报告服务接口 (Mt.Ris.Svc.dll): 检查报告内容与图像
    /// </summary>
    [ComImportAttribute("Mt.Ris.Svc.dll", "jalmeDor.Mt.Ris.Svc.clsCheckResultServ")]
    public interface Inf_clsCheckResultServ
    {
        long m_lngGetCheckContent(string p_strRegisterID, string p_strInPatientID, string p_strHjalririaID, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr);
        long m_lngGetCheckContent(string p_strRegisterID, string p_strInPatientID, enmHjalriria p_enmHjalriria, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr);
        long m_lngGetCheckImg(string p_strImgID, out byte[] p_bytImg);
    }

    /// <summary>
    /// 病理报告服务接口 (Mt.Ris.Svc.dll): 从病理系统导出的 XML 读取报告
    /// </summary>
    [ComImportAttribute("Mt.Ris.Svc.dll", "jalmeDor.Mt.Ris.Svc.clsCheckResultServForAccess")]
    public interface Inf_clsCheckResultServForAccess
    {
        long m_lngGetCheckContentFromAccessXML(string p_strRegisterID, out clsEMR_CheckInterfaceVO[] p_objPathologyContentArr);
    }
}
