using System.Collections;
using System.Data;
using jalmeDor;
using System.Data.SqlClient;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Cryptography;
namespace Cp.Opr.Svc
{
    /// <summary>
    ///this class provides web service CRUD operation for 医嘱单生成.
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpOprDalvariaSupported_Svc")]
    public interface Inf_clsCpOprDalvariaSupported_Svc
    {
        /// <summary>
        /// 查询所有有病人的病区
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        long m_lngGetAllArea_Dalvaria(out DataTable dtResult, string p_strHjalririaId);

        /// <summary>
        ///获取病人床位维护信息
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngGetBedInfoByArearID_Dalvaria(string p_strAreaID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaId);

        /// <summary>
        /// 根据cp_id, now_node 获取用药医嘱
        /// </summary>
        /// <param name="strCpId"></param>
        /// <param name="intNowNode"></param>
        /// <returns></returns>
        long m_lngGetOrderByCpNowNode(string strCpId, int intNowNode, out DataTable dtOrder, int intFlag, string p_strHjalririaId);

        /// <summary>
        /// Unlike most members here, this answers directly as a bool rather than a long status code
        /// plus an out value, so the return cannot also carry a failure code.
        /// </summary>
        bool m_blnGetIsSupply(string strOrderDicId, string p_strHjalririaId);

        /// <summary>
        /// 判断该节点是否生成医嘱
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCpId"></param>
        /// <param name="intNode"></param>
        /// <returns></returns>
        bool m_blnNoGenerateOrderNode(string p_strRegisterId, string p_strCpId, int intNode, string p_strHjalririaId);

        /// <summary>
        /// The result comes back as a string in strMax, not a number, and the lookup is keyed by
        /// patient and visit number within one hjalriria.
        /// </summary>
        long m_lngGetMax(string strPat, int intVist, out string strMax, string p_strHjalririaId);

        /// <summary>
        /// One employee id yields three strings together: department id, employee name and
        /// department name. All three are scoped by the hjalriria id.
        /// </summary>
        long m_lngGetEmpVSDept(string p_strEmpId, out string strDeptId, out string strEmpName, out string strDeptName,
            string p_strHjalririaId);


        /// <summary>
        /// 根据RegisterId取出病人扩展ID和就诊次数
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="strExPatientId"></param>
        /// <param name="intVisit"></param>
        /// <returns></returns>
        long m_lngGetExtendId(string p_strRegisterId, out string strExPatientId, out int intVisit, string p_strHjalririaId);

        /// <summary>
        /// 取出病人的性别年龄等信息
        /// </summary>
        /// <param name="strExPatientId"></param>
        /// <param name="dtPatientInfo"></param>
        /// <returns></returns>
        long m_lngGetPatientInfo(string strExPatientId, out DataTable dtPatientInfo, out string strBCJLZD, string p_strHjalririaId);

        /// <summary>
        /// This takes a complete SQL text and no hjalriria id, so the statement itself decides which
        /// rows and hjalririas it touches.
        /// </summary>
        long m_lngGetData(string p_strSQL, out DataTable p_dtbResult);

        /// <summary>
        /// 查询医嘱项内容
        /// </summary>
        /// <param name="p_strFindCode"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetOrderContent(string p_strFindCode, out DataTable p_dtbResult, string p_strHjalririaId);

        /// <summary>
        /// 取执行频度
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetPerformFreq(out DataTable p_dtbResult);

        /// <summary>
        /// 取时间单位
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetTimeUnit(out DataTable p_dtbResult);

        /// <summary>
        /// 取医嘱类型
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetTypeName(out DataTable p_dtbResult);

        /// <summary>
        /// 生成节点医嘱
        /// </summary>
        /// <param name="lstOrderVo"></param>
        /// <returns></returns>
        long m_lngGenerateNodeOrder(string strExPatientId, int intVisit, int intOrderNo, string strDeptId, string strEmpName,
            ArrayList lstOrderVo);

        /// <summary>
        /// 生成节点医嘱减少
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <returns></returns>
        long m_lngUpdateOrderGenerate(string p_strRegisterId, string p_strCpId, int p_intNowNode, string p_strHjalririaId);

        /// <summary>
        /// This is keyed by register id, pathway id and node. m_lngGenerateNodeOrder instead needs
        /// the extended patient id and visit that m_lngGetExtendId returns, plus the department and
        /// employee name that m_lngGetEmpVSDept returns.
        /// </summary>
        long m_lngGenerateOrderEntry(string strRegisterId, string strCpId, int intNode, ArrayList lstOrderVo, string p_strHjalririaId);

        /// <summary>
        /// This overload takes no arguments and returns typed clsOrderStatus_VO items. The overload
        /// below is scoped by register and hjalriria id and returns a DataTable.
        /// </summary>
        long m_lngGetOrderStatus(out clsOrderStatus_VO[] p_objResultArr);

        /// <summary>
        /// Like the frequency, time unit and type lookups, this takes no hjalriria id.
        /// </summary>
        long m_lngGetClinicClass(out DataTable p_dtbResult);

        /// <summary>
        /// 获取病人医嘱
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        long m_lngGetPatientOrder(string strStart, string strEnd, string strPatientId, int intVisit, out DataTable dtResult);

        /// <summary>
        /// 由医嘱序号获取医嘱
        /// </summary>
        /// <param name="p_objDoctorOrder_VO"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        long m_lngGetPatientOrderByID(clsDoctorOrder_VO p_objDoctorOrder_VO, out clsDoctorOrder_VO[] p_objResult, bool p_blnCommitAll);

        /// <summary>
        /// 是否有电子签名权限
        /// </summary>
        /// <param name="p_strSerialNumber"></param>
        /// <param name="p_blnHasRight"></param>
        /// <returns></returns>
        long m_lngCheckKeyHasPrescriptionRight(string p_strSerialNumber,  out bool p_blnHasRight, string p_strHjalririaId);

        /// <summary>
        /// 由医嘱序号获取配伍医嘱的状态
        /// </summary>
        /// <param name="p_objOrder"></param>
        /// <param name="p_strOrderStatus"></param>
        /// <returns></returns>
        long m_lngGetNurseOrderStatusByRelatedOrderNO(clsDoctorOrder_VO p_objOrder, out string p_strOrderStatus);

        /// <summary>
        /// 停止医嘱
        /// </summary>
        /// <param name="p_intOrderType">只能为0或者1</param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        long m_lngStopDocOrder(int p_intOrderType, ref clsDoctorOrder_VO p_objRecord);

        /// <summary>
        /// 根据配伍医嘱得到状态
        /// </summary>
        /// <param name="p_objOrder"></param>
        /// <param name="p_intDocOrNurse"></param>
        /// <param name="p_strOrderStatus"></param>
        /// <returns></returns>
        long m_lngGetOrderStatusByRelatedOrderNO(clsDoctorOrder_VO p_objOrder, int p_intDocOrNurse, out string p_strOrderStatus);

        /// <summary>
        /// 如果存在将要停止的医嘱和停止医嘱，则返回将要停止的医嘱
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strVisitID"></param>
        /// <param name="p_strOrderNO"></param>
        /// <param name="p_objOrder"></param>
        /// <returns></returns>
        long m_lngGetStopDoctorOrderForDigitalSign( string p_strPatientID, string p_strVisitID, string p_strOrderNO, out clsDoctorOrder_VO[] p_objOrder);


        /// <summary>
        /// 得到医嘱的状态
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtOrder"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <returns></returns>
        long m_lngGetOrderStatus(string p_strRegisterID, out DataTable p_dtOrder, string p_strHjalririaId);
        
    }
}
