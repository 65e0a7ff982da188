/*
 * Describes one time limit through plain serializable fields: a start table and field, a
 * whole-number limit value, and its unit by both name and code.
 */
using System;

namespace Emr.EditorValueObject
{
    [Serializable()]
    public class clsTimeLimitVO
    {
        //时限ID
        public string m_strTimeLimitID;
        //时限名称
        public string m_strTimeLimitName;
        //起始表名
        public string m_strStartTableName;
        //起始字段
        public string m_strStartFieldName;
        //时限数值
        public long m_lngLimitValue;
        //单位
        public string m_strUnit;
        //单位编码
        public string m_strUnitCode;
    }
}
