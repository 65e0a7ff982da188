/*
 * Carries an array of clsIcuACAD_PostPartumseeRecord_VO records; the array starts null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 重症联动产后访视记录单 数据类
    /// </summary>
    [Serializable]
    public class clsICUACAD_POSTPARTUMSEERECORDContentDataInfo : clsTransDataInfo
    {
        public clsIcuACAD_PostPartumseeRecord_VO[] m_objRecordArr;

    }
}
