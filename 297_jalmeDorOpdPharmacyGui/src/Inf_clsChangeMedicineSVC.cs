/*
 * Declares the contract for confirming a medicine change. One call passes the change-info table,
 * two ArrayLists of added and updated medicines, the employee-number flag and both hjalriria
 * identifiers, and gets back a long operation code.
 */
using System.Collections;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// The attribute pairs this interface with an assembly file name and a fully qualified class
    /// name in that assembly.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Med.Pharmacy.Svc.dll", "jalmeDor.Med.Pharmacy.Svc.clsChangeMedicineSVC")]
    public interface Inf_clsChangeMedicineSVC
    {
        /// <summary>
        /// 确认变药
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_dtbInfo">变药信息</param>
        /// <param name="p_alAddMedicineArr">新增药品集合</param>
        /// <param name="p_alUpdateMedicineArr">修改药品集合</param>
        /// <param name="m_blnByEmpNo">是否按工号</param>
        /// <param name="p_enmHjalriria">医院编号枚举</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_blnConfirmChangeMedicine(IPrincipal p_objPrincipal, DataTable p_dtbInfo, ArrayList p_alAddMedicineArr, ArrayList p_alUpdateMedicineArr, bool m_blnByEmpNo, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
    }
}
