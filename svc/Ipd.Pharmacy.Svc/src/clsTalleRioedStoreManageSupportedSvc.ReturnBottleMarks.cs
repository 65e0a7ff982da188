using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药(239)的瓶贴退药与退药通知: 病区退费写下的退药明细(status_int 2, 同 待退药), 按病人、医嘱与退药单归成一张退药瓶签,
    /// 其下为各退药明细(药名、规格、厂家、退药数量); 退药审核(m_lngUpdateReturnMedicine)逐条审核它们
    /// </summary>
    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// 待审核的退药瓶签: 药房(药房ID或其所属科室)在时间段内的; 查询类型 1 时只取病区 m_strQueryContent 的, 否则给出内容时只取该住院号的
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnBottleMarkListByConditions(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, int m_intQueryType, string m_strQueryContent, out List<clsReturnMedicineBottleMarkVo> m_objReturnBottleMarkVoList, string p_strHjalririaID)
        {
            return s_lngGetReturnBottleMarks(false, m_strMedStoreid, m_dtmBeginTime, m_dtmEndTime, m_intQueryType, m_strQueryContent, out m_objReturnBottleMarkVoList, p_strHjalririaID);
        }

        /// <summary>
        /// 已审核的退药瓶签, 条件同上
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnedBottleMarkListByConditions(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, int m_intQueryType, string m_strQueryContent, out List<clsReturnMedicineBottleMarkVo> m_objBottleMarkList, string p_strHjalririaID)
        {
            return s_lngGetReturnBottleMarks(true, m_strMedStoreid, m_dtmBeginTime, m_dtmEndTime, m_intQueryType, m_strQueryContent, out m_objBottleMarkList, p_strHjalririaID);
        }

        private static long s_lngGetReturnBottleMarks(bool p_blnExamined, string p_strMedStore, DateTime p_dtmBegin, DateTime p_dtmEnd, int p_intQueryType, string p_strContent, out List<clsReturnMedicineBottleMarkVo> p_lstMarks, string p_strHjalririaID)
        {
            p_lstMarks = new List<clsReturnMedicineBottleMarkVo>();
            List<object> lstValue = new List<object> { p_strHjalririaID, p_strMedStore, p_strMedStore, p_dtmBegin, p_dtmEnd, p_blnExamined ? 1 : 0 };
            string strSQL = @"select d.putmeddetailid_chr, d.originalputmeddetailid_chr, d.registerid_chr, d.orderid_chr, d.returnmedbillno2, d.areaid_chr, a.deptname_vchr, b.code_chr, r.inpatientid_chr,
       p.lastname_vchr, t.paytypename_vchr, nvl(o.recipeno_int, d.recipeno_int) as recipeno_int, o.stopdate_dat, d.medid_chr,
       nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr, m.medspec_vchr, m.productorid_chr, nvl(m.packqty_dec, 1) as packqty_dec,
       -d.get_dec as returnamount, d.unit_vchr, d.create_dat, nvl(s.putdate_dat, s.pubdate_dat) as putdate_dat, d.readflag_int
  from t_bih_opr_putmeddetail d
  left join t_bih_opr_putmeddetail s on s.putmeddetailid_chr = d.originalputmeddetailid_chr and s.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_order o on o.orderid_chr = d.orderid_chr and o.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = d.registerid_chr and r.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?
   and (d.medstoreid_chr = ? or d.medstoreid_chr in (select medstoreid_chr from t_bse_medstore where deptid_chr = ?))
   and d.status_int = 2
   and d.create_dat between ? and ?
   and case when d.examreturnmed_int = 1 then 1 else 0 end = ?";
            string strContent = p_strContent == null ? "" : p_strContent.Trim();
            if (p_intQueryType == 1 && strContent != "")
            {
                strSQL += " and d.areaid_chr = ?";
                lstValue.Add(strContent);
            }
            else if (p_intQueryType != 1 && strContent != "")
            {
                strSQL += " and upper(r.inpatientid_chr) = ?";
                lstValue.Add(strContent.ToUpper());
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL + " order by a.deptname_vchr, b.code_chr, d.registerid_chr, d.orderid_chr, d.returnmedbillno2, d.create_dat", out dt, lstValue.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            clsReturnMedicineBottleMarkVo objMark = null;
            foreach (DataRow dr in dt.Rows)
            {
                string strKey = dr["registerid_chr"] + "*" + dr["orderid_chr"] + "*" + dr["returnmedbillno2"];
                if (objMark == null || objMark.m_strGroupid != strKey)
                {
                    objMark = new clsReturnMedicineBottleMarkVo();
                    objMark.m_strGroupid = strKey;
                    objMark.m_strRegisterid = dr["registerid_chr"].ToString();
                    objMark.m_strInpatientID = dr["inpatientid_chr"].ToString();
                    objMark.m_strPatientName = dr["lastname_vchr"].ToString();
                    objMark.m_strBedNo = dr["code_chr"].ToString();
                    objMark.m_strNurseUnitid = dr["areaid_chr"].ToString();
                    objMark.m_strNurserUnitName = dr["deptname_vchr"].ToString();
                    objMark.m_strPayTypeName = dr["paytypename_vchr"].ToString();
                    objMark.m_strRecipeNO = dr["recipeno_int"].ToString();
                    objMark.m_strSequenceNo = dr["returnmedbillno2"].ToString();
                    objMark.m_strHasMedicineTime = dr["putdate_dat"].ToString();
                    objMark.m_strExecuteTime = dr["create_dat"].ToString();
                    objMark.m_dtmStopDateTime = dr["stopdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["stopdate_dat"]);
                    objMark.m_intReadFlag = dr["readflag_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["readflag_int"]);
                    p_lstMarks.Add(objMark);
                }
                clsPutMedicineDetailVo objDetail = new clsPutMedicineDetailVo();
                objDetail.m_strPutMedDetailid = dr["putmeddetailid_chr"].ToString();
                objDetail.m_strPutMedDetailID2 = dr["originalputmeddetailid_chr"].ToString();
                objDetail.m_strRegisterid = objMark.m_strRegisterid;
                objDetail.m_strOrderid = dr["orderid_chr"].ToString();
                objDetail.m_strMedicineid_chr = dr["medid_chr"].ToString();
                objDetail.m_strMedicineName = dr["medicinename_vchr"].ToString();
                objDetail.m_strMedSpec = dr["medspec_vchr"].ToString();
                objDetail.m_strProductor = dr["productorid_chr"].ToString();
                objDetail.m_dblReturnAmount = Convert.ToDouble(dr["returnamount"]);
                objDetail.m_dblIPAmount = objDetail.m_dblReturnAmount;
                objDetail.m_dblPackage = Convert.ToDouble(dr["packqty_dec"]);
                objDetail.m_strReturnUnit = dr["unit_vchr"].ToString();
                objDetail.m_strCreateTime = dr["create_dat"].ToString();
                objMark.m_objPutMedicineDetailList.Add(objDetail);
            }
            return lngRes;
        }
    }
}
