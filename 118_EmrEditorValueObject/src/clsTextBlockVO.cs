using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// Text block definition. m_intTextBlockType decides which fields apply: the min, max and
    /// range-check flag matter for type 2 (numeric), and m_strDefaultValue is read according to the
    /// type. Both bounds default to 0.
    /// </summary>
    [Serializable()]
    public class clsTextBlockVO
    {
        /// <summary>
        /// 关联数据元编码
        /// </summary>
        public string m_strDataElementCode;

        /// <summary>
        /// 语句块ID
        /// </summary>
        public string m_strBlockID;
        /// <summary>
        /// 语句块名称
        /// </summary>
        public string m_strBlockName;

        /// <summary>
        /// 最大值，文本语句块的类型为数值时需要
        /// </summary>
        public double m_dblMaxValue;
        /// <summary>
        /// 最小值，文本语句块的类型为数值时需要
        /// </summary>
        public double m_dblMinValue;
        /// <summary>
        /// 默认文本，不同的文本语句块类型，默认值不同
        /// </summary>
        public string m_strDefaultValue;

        /// <summary>
        /// 数值范围检查标记
        /// </summary>
        public bool m_blnIsCheckNumRange;
        /// <summary>
        /// 语句块类型，1枚举，2数值，3字符，文本等，4控件
        /// </summary>
        public int m_intTextBlockType;
        /// <summary>
        /// 删除标识符 1 删除；0 未删除
        /// </summary>
        public bool m_blnIsDeleteFlag;

        /// <summary>
        /// 对应体征ID：对应绑定数据字段，
        /// </summary>
        public string m_strPatient_VO_Member;
        /// <summary>
        /// 病历元素分组展现模式 0普通方式 1 逐个展现
        /// </summary>
        public int m_intCaseElementDspMode;
        /// <summary>
        /// 电子病历签名类型 1病人签名 2 其他人员签名 3 医师签名 4 药师签名 5 护士签名 6 技师签名 10记录人员 11 科室主任
        /// </summary>
        public int m_intEmrSignType;
        /// <summary>
        /// 数据SqlContext
        /// </summary>
        public string m_strSqlContext;
        /// <summary>
        /// 数据SqlParams
        /// </summary>
        public string m_strSqlParams;
        /// <summary>
        /// 被引用修改数据元
        /// </summary>
        public string m_strModifyBlocks;

        /// <summary>
        /// Stored as a string, not as a bool like the delete and range-check flags.
        /// </summary>
        public string m_strIsSelectBlock;
    }
}
