using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 检验结果值模板查询
    /// </summary>
    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsValueTemplateQuery_Serv")]
    public interface Inf_clsValueTemplateQuery_Serv
    {
        long m_lngGetAllTemplateInfoByCheckItemID(IPrincipal p_objPrincipal, string p_strCHECK_CATEGORY_ID, string p_strSampleType, string p_strCheckItemID, string p_strHjalririaID, out clsLisTemplateItem_VO p_objTemplate, out clsLisTemplateDetail_VO[] p_objTemplateDetailArr);
    }
}
