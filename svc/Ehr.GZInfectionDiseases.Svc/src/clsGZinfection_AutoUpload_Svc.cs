using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;
using Newtonsoft.Json;

namespace jalmeDor.Ehr.GZInfectionDiseases.Svc
{
    /// <summary>
    /// 传染病自动上传查询: 平台配置 (t_sys_config)、上传记录 (t_gz_infection_uploadhis)、取值 SQL、字典对照 (t_gz_infection_typemap)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsGZinfection_AutoUpload_Query_Svc : jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 接口配置 (code_vchr, value_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtbConfig)
        {
            return m_lngQuery(@"select code_vchr, value_vchr
                                  from t_sys_config
                                 where type_vchr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1", out p_dtbConfig, p_strTypes, p_strHjalririaID);
        }

        /// <summary>
        /// 上传记录: 时间范围内、指定状态(0 上传失败 1 已上传 2 平台删除), 接口名/ID值模糊匹配(为空不限)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUploadHis(string p_strBeginTime, string p_strEndTime, int p_intUploadState, string p_strInfName, string p_strIDValue, out DataTable p_dtbResult, string p_strHospID)
        {
            List<object> lstParam = new List<object>();
            string strSQL = @"select issuccess_int,
                                     case issuccess_int when 1 then '已上传' when 2 then '平台删除' else '上传失败' end as issuccess_name,
                                     uploadmsg_vchr, createtime_dat, infname_vchr, id_vchr, taskvojson_vchr,
                                     timerange_start_vchr, timerange_end_vchr
                                from t_gz_infection_uploadhis
                               where hjalririaid_chr = ?
                                 and createtime_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                 and issuccess_int = ?";
            lstParam.Add(p_strHospID);
            lstParam.Add(p_strBeginTime);
            lstParam.Add(p_strEndTime);
            lstParam.Add(p_intUploadState);
            if (!string.IsNullOrEmpty(p_strInfName))
            {
                strSQL += " and infname_vchr like ?";
                lstParam.Add("%" + p_strInfName + "%");
            }
            if (!string.IsNullOrEmpty(p_strIDValue))
            {
                strSQL += " and id_vchr like ?";
                lstParam.Add("%" + p_strIDValue + "%");
            }
            strSQL += " order by createtime_dat desc";
            long lngRes = m_lngQuery(strSQL, out p_dtbResult, lstParam.ToArray());
            return lngRes > 0 ? 1 : lngRes;
        }

        /// <summary>
        /// 执行任务的取值 SQL
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataBySQL(string p_strSQL, out DataTable p_dtbResult)
        {
            return m_lngQuery(p_strSQL, out p_dtbResult);
        }

        /// <summary>
        /// 字典对照: 本院代码 compcode_chr -> 平台代码/名称 infcompcode_chr/infcompname_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfTypeMap(string p_strTypeName, string p_strHjalririaId, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select compcode_chr, infcompcode_chr, infcompname_chr
                                  from t_gz_infection_typemap
                                 where typename_vchr = ?
                                   and hjalririaid_chr = ?", out p_dtbResult, p_strTypeName, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 传染病自动上传记录: 每次上传(或平台删除)的结果写一条 t_gz_infection_uploadhis; 任务连同取值时间范围存为 JSON, 供重传
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsGZinfection_AutoUpload_Update_Svc : jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_ElecHealthCodeBase
    {
        [AutoComplete]
        public long m_lngAddUploadHis(string p_strIDValue, int p_intSuccess, string p_strUploadMsg, string p_strHjalririaID, clsTaskVO p_objTaskVo, DateTime p_datDataRangeStart, DateTime p_datDataRangeEnd)
        {
            string strStart = p_datDataRangeStart.ToString("yyyy-MM-dd HH:mm:ss");
            string strEnd = p_datDataRangeEnd.ToString("yyyy-MM-dd HH:mm:ss");
            string strInfName = null;
            string strJson = null;
            if (p_objTaskVo != null)
            {
                p_objTaskVo.strDataRangeStart = strStart;
                p_objTaskVo.strDataRangeEnd = strEnd;
                strInfName = p_objTaskVo.strInfName;
                strJson = JsonConvert.SerializeObject(p_objTaskVo);
            }
            long lngRes = m_lngExecute(@"insert into t_gz_infection_uploadhis
                                           (id_vchr, infname_vchr, issuccess_int, uploadmsg_vchr, taskvojson_vchr,
                                            timerange_start_vchr, timerange_end_vchr, createtime_dat, hjalririaid_chr)
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, ?)",
                                       p_strIDValue, strInfName, p_intSuccess, p_strUploadMsg, strJson, strStart, strEnd, p_strHjalririaID);
            return lngRes > 0 ? 1 : lngRes;
        }
    }
}
