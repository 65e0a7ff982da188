#region Using Directives

using jalmeDor.Base.Global.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pe.ValueObject;

#endregion

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// infLIS_OPRinterface_Serv 的摘要说明
    /// </summary>
    public interface infLIS_OPRInterface_Serv
    {
        /// <summary>
        /// 创建检验申请单
        /// </summary>
        /// <param name="p_objAppMainInfo">患者信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objAppItemArr">医嘱信息 会返回医嘱单ID</param>
        /// <param name="p_enumHjalriria">医院</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, string p_strHjalririaID, ref clsLIsInfApplyItem_VO[] p_objAppItemArr, enmHjalriria p_enumHjalriria, out string p_strErrorMsg);

        /// <summary>
        /// 判断申请单是否可作废
        /// </summary>
        /// <param name="p_blnCanInvalid">true 可以作废 false 不能作废</param>
        /// <param name="p_objApplVO">医嘱处方</param>
        /// <param name="p_strHjalririaID">医院</param>
        /// <returns></returns>
        bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg);

        /// <summary>
        /// 根据医嘱处方号及项目删除申请单
        /// </summary>
        /// <param name="p_objApplVO">医嘱处方号</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID, out string p_strErrorMsg);

        /// <summary>
        /// 判断医嘱执行单对应的申请单是否可作废
        /// </summary>
        /// <param name="p_blnCanInvalid">true 可以作废 false 不能作废</param>
        /// <param name="p_objApplOrderVO">医嘱执行单号，也可为医嘱处方号(当医嘱执行单号为空时)</param>
        /// <param name="p_strHjalririaID">医院</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg);

        /// <summary>
        /// 根据医嘱执行单作废医嘱
        /// </summary>
        /// <param name="p_objApplOrderVO">医嘱执行单VO</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, string p_strHjalririaID, out string p_strErrorMsg);

        /// <summary>
        /// 撤销作废医嘱
        /// </summary>
        /// <param name="p_strOperatorID">操作人ID</param>
        /// <param name="p_strOleOrderID">原医嘱ID</param>
        /// <param name="p_strNewOrderID">撤销作废的医嘱ID</param>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_objAppOrderdicVOArr">建议重新申请的检验医嘱</param>
        /// <returns>返回创费单链接医嘱值</returns>
        bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg);

        /// <summary>
        /// 根据医嘱处方更新检验申请的收费状态
        /// </summary>
        /// <param name="p_objChargeStatusVO">医嘱处方号+收费状态</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO, LisPatientType p_objPatientType, out string p_strErrorMsg);

        /// <summary>
        ///更新检验申请数组中的每条收费数据的状态
        /// </summary>
        /// <param name="p_objChargeStatusArr">医嘱ID，和收费状态vo</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr, LisPatientType p_objPatientType, out string p_strErrorMsg);

        /// <summary>
        /// 获取检验结果
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strInPatientNO">住院号码</param>
        /// <param name="p_strInHjalririaDate">入科时间</param>
        /// <param name="p_strOutHjalririaDate">出科时间</param>
        /// <param name="p_objResultArr">结果记录</param>
        /// <returns>是否成功</returns>
        bool m_blnGetPatientReport(string p_strHjalririaID, string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate, out clsLISPatientCheckResultInfoVO[] p_objResultArr);

        /// <summary>
        /// 获取PE项目的检验结果
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strRegNo">体检号</param>
        /// <param name="p_strApplyID">申请ID</param>
        /// <param name="p_ResultArr">结果记录</param>
        /// <returns>是否成功</returns>
        bool m_blnGetPEReportData(string p_strHjalririaID, string p_strRegNo, string p_strApplyID, out clsPEItemResult_VO[] p_ResultArr);
        /// <summary>
        /// 判断HIS Order 是否全部发到LIS，根据检验对应关系
        /// </summary>
        /// <param name="p_ArrInfChargeStatus"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        bool m_blnIsAllSendLisOrder(clsInfChargeStatus_VO[] p_ArrInfChargeStatus, enmHjalriria p_enumHjalriria, out clsInfChargeStatus_VO[] p_OrderID, LisPatientType p_objPatientType, out string p_strErrorMsg, string p_strListOrderName);

        /// <summary>
        /// 根据申请单编号，取LIS中的多个子项目检验申请编号，主用于OGTT1试验
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_strLisApplIDArr"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <returns></returns>
        long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria);
        
    }
}
