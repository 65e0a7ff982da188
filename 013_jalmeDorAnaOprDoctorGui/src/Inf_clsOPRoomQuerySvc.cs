/*
 * Declares the operating room queries: the current state of one room by its ID, the current state
 * as an array from an overload that takes no room ID, and equipment parameters for a room object.
 * Every method returns a long status and hands its results back through out parameters.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui 
{
    /// <summary>
    /// Both m_lngGetOperationRoomState overloads share one name, so the compiler picks one by
    /// whether a room ID string comes first and whether the out parameter is a single object or an
    /// array.
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsOPRoomQuerySvc")]
    public interface Inf_clsOPRoomQuerySvc
    {
        /// <summary>
        /// 获取手术间的当前状态对象
        /// </summary>
        /// <param name="p_strRoomID">手术间ID</param>
        /// <param name="p_objState">返回的值对象</param>
        /// <returns></returns>
        long m_lngGetOperationRoomState(string p_strRoomID, out clsAna_OpRoom_CurrentStateValue p_objState, string p_strHjalririaId);
        /// <summary>
        /// 获取手术间的当前状态对象
        /// </summary>
        /// <param name="p_objStates">返回的值对象集</param>
        /// <returns></returns>
        long m_lngGetOperationRoomState(out clsAna_OpRoom_CurrentStateValue[] p_objStates, string p_strHjalririaId);
        /// <summary>
        /// 获取仪器参数
        /// </summary>
        /// <param name="p_objEmpArr">仪器参数集返回对象</param>
        /// <param name="p_objAnaOperationRoom">麻醉手术间对象</param>
        /// <returns></returns>
        long m_lngGetEquipmentParameters(out clsEquipmentParameter[] p_objEmpArr, clsOperationRoom p_objAnaOperationRoom, string p_strHjalririaId);
    }
}
