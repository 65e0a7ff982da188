using System;
using System.Data;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 本中间层各类共用的取值
    /// </summary>
    internal static class clsIpdDoctorQuery
    {
        /// <summary>
        /// 数值列取 int, 空值为 0
        /// </summary>
        internal static int s_intGet(object p_objValue)
        {
            return (p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim() == "") ? 0 : Convert.ToInt32(p_objValue);
        }
    }
}
