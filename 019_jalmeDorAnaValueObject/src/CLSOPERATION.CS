using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：手术信息实体类
    /// </summary>	
    [Serializable]
    public class clsOperation : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 手术ID
        /// </summary>
        public int m_intAnasthesiaID;
        /// <summary>
        /// 手术状态
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 请求状态
        /// </summary>
        public int m_intRequisitionStatus;

        /// <summary>
        /// 记录单状态
        /// </summary>
        public int m_intRecordStatus;

        /// <summary>
        /// 计划书状态
        /// </summary>
        public int m_intPlanStatus;

        /// <summary>
        /// 谈话记录状态
        /// </summary>
        public int m_intICFStatus;

        /// <summary>
        /// 术后镇痛方案状态
        /// </summary>
        public int m_intPainControlStatus;

        /// <summary>
        /// 麻醉记录ID
        /// </summary>
        public int m_intRecordID;

        /// <summary>
        /// 请求的FormCheckInOut添加的麻醉请求的信息类（映射历史手术（QD0006）中的病人实体和手术请求实体）
        /// </summary>
        public clsOperationRequisition m_objRequisition = new clsOperationRequisition();

        /// <summary>
        /// 手术房间
        /// </summary>
        public clsOperationRoom m_objRoom = new clsOperationRoom();

        /// <summary>
        /// 病人信息
        /// </summary>
        public jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO m_objPatient = new jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO();


    }
}
