/*
 * Declares lookups for materials, Ana modes, monitor parameters and the material links of a mode
 * or a monitor parameter. The two link lookups return the links in two forms at once: an out array
 * of clsRelationAnaModeMaterialValue and a ref DataTable. The plain list lookups return their
 * arrays through out.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using System.Data;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsMaterialQuerySvc")]
    public interface Inf_clsMaterialQuerySvc
    {
        //获取 物料
        long m_mthGetMaterialService(out clsUnredeemableMaterialValue[] p_objResult,
                                            string p_strHjalririaId);

        /// <summary>
        /// 获麻醉模式关联的物料
        /// </summary>
        /// <param name="p_objAnaModeArr"></param>
        /// <param name="p_objRelation"></param>
        /// <returns></returns>
        long m_lngGetRelationModeMaterial(clsAnaModeValue p_objAnaModeArr,
                                          out clsRelationAnaModeMaterialValue[] p_objRelation,
                                          ref DataTable p_dtbValue,
                                          string p_strHospitlid_chr);

        /// <summary>
        /// Mirrors m_lngGetRelationModeMaterial with a clsEquipmentParameter in place of a
        /// clsAnaModeValue and returns the same relation type, so code that handles one result can
        /// handle the other. The ref DataTable must be assigned before the call.
        /// </summary>
        long m_lngGetMonitorParamMaterial(clsEquipmentParameter p_objParamAna,
                                          out clsRelationAnaModeMaterialValue[] p_objRelation,
                                          ref DataTable p_dtbValue,
                                          string p_strHospitlid_chr);
        /// <summary>
        /// 获取麻醉模式
        /// </summary>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        long m_mthGetAnaModeService(out clsAnaModeValue[] p_objResult, string p_strHjalririaId);

        /// <summary>
        /// 获取监护仪参数
        /// </summary>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        long m_lngGetMonitorParamService(out clsEquipmentParameter[] p_objResult,
                                         string p_strHospitlid_chr);
    }
}
