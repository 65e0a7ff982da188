/*
 * Declares add, modify and delete for records carried as clsDevice objects, the same type
 * Inf_clsEquipmentModifySvc uses; deletion takes only an id string.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsModelModifySvc")]
    public interface Inf_clsModelModifySvc
    {
        /// <summary>
        /// UC_监护仪添加按键的服务接口
        /// </summary>
        /// <param name="p_objEquipment">监护仪信息</param>
        /// <returns></returns>
        long m_lngModifyModel(clsDevice p_objEquipment,
                                        string p_strHjalririaId);
        long m_lngAddModel(clsDevice p_objEquipment,
                                 string p_strHjalririaId);

        /// <summary>
        /// Same shape as Inf_clsEquipmentModifySvc.m_lngDeleteEquiment: an id string, then the
        /// p_strHjalririaId string.
        /// </summary>
        long m_lngDeleteModel(string p_strID,
                                string p_strHjalririaId);
    }
}
