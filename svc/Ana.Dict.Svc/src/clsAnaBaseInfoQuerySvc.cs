using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉基础字典查询(012 frmAnaBaseInfo): ASA分级 t_ana_asaleval, 通用事件 t_ana_customevent, 医师类别 t_ana_doctortype,
    /// 麻醉病历单位 t_ana_bseunit, 各返回本院全部行(含停用, 界面按 status_int 过滤)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaBaseInfoQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取得所有ASA分级
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAsaInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select asa_id, asaname_vchr, asaleval_chr, status_int
  from t_ana_asaleval
 where hjalririaid_chr = ?
 order by asa_id", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取得所有事件
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEventInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select event_id_chr, eventname, eventcodename, status_int
  from t_ana_customevent
 where hjalririaid_chr = ?
 order by event_id_chr", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取得所有医师类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDoctorType(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select doctortype, status_int
  from t_ana_doctortype
 where hjalririaid_chr = ?
 order by doctortype", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取得所有麻醉病历单位
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllBseUnit(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select unitid_chr, unitname, status_int
  from t_ana_bseunit
 where hjalririaid_chr = ?
 order by unitid_chr", out p_dtResult, p_strHospitlid_chr);
        }
    }
}
