using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pe.Device.Svc
{
    /// <summary>
    /// 体检结果文档管理(322 frmDoucmentManage): 仪器采集工作台采集上传的结果文档 t_pe_resultdocument(clsPeResultDocument), 按采集时间、
    /// 绑定状态、仪器及其类型、体检号、姓名查询
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeDocmentSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 可选条件的值: 未选(空串, 在数据库中为空值)时为 *
        /// </summary>
        private static string s_strAll(string p_strValue)
        {
            return string.IsNullOrEmpty(p_strValue) ? "*" : p_strValue;
        }

        /// <summary>
        /// 文档: id_vchr, filename_vchr(带扩展名), createdate_dat, devicename_vchar, serverpath_vchr, testnum_vchr, patientname_vchr;
        /// p_intStauts 0 全部, 1 已绑定体检人, 2 未绑定
        /// </summary>
        [AutoComplete]
        public long m_lngQueryyDocmentInfos(string p_strTimeStart, string p_strTimeEnd, int p_intStauts, string p_strDeviceId, string p_strReNo, string p_strReName,
            string p_strDeviceType, string p_strHjalririaId, out DataTable p_dtbDocmentInfos)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.id_vchr, d.filename_vchr || nvl2(d.filetype_vchr, '.' || d.filetype_vchr, '') as filename_vchr, d.createdate_dat,
       i.devicename_vchar, d.serverpath_vchr, d.testnum_vchr, p.lastname_vchr as patientname_vchr
  from t_pe_resultdocument d
  left join t_pe_deviceinfo i on i.id_vchr = d.deviceid_vchr
  left join t_pe_register r on r.regno_chr = d.testnum_vchr and r.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.createdate_dat between ? and ?
   and (? = 0 or (? = 1 and d.testnum_vchr is not null) or (? = 2 and d.testnum_vchr is null))
   and (? = '*' or d.deviceid_vchr = ?) and (? = '*' or i.devicetype_vchr = ?)
   and (? = '*' or d.testnum_vchr like ? || '%') and (? = '*' or p.lastname_vchr like '%' || ? || '%')
 order by d.createdate_dat desc", out p_dtbDocmentInfos, p_strHjalririaId, DateTime.Parse(p_strTimeStart), DateTime.Parse(p_strTimeEnd),
                p_intStauts, p_intStauts, p_intStauts, s_strAll(p_strDeviceId), s_strAll(p_strDeviceId), s_strAll(p_strDeviceType), s_strAll(p_strDeviceType),
                s_strAll(p_strReNo), s_strAll(p_strReNo), s_strAll(p_strReName), s_strAll(p_strReName));
        }

        /// <summary>
        /// 文档上传的文件: filename_vchr, serverpath_vchr, createdate_dat
        /// </summary>
        [AutoComplete]
        public long m_lngQueryyImageInfos(string p_strId, string p_strHjalririaId, out DataTable p_dtbImageInfos)
        {
            return clsParameterSqlTool.s_lngQuery(@"select filename_vchr || nvl2(filetype_vchr, '.' || filetype_vchr, '') as filename_vchr, serverpath_vchr, createdate_dat
  from t_pe_resultdocument where id_vchr = ? and hjalririaid_chr = ?", out p_dtbImageInfos, p_strId, p_strHjalririaId);
        }
    }
}
