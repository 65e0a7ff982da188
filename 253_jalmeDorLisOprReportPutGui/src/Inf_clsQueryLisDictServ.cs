using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 检验字典查询(标本类型、检验类别、申请单元)
    /// </summary>
    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsQueryLisDictServ")]
    public interface Inf_clsQueryLisDictServ
    {
        long m_lngGetAllEnableCheckCategory(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetAllEnableLisApp(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtAppUnit);
        long m_lngGetAllEnableSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbAllSampleType);
    }
}
