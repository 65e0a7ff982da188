/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历事件信息VO类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable event log entry. The static readonly codes 1 to 7 give names to operation
    /// types. Nothing here forces m_intOperationType to one of them, and a new instance starts at
    /// 0, which matches none.
    /// </summary>
    [Serializable]
    public class clsEventInfoVO
    {
        /// <summary>
        /// These are static readonly rather than const, so each value is read at run time from this
        /// class instead of being copied into calling assemblies at compile time.
        /// </summary>
        public static readonly int s_intREAD = 1;
        public static readonly int s_intCREAT = 2;
        public static readonly int s_intMODIFY = 3;
        public static readonly int s_intEXAMINE = 4;
        public static readonly int s_intPRINT = 5;

        /// <summary>
        /// s_intPIGEONHOLE (6) and s_intVOID (7) continue the run after s_intPRINT (5), with no
        /// gaps and no repeats.
        /// </summary>
        public static readonly int s_intPIGEONHOLE = 6; 
        
        public static readonly int s_intVOID = 7; 
        /// <summary>
        /// 记录主键
        /// </summary>
        public string m_strEventId;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_dtmEventTime;
        /// <summary>
        /// 操作者
        /// </summary>
        public string m_strEventCreator;
        /// <summary>
        /// 操作类型
        /// </summary>
        public int m_intOperationType;
        /// <summary>
        /// 病历流水ID
        /// </summary>
        public string m_strCaseSeqId;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemarks;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId;
    }
}
