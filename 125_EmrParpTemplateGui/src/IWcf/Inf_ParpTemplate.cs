namespace Emr.ParpTemplate.Svc
{
    using System.Security.Principal;
    using global::Emr.ParpTemplateVO;
    using jalmeDor.Base.ObjectGenerator;

    // 段落模板、页模板的中间层接口 (Emr.ParpTemplate.Svc.dll)：没有部件持有这些中间层类，这里只写 125 所调用的成员。

    /// <summary>段落模板、页模板的读取</summary>
    [ComImport("Emr.ParpTemplate.Svc.dll", "Emr.ParpTemplate.Svc.clsParagraphTemplateSvc")]
    public interface Inf_clsParagraphTemplateSvc
    {
        long m_lngGetParagraphTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsParagraphTemplateVO[] p_objTemplateArr);
        long m_lngGetParagraphTemplateDeptAndCus(string p_strHjalririaID, string p_strEmpID, IPrincipal p_objPrincipal, out clsParagraphTemplateVO[] p_objTemplateArr);
        long m_lngSameRouteTemplate(string p_strDeptId, string p_strParaId, string p_strHjalririaID, out clsParagraphTemplateVO[] p_objTemplateArr);
        long m_lngGetPagehTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsPageTemplateVo[] p_objTemplateArr);
        long m_lngGetAllPageTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsPageTemplateVo[] p_objTemplateArr);
    }

    /// <summary>段落模板、页模板的保存</summary>
    [ComImport("Emr.ParpTemplate.Svc.dll", "Emr.ParpTemplate.Svc.clsParagraphTemplateSvc_Modify")]
    public interface Inf_clsParagraphTemplateSvc_Modify
    {
        long m_lngAddParagraphTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, clsParagraphTemplateVO p_objTemplate, out string p_strTemplateID);
        long m_lngUpdateParagraphTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, clsParagraphTemplateVO p_objTemplate);
        long m_lngUpdatePageTemplate(IPrincipal p_objPrincipal, clsPageTemplateVo p_objTemplate, string p_strHjalririaID);
        long m_lngUpdatePageTemplateDetails(IPrincipal p_objPrincipal, clsPageTemplateVo p_objTemplate, string p_strHjalririaID);
    }
}

namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// 医院/科室管理 (中间层类 clsHjalririaManagerSvc)：只写 125 所调用的成员。
    /// internal: Emr.Control (107) declares a public interface of the same name.
    /// </summary>
    [ComImport("Emr.PatientManage.Svc.dll", "jalmeDor.Emr.PatientManage.Svc.clsHjalririaManagerSvc")]
    internal interface Inf_clsHjalririaManagerSvc
    {
        long m_lngGetDeptByEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbDept);
    }
}
