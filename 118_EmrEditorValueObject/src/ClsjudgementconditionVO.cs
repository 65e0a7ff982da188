using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// Judgement for one text block per hjalriria. The condition is an int code with no enum here,
    /// and the judge value is kept as a string.
    /// </summary>
    [Serializable()]
    public class clsJudgementConditionVO
    {
        /// <summary>
        /// 语句块ID
        /// </summary>
        public string m_strBlockID;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;

        /// <summary>
        /// 数值判断ID
        /// </summary>
        public string m_strNumberJudgementID;

        /// <summary>
        /// 判断条件
        /// </summary>
        public int m_intJudgeCondition;

        /// <summary>
        /// 判断值
        /// </summary>
        public string m_strJudgeValue;
        /// <summary>
        /// 判断子句
        /// </summary>
        public string m_strJudgement;


    }


}
