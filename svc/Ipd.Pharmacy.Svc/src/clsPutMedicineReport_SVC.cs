using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房的查询(239 Inf_clsPutMedicineReport_SVC): 病区摆药申请消息(t_bih_areamessage), 药房、员工
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPutMedicineReport_SVC : clsMiddleTierBase
    {
        private const string c_strMessageSelect = @"select m.seq_int, m.areaid_chr, a.deptname_vchr as nurserunit, m.medstoreid_chr, s.medstorename_vchr, m.put_dat,
       m.puterid_chr, m.puter_vchr, m.comment_vchr, m.type_int, m.status_int, m.insuput_dat
  from t_bih_areamessage m
  left join t_bse_deptdesc a on a.deptid_chr = m.areaid_chr and a.hjalririaid_chr = m.hjalririaid_chr
  left join t_bse_medstore s on s.medstoreid_chr = m.medstoreid_chr and s.hjalririaid_chr = m.hjalririaid_chr
 where m.hjalririaid_chr = ?
   and m.put_dat >= ?";

        /// <summary>
        /// 发送时间(不给时为今天零点)以来药房收到的未撤消的病区申请, 带病区名(nurserunit)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaMessageByArea(IPrincipal p_objPrincipal, string p_strMedStoreID, DateTime dtmSendDate, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strMessageSelect + @"
   and m.medstoreid_chr = ?
   and m.status_int <> 0
 order by m.put_dat", out dt, p_strHjalririaID, s_dtmFrom(dtmSendDate), p_strMedStoreID);
        }

        /// <summary>
        /// 病区发送时间以来发出的申请(含已撤消的), 带药房名与状态
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaMessageByArea(IPrincipal p_objPrincipal, string p_strAreaID, DateTime dtmSendDate, out List<clsAreaMessage_VO> p_glstAreaMessage, string p_strHjalririaID)
        {
            p_glstAreaMessage = new List<clsAreaMessage_VO>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strMessageSelect + @"
   and m.areaid_chr = ?
 order by m.put_dat desc", out dt, p_strHjalririaID, s_dtmFrom(dtmSendDate), p_strAreaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    clsAreaMessage_VO objVo = new clsAreaMessage_VO();
                    objVo.m_strSEQ = dr["seq_int"].ToString();
                    objVo.m_strAreaID = dr["areaid_chr"].ToString();
                    objVo.m_strDeptName = dr["nurserunit"].ToString();
                    objVo.m_dtmPutDate = Convert.ToDateTime(dr["put_dat"]);
                    objVo.m_strSenderID = dr["puterid_chr"].ToString();
                    objVo.m_strSenderName = dr["puter_vchr"].ToString();
                    objVo.m_strMedStoreID = dr["medstoreid_chr"].ToString();
                    objVo.m_strMedStoreName = dr["medstorename_vchr"].ToString();
                    objVo.m_strComment = dr["comment_vchr"].ToString();
                    objVo.m_intType = dr["type_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["type_int"]);
                    objVo.m_intStatus = Convert.ToInt32(dr["status_int"]);
                    p_glstAreaMessage.Add(objVo);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 所列药房的药房信息(ID、名称、所属科室及其名称、药品类型)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStorageInfoByArea(IPrincipal p_objPrincipal, List<string> p_glstMedStoreID, out DataTable dt, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_glstMedStoreID.ConvertAll<object>(s => s));
            return clsParameterSqlTool.s_lngQuery(@"select s.medstoreid_chr, s.medstorename_vchr, s.deptid_chr, d.deptname_vchr, s.medstoretype_int, s.medicnetype_int
  from t_bse_medstore s
  left join t_bse_deptdesc d on d.deptid_chr = s.deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ?
   and s.medstoreid_chr in (" + (p_glstMedStoreID.Count == 0 ? "null" : clsTalleRioedStoreManageSupportedSvc.s_strMarks(p_glstMedStoreID.Count)) + @")
 order by s.medstoreid_chr", out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 药房名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID)
        {
            p_strStoreRoomName = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select medstorename_vchr from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", out dt, p_strStoreRoomID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strStoreRoomName = dt.Rows[0]["medstorename_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 药房所属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID)
        {
            p_strDeptID = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptid_chr from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", out dt, p_intStorageID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strDeptID = dt.Rows[0]["deptid_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 在职员工: 工号、姓名、ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpInfo(out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, empno_chr, lastname_vchr
  from t_bse_employee
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
 order by empno_chr", out dt, p_strHjalririaID);
        }

        private static DateTime s_dtmFrom(DateTime p_dtmSend)
        {
            return p_dtmSend == DateTime.MinValue ? DateTime.Today : p_dtmSend;
        }
    }
}
