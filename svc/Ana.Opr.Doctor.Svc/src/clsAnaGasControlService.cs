using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 控制呼吸(Inf_clsAnaGasControlService): 按年龄段的呼吸频率 t_ana_gascontrol
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaGasControlService : clsMiddleTierBase
    {
        /// <summary>
        /// 取病人年龄所在年龄段的呼吸频率: 无对应年龄段时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetGasInfoByPatient(int p_intPatientAge, out clsAnaGasValue p_objAnaGasValue, string p_strHjalririaId)
        {
            p_objAnaGasValue = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select typeid_chr, typedesc_vchr, age_low_int, age_high_int, times_int
  from t_ana_gascontrol
 where hjalririaid_chr = ? and age_low_int <= ? and age_high_int >= ?", out dtbValue, p_strHjalririaId, p_intPatientAge, p_intPatientAge);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                DataRow dr = dtbValue.Rows[0];
                p_objAnaGasValue = new clsAnaGasValue();
                p_objAnaGasValue.m_strTypeID = dr["typeid_chr"].ToString();
                p_objAnaGasValue.m_strTypeDesc = dr["typedesc_vchr"].ToString();
                p_objAnaGasValue.m_intAge_Low = Convert.ToInt32(dr["age_low_int"]);
                p_objAnaGasValue.m_intAge_High = Convert.ToInt32(dr["age_high_int"]);
                p_objAnaGasValue.m_intTimes = Convert.ToInt32(dr["times_int"]);
            }
            return lngRes;
        }
    }
}
