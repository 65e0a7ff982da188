using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using Valrilor.NucleicAcidReport.Vo;

namespace jalmeDor.Valrilor.NucleicAcidReport.Svc
{
    /// <summary>
    /// 核酸检测保存：平台取回的采样人员信息存本地（同条码的覆盖）、修改、删除（status_int 0）与恢复、上报状态；平台配置（t_sys_config）与调用日志
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsNucleicAcidUpdateSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 平台配置：某类型的各项（code_vchr, value_vchr）
        /// </summary>
        [AutoComplete]
        public long QuerySysConfig(string type, string hjalririaID, out DataTable dtDatas)
        {
            return clsParameterSqlTool.s_lngQuery("select type_vchr, code_vchr, value_vchr, status_int from t_sys_config where type_vchr = ? and hjalririaid_chr = ?",
                out dtDatas, type, hjalririaID);
        }

        /// <summary>
        /// 存平台配置：某类型的各项（行：code_vchr, value_vchr），有则改、无则加
        /// </summary>
        [AutoComplete]
        public long SaveSysConfigData(string strType, string hjalririaID, DataTable dtConfig)
        {
            long lngRes = 1;
            foreach (DataRow dr in dtConfig.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values (?, ?, ?, ?, 1)
                                                            on conflict (type_vchr, code_vchr, hjalririaid_chr) do update set value_vchr = excluded.value_vchr",
                    strType, dr["code_vchr"].ToString(), hjalririaID, dr["value_vchr"].ToString());
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 调用平台的日志
        /// </summary>
        [AutoComplete]
        public long SaveHttpLog(string infno, string empID, string empNo, string url, string method, string data, string hostName, string mac, string ip, string hjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_nucleicacid_httplog (logid_int, infno_vchr, empid_chr, empno_chr, url_vchr, method_vchr, data_vchr,
                                                             hostname_vchr, mac_vchr, ip_vchr, hjalririaid_chr, createdate_dat)
                                                      values (seq_nucleicacid_httplog.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                infno, empID, empNo, url, method, data, hostName, mac, ip, hjalririaID);
        }

        /// <summary>
        /// 存平台取回的采样人员信息，记下录入的采样员；同条码已有的覆盖（并恢复为未删除、未上报）
        /// </summary>
        [AutoComplete]
        public long SaveYueSampleInfo(List<SampleGetResponse_Vo> vos, YueSampleResult result, string empid, string hjalririaID)
        {
            long lngRes = 1;
            foreach (SampleGetResponse_Vo vo in vos)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_nucleicacid_sample (samplebarcode, hjalririaid_chr, personname, gender, age, phonenumber, identitynumber,
                                                                   sampledate, samplelocationunit, empid_chr, upload_int, status_int, createdate_dat)
                                                            values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 1, sysdate)
                                                            on conflict (samplebarcode, hjalririaid_chr) do update set personname = excluded.personname, gender = excluded.gender,
                                                                   age = excluded.age, phonenumber = excluded.phonenumber, identitynumber = excluded.identitynumber,
                                                                   sampledate = excluded.sampledate, samplelocationunit = excluded.samplelocationunit, empid_chr = excluded.empid_chr,
                                                                   upload_int = 0, status_int = 1",
                    vo.sampleBarcode, hjalririaID, vo.personName, vo.gender, vo.age, vo.phoneNumber, vo.identityNumber, vo.sampleDate, vo.sampleLocationUnit, empid);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除采样信息（留着，status_int 0）
        /// </summary>
        [AutoComplete]
        public long DeleteSampleinfo(List<SampleGetResponse_Vo> vos, string hjalririaID)
        {
            return m_lngSetStatus(vos, hjalririaID, 0);
        }

        /// <summary>
        /// 恢复删除的采样信息
        /// </summary>
        [AutoComplete]
        public long CancelDeleteSampleinfo(List<SampleGetResponse_Vo> vos, string hjalririaID)
        {
            return m_lngSetStatus(vos, hjalririaID, 1);
        }

        private long m_lngSetStatus(List<SampleGetResponse_Vo> vos, string hjalririaID, int p_intStatus)
        {
            long lngRes = 1;
            foreach (SampleGetResponse_Vo vo in vos)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_nucleicacid_sample set status_int = ? where samplebarcode = ? and hjalririaid_chr = ?",
                    p_intStatus, vo.sampleBarcode, hjalririaID);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改采样信息（按原条码）；改过的要重新上报
        /// </summary>
        [AutoComplete]
        public long ModifySampleinfo(SampleGetResponse_Vo oldVo, SampleGetResponse_Vo vo, string hjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_nucleicacid_sample set personname = ?, gender = ?, age = ?, phonenumber = ?, identitynumber = ?, sampledate = ?,
                                                             samplelocationunit = ?, upload_int = 0
                                                       where samplebarcode = ? and hjalririaid_chr = ?",
                vo.personName, vo.gender, vo.age, vo.phoneNumber, vo.identityNumber, vo.sampleDate, vo.sampleLocationUnit, oldVo.sampleBarcode, hjalririaID);
        }

        /// <summary>
        /// 采样信息的上报状态（1 已上报）
        /// </summary>
        [AutoComplete]
        public long SaveReportUploadStatus_Yue(string sampleBarcode, string hjalririaID, int uploadStatus)
        {
            return clsParameterSqlTool.s_lngExecute("update t_nucleicacid_sample set upload_int = ? where samplebarcode = ? and hjalririaid_chr = ?",
                uploadStatus, sampleBarcode, hjalririaID);
        }
    }
}
