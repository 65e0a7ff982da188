using jalmeDor;
using System.Data.SqlClient;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;
using jalmeDor.Ipd.ValueObject;
using System.Security.Cryptography;

namespace Cp.Opr.Svc
{
    /// <summary>
    ///this class provides web service CRUD operation for 医嘱单生成.
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpOprDalvariaRequired_Svc")]
    public interface Inf_clsCpOprDalvariaRequired_Svc
    {
        /// <summary>
        /// 保存医学检查
        /// </summary>
        /// <param name="p_dtbResult">检查项目</param>
        /// <param name="m_objLabTestITem">服药记录</param>
        long m_lngSaveCheckReq(clsEXAM_MASTER_VO p_dtbResult, ArrayList m_objLabTestITem);

        /// <summary>
        /// This is the lab counterpart of m_lngSaveCheckReq. The ArrayList is untyped, so the
        /// compiler does not check the item type.
        /// </summary>
        long m_lngSaveLisReq(clsLabTestMaster_VO p_dtbResult, ArrayList m_objLabTestITem);

        /// <summary>
        /// The table name, field name and length are passed as plain strings and an int, and the
        /// new id comes back as a string in p_strRecordID. No hjalriria id is given.
        /// </summary>
        long m_mthGetFieldNo(int field_length, string field_name, string table_name, out string p_strRecordID);

        /// <summary>
        /// 新加检查检验医嘱项
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        long m_lngAddNewCheckLisOrder(ref clsDoctorOrder_VO p_objRecord);

        /// <summary>
        /// 为医嘱项添加配伍
        /// </summary>
        /// <param name="lstOrderVariaVO"></param>
        /// <returns></returns>
        long m_lngSaveOrderItemVaria(clsOrderItemVaria_VO[] lstOrderVariaVO, string p_strHjalririaId);

        /// <summary>
        /// 提交医嘱
        /// </summary>
        /// <param name="p_objRecord">医嘱</param>
        /// <returns></returns>
        long m_lngCommitDocOrder(ref clsDoctorOrder_VO p_objRecord);

        /// <summary>
        /// 撤销医嘱
        /// </summary>
        /// <param name="p_objRecord">医嘱</param>
        /// <returns></returns>
        long m_lngConcelDocOrder(clsDoctorOrder_VO p_objRecord);

        /// <summary>
        /// 删除医嘱
        /// </summary>
        /// <param name="p_objRecord">医嘱</param>
        /// <returns></returns>
        long m_lngDelDocterOrder(clsDoctorOrder_VO p_objRecord);
    }
}
