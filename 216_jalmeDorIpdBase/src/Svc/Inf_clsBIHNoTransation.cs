using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院公共查询(无事务)中间件接口
    /// </summary>
    [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation")]
    public interface Inf_clsBIHNoTransation
    {
        /// <summary>
        /// 取词典
        /// </summary>
        long m_lngGetDictSet(IPrincipal p_objPrincipal, string p_strDictKindID, out clsAIDDICT_VO[] p_objDictArr, string p_strHjalririaID);

        /// <summary>
        /// 取员工可访问的科室
        /// </summary>
        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr, string p_strHjalririaID);
        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取员工可访问的护理单元
        /// </summary>
        long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr, string p_strHjalririaID);
        long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetAccessDeptByDictionary(IPrincipal p_objPrincipal, string p_strEmpID, out Dictionary<string, clsDeptCanAccessVO> p_dtnDeptCanAccess, int p_intFlags, string p_strHjalririaID);

        /// <summary>
        /// 取所有病区
        /// </summary>
        long m_lngGetAllArea(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取所有护理单元
        /// </summary>
        long m_lngGetAllNurseUnit(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        long m_lngFindAreaByEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbArea, string p_strHjalririaID);

        /// <summary>
        /// 取系统参数设置
        /// </summary>
        long m_lngGetSystemSetting(IPrincipal p_objPrincipal, List<string> p_glsSettingID, out Dictionary<string, int> p_gDicResult, string p_strHjalririaID);

        long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID);

        /// <summary>
        /// 检查病人床位状态
        /// </summary>
        bool m_blnCheckPatientBedStatus(IPrincipal p_objPrincipal, string p_strRegId, string p_strHjalririaID);

        long m_lngGetGridViewSeting(IPrincipal p_objPrincipal, string p_strGridViewID, out DataTable p_dtbReulst, string p_strHjalririaID);

        /// <summary>
        /// 取窗体控件必填项设置
        /// </summary>
        long m_lngGetFormControlsMustFill(IPrincipal p_objPrincipal, string p_strFormId, out Dictionary<string, clsControlsInfoMustfill> p_dnyControlsInfo, string p_strHjalririaID);
        long m_lngGetFormCotrolsMustFill(IPrincipal p_objPrincipal, out Dictionary<string, string> p_dtnFormInfo, out List<clsControlsInfoMustfill> p_lstControlInfo, string p_strHjalririaID);
        long m_lngGetFormCotrolsMustFill(IPrincipal p_objPrincipal, string p_strFormId, out List<clsControlsInfoMustfill> p_lstControlInfo, string p_strHjalririaID);
    }
}
