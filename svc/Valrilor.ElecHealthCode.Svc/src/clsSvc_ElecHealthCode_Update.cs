using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.ElecHealthCode.Svc
{
    /// <summary>
    /// 电子健康卡：自助码与病人绑定(t_opr_elechealthcode_bind)、系统配置(t_sys_config)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_ElecHealthCode_Update : clsSvc_ElecHealthCodeBase
    {
        public clsSvc_ElecHealthCode_Update()
            : base()
        {
            this.strObjectName = "clsSvc_ElecHealthCode_Update";
        }

        /// <summary>
        /// 绑定自助码与病人信息（同一病人重复绑定时覆盖）
        /// </summary>
        [AutoComplete]
        public long BindPatientQRCode(string patientID, string erhcCardno, string empi, string qrcode, string hjalririaID)
        {
            long lngRes = m_lngExecute(@"delete from t_opr_elechealthcode_bind
                                          where patientid_chr = ? and hjalririaid_chr = ?", patientID, hjalririaID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            return m_lngExecute(@"insert into t_opr_elechealthcode_bind
                                    (patientid_chr, erhccardno_vchr, empi_vchr, qrcode_vchr, hjalririaid_chr, binddate_dat)
                                  values (?, ?, ?, ?, ?, ?)", patientID, erhcCardno, empi, qrcode, hjalririaID, DateTime.Now);
        }

        /// <summary>
        /// 根据电子健康卡号查询绑定的病人（patientid_chr, patientcardid_chr）
        /// </summary>
        [AutoComplete]
        public long GetPatientInfo(string erhcCardNo, string hjalririaID, out DataTable data)
        {
            return m_lngQuery(@"select b.patientid_chr, c.patientcardid_chr, b.erhccardno_vchr, b.empi_vchr, b.qrcode_vchr
                                  from t_opr_elechealthcode_bind b
                                  left join t_bse_patientcard c
                                    on c.patientid_chr = b.patientid_chr
                                   and c.hjalririaid_chr = b.hjalririaid_chr
                                   and c.status_int = 1
                                 where b.erhccardno_vchr = ?
                                   and b.hjalririaid_chr = ?", out data, erhcCardNo, hjalririaID);
        }

        /// <summary>
        /// 保存一组系统配置：dtConfig 列 code、value
        /// </summary>
        [AutoComplete]
        public long SaveSysConfigData(string strType, string hjalririaID, DataTable dtConfig)
        {
            long lngRes = 1;
            if (dtConfig == null)
            {
                return -1;
            }
            foreach (DataRow dr in dtConfig.Rows)
            {
                string strCode = dr["code"].ToString();
                lngRes = m_lngExecute(@"delete from t_sys_config
                                         where type_vchr = ? and code_vchr = ? and hjalririaid_chr = ?", strType, strCode, hjalririaID);
                if (lngRes < 0)
                {
                    return lngRes;
                }
                lngRes = m_lngExecute(@"insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int)
                                        values (?, ?, ?, ?, 1)", strType, strCode, hjalririaID, dr["value"].ToString());
                if (lngRes < 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询一组系统配置（code_vchr, value_vchr）
        /// </summary>
        [AutoComplete]
        public long QuerySysConfig(string strType, string hjalririaID, out DataTable dtData)
        {
            return m_lngQuery(@"select code_vchr, value_vchr
                                  from t_sys_config
                                 where type_vchr = ?
                                   and status_int = 1
                                   and hjalririaid_chr = ?", out dtData, strType, hjalririaID);
        }
    }
}
