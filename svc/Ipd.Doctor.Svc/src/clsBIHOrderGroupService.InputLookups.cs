using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱组套服务: 医嘱录入保存前后的查询(皮试药、药品管制属性、费别、病人资料)与常用医嘱
    /// </summary>
    public partial class clsBIHOrderGroupService
    {
        /// <summary>
        /// 职员所开医嘱的最大方号
        /// </summary>
        [AutoComplete]
        public long getMaxValue(IPrincipal p_objPrincipal, string EMPID_CHR, out int max, string p_strHjalririaID)
        {
            max = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(recipeno_int), 0) as maxno from t_opr_bih_order where creatorid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, EMPID_CHR, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) max = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["maxno"]);
            return lngRes;
        }

        /// <summary>
        /// 存为常用医嘱(t_aid_comuseorderdic): 每项一行, 序号取自序列 seq_comuseorderdic
        /// </summary>
        [AutoComplete]
        public long m_lngAddOrderNornal(IPrincipal p_objPrincipal, clsComuseorderdic[] m_arrOrderdic, string p_strHjalririaID)
        {
            long lngRes = -1;
            foreach (clsComuseorderdic objDic in m_arrOrderdic ?? new clsComuseorderdic[0])
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_comuseorderdic
  (seqid_chr, deptid_chr, orderdicid_chr, createrid_chr, des_vchr, create_dat, privilege_int, type_int, hjalririaid_chr)
values (lpad(to_char(seq_comuseorderdic.nextval), 10, '0'), ?, ?, ?, ?, sysdate, ?, ?, ?)", objDic.m_strDEPTID_CHR, objDic.m_strORDERDICID_CHR,
                    objDic.m_strCREATERID_CHR, objDic.m_strDES_VCHR, objDic.m_intPRIVILEGE_INT, objDic.m_intTYPE_INT, p_strHjalririaID);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院病人的基本资料(身份证、公费证、住址、电话)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBasicInfo(IPrincipal p_objPrincipal, string Registerid, out DataTable dtRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.idcard_chr, p.govcard_chr, p.homeaddress_vchr, p.homephone_vchr
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ?
   and r.hjalririaid_chr = ?", out dtRecord, Registerid, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项目(ID 表)中须皮试的: 其药品在过敏药物字典(t_aid_dtallergicmed, 未删除)中
        /// </summary>
        [AutoComplete]
        public long m_lngGetFeelListbyOrderDic(IPrincipal p_objPrincipal, ArrayList m_arrOrderDic, out ArrayList m_arrFeelList, string p_strHjalririaID)
        {
            m_arrFeelList = new ArrayList();
            if (m_arrOrderDic == null || m_arrOrderDic.Count == 0) return 1;
            List<object> lstValue = new List<object> { p_strHjalririaID };
            foreach (object obj in m_arrOrderDic) lstValue.Add(obj.ToString());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct d.orderdicid_chr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
  join t_aid_dtallergicmed a on a.medcode_vchr in (m.medicineid_chr, m.assistcode_chr) and a.hjalririaid_chr = m.hjalririaid_chr and nvl(a.deleted_int, 0) = 0
 where d.hjalririaid_chr = ?
   and d.orderdicid_chr in (" + clsIpdDoctorQuery.s_strMarks(m_arrOrderDic.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows) m_arrFeelList.Add(clsIpdDoctorQuery.s_str(dr, "orderdicid_chr"));
            }
            return lngRes;
        }

        /// <summary>
        /// 住院登记的费别
        /// </summary>
        [AutoComplete]
        public long m_lngGetPaytypeid(IPrincipal p_objPrincipal, string m_strRegisterId, out string m_strPaytypeid, string p_strHjalririaID)
        {
            m_strPaytypeid = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select paytypeid_chr from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, m_strRegisterId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) m_strPaytypeid = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "paytypeid_chr");
            return lngRes;
        }

        /// <summary>
        /// 收费项目对应药品的管制属性: 麻醉、精神(氯丙嗪类)、毒性
        /// </summary>
        [AutoComplete]
        public long m_lngGetmedproperty(IPrincipal p_objPrincipal, string chrgitemid, out DataTable dtRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.isanaesthesia_chr, m.ischlorpromazine_chr, m.ispoison_chr
  from t_bse_chargeitem ci
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
 where ci.itemid_chr = ?
   and ci.hjalririaid_chr = ?", out dtRecord, chrgitemid, p_strHjalririaID);
        }
        /// <summary>
        /// 病种字典(t_bse_bih_disease, 在用): 按类别方式(0 医保 1 农合 2 异地)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDisease(IPrincipal p_objPrincipal, int intType_mode, out DataTable dt, string p_strHjalririaID)
        {
            return m_lngGetDisease(p_objPrincipal, intType_mode, "", "", "", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病种字典: 按类别方式, 类别(空时全部), 病种编号以 strDiseaseNumber 开头、名称含 strDiseaseName
        /// </summary>
        [AutoComplete]
        public long m_lngGetDisease(IPrincipal p_objPrincipal, int intType_mode, string strTypeid_chr, string strDiseaseNumber, string strDiseaseName, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select diseaseid_chr, diseasename_vchr, bk_vchr, pycode_vchr, wbcode_vchr, type_mode, typeid_chr, limitmoneytype_int, limitmoney_vchr, status_int
  from t_bse_bih_disease
 where hjalririaid_chr = ?
   and type_mode = ?
   and (? = '' or typeid_chr = ?)
   and diseaseid_chr like ?
   and diseasename_vchr like ?
 order by diseaseid_chr", out dt, p_strHjalririaID, intType_mode, strTypeid_chr ?? "", strTypeid_chr ?? "", (strDiseaseNumber ?? "") + "%", "%" + (strDiseaseName ?? "") + "%");
        }
    }
}
