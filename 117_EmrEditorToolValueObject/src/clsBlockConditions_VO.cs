/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示诊断的规则分组对象VO类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 获取诊断标准组中病历关联值对象
    /// </summary>
    [Serializable]
    public class clsBlockConditions_VO
    {
        /// <summary>
        /// 此Condition的ID
        /// </summary>
        public string m_strConditionId;
        /// <summary>
        /// 对应的分组ID
        /// </summary>
        public string m_strContrGroupId;   //对应的分组ID
        /// <summary>
        /// 对应的bolckID
        /// </summary>
        public string m_strConstraintedBlockId;    //对应的bolckID
        /// <summary>
        /// 规则相关block的ID
        /// </summary>
        public string m_strBlockId;         //规则相关block的ID
        /// <summary>
        /// 规则相关block的名称
        /// </summary>
        public string m_strBlockName;       //规则相关block的名称
        /// <summary>
        /// Block文本类型。
        /// </summary>
        public int m_intTextBlockType;      //Block文本类型。
        /// <summary>
        /// block按钮的ID
        /// </summary>
        public string m_strBlockValue;     //block按钮的ID
        /// <summary>
        /// 比较方法：0-不等于；1-大于；2-小于；3-等于；4-大于等于；5-小于等于；6-存在；7-To;
        /// </summary>
        public int m_intCompmth;
        /// <summary>
        /// 界限值1
        /// </summary>
        public double m_dblValueA;
        /// <summary>
        /// 界限值2
        /// </summary>
        public double m_dblValueB;
        /// <summary>
        /// 约束行为：0-任一不符合；1-任一符合；2-全部不符合；3-全部符合
        /// </summary>
        public int m_intConstraintBehavior;
        /// <summary>
        /// 条件类型:0-和值条件；1-比值条件
        /// </summary>
        public int m_intConditionType;      
    }
}
