using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.US.Svc
{
    /// <summary>
    /// clsBultrasoundWorkStationQuerySvc 的其余查询(超声工作站 349 经 Inf_clsBultrasoundWorkStationQuerySvc 调用)。
    /// </summary>
    public partial class clsBultrasoundWorkStationQuerySvc
    {
        /// <summary>
        /// 方法说明: 通过门诊号(病人ID)查询病人资料，语句同 m_lngGetPatientByCardID / m_lngGetPatientByInPatID，条件为病人ID。
        /// 参数说明：p_strPatientID-病人ID，p_objPatient-病人信息。
        /// 返回值：长整型，大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByPatientId(string p_strPatientID, enmHjalriria p_enmHjalriria, string p_strHjalririaID, out clsPatientInfo_Value p_objPatient)
        {
            p_objPatient = null;
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return -1;
            }
            long lngRes = 0;
            try
            {
                string strSql = @"select a.patientid_chr as patientid, a.inpatientid_chr as inpatientid,
       a.firstname_vchr as patientname, c.deptname, c.areaname, c.bedname,
       a.married_chr as married, a.birthplace_vchr as birthplace,
       a.sex_chr as sex, c.inpatientcount_int as inpatientcount,
       a.idcard_chr as idcard, a.homeaddress_vchr as homeaddress,
       a.occupation_vchr as occupation, a.birth_dat as birth,
       a.nationality_vchr as nationality,
       b.patientcardid_chr as patientcardid, c.deptid_chr as deptid,
       c.areaid_chr as areaid, c.bedid_chr as bedid,
       a.nativeplace_vchr as nativeplace
  from t_bse_patient a left outer join t_bse_patientcard b on a.patientid_chr =
                                                                b.patientid_chr and a.hjalririaid_chr = ?
       left outer join (select a2.inpatientid_chr, a2.patientid_chr,
                               a2.inpatientcount_int, a2.deptid_chr, a2.areaid_chr,
                               a2.bedid_chr, b2.deptname_vchr as deptname,
                               c2.deptname_vchr as areaname,
                               d2.code_chr as bedname
                          from t_opr_bih_register a2 left join t_bse_deptdesc b2 on a2.deptid_chr =
                                                                                      b2.deptid_chr and b2.hjalririaid_chr = ?
                               left join t_bse_deptdesc c2 on a2.areaid_chr =
                                                                 c2.deptid_chr and c2.hjalririaid_chr = ?
                               left join t_bse_bed d2 on a2.bedid_chr =
                                                                  d2.bedid_chr and d2.hjalririaid_chr = ?
                         where a2.status_int = '1' and a2.pstatus_int <> '3' and a2.hjalririaid_chr = ?) c on a.patientid_chr =
                                                                                     c.patientid_chr
 where b.status_int > 0 and a.patientid_chr = ? and b.hjalririaid_chr = ?";
                lngRes = m_lngGetPatient(strSql, p_strPatientID, p_strHjalririaID, p_enmHjalriria, out p_objPatient);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 取本机(MAC 地址)保存的采集图像有效区域，列 validrect_vchr 为 "x;y;宽;高"(clsBultrasoundWorkStationSvc.m_lngSaveCropArea 写入)。
        /// 参数说明：p_strMacAddress-本机 MAC 地址，p_dtbResult-结果。
        /// 返回值：长整型，大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngGetRectCropArea(string p_strMacAddress, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.macaddress_vchr, t.validrect_vchr, t.modifyuserid_chr, t.modifyusername_vchr, t.modify_dat
  from t_ris_croparea t
 where t.macaddress_vchr = ? and t.hjalririaid_chr = ?", out p_dtbResult, p_strMacAddress, p_strHjalririaID);
        }

        /// <summary>
        /// 方法说明: 取系统参数值(t_bse_sysparm，启用的参数)。
        /// 参数说明：p_strParmCode-参数编码，p_strHjalririaId-医院ID，p_strParmValue-参数值(无则为空串)。
        /// 返回值：长整型，大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysPublicParaValue(string p_strParmCode, string p_strHjalririaId, out string p_strParmValue)
        {
            p_strParmValue = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = ? and t.hjalririaid_chr = ? and t.status_int = 1",
                out dtbResult, p_strParmCode, p_strHjalririaId);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strParmValue = dtbResult.Rows[0]["parmvalue_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 取微信 AI 超声页(355 ai_img / AI_ReportPage)推荐的商品，按位置 pos_int(0、1、2...)排列；页面以位置放入推荐栏。
        /// 参数说明：p_lstERGoodInfo-商品(描述、图片、链接、位置、状态)。
        /// 返回值：长整型，大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngGetERGoodInfoList(out System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsERGoodInfo> p_lstERGoodInfo)
        {
            p_lstERGoodInfo = new System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsERGoodInfo>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.productdesc_vchr, t.imageloc_vchr, t.url_vchr, t.pos_int, t.status_int
  from t_ris_ergoodinfo t
 order by t.pos_int", out dtbResult);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_lstERGoodInfo.Add(new jalmeDor.Ris.ValueObject.clsERGoodInfo(dr["productdesc_vchr"].ToString(), dr["imageloc_vchr"].ToString(),
                        dr["url_vchr"].ToString(), Convert.ToInt32(dr["pos_int"]), Convert.ToInt32(dr["status_int"])));
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 取微信账户就诊人(虚拟病人)在该院绑定的诊疗卡及其病人ID(355 RecordController AI专业版的检查清单)。
        /// 返回值：长整型，查到时为1；未绑定时为0，调用方改按已缴费处方查找。
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientIDsByIDs(string p_strAccountID, string p_strHjalririaID, string p_strVPId, out string p_strPatientID, out string p_strPatientCardID)
        {
            p_strPatientID = string.Empty;
            p_strPatientCardID = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select pc.patientid_chr, c.patientcardid_vchr
  from t_web_userbindinfo u
  join t_web_userbindcard c on c.phone_vchr = u.phone_vchr
  join t_bse_patientcard pc on pc.patientcardid_chr = c.patientcardid_vchr and pc.hjalririaid_chr = c.hjalririaid_chr and pc.status_int = 1
 where u.accountid_vchr = ? and c.hjalririaid_chr = ? and c.virtualpersonalid_vchr = ?", out dtbResult, p_strAccountID, p_strHjalririaID, p_strVPId);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
                return 0;
            p_strPatientID = dtbResult.Rows[0]["patientid_chr"].ToString();
            p_strPatientCardID = dtbResult.Rows[0]["patientcardid_vchr"].ToString();
            return 1;
        }
    }
}
