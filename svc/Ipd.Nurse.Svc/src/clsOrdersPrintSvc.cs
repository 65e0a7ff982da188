using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱批量打印(233 Inf_clsOrdersPrintSvc, frmOrdersPrint): 病区、病区在时间段内出院的病人、病人的医嘱
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public partial class clsOrdersPrintSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 病区查找(编码、拼音码或名称)
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            return clsIpdWardOrderSql.s_lngFindArea(strCode, out arrArea, p_strHjalririaID);
        }

        /// <summary>
        /// 病区(p_strFind)在时间段内出院(有效出院记录)的病人. Tag 为打印勾选('0'), sysdate 为当前时间, 按床号排列
        /// </summary>
        [AutoComplete]
        public long m_lngFindPatientListPrint(IPrincipal p_objPrincipal, string p_strFind, DateTime m_dtStart, DateTime m_dtEnd, out DataTable p_dtResultArr, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select '0' as tag, r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, d.deptname_vchr, b.code_chr,
       r.inpatient_dat, l.outhjalriria_dat, p.birth_dat
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.status_int = 1
 where r.areaid_chr = ?
   and r.hjalririaid_chr = ?
   and r.status_int = 1
   and l.outhjalriria_dat between ? and ?
 order by b.code_chr, r.inpatientid_chr", out p_dtResultArr, p_strFind, p_strHjalririaID, m_dtStart, m_dtEnd);
            if (lngRes > 0)
            {
                // 中间层的当前时间, 界面按它算年龄
                p_dtResultArr.Columns.Add("sysdate", typeof(DateTime));
                foreach (DataRow dr in p_dtResultArr.Rows)
                {
                    dr["sysdate"] = DateTime.Now;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的医嘱(作废的除外), 按方号排列
        /// </summary>
        [AutoComplete]
        public long GetOrderByRegisterId(IPrincipal p_objPrincipal, string strRegisterId, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            arrOrder = new clsBIHOrder[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(clsIpdOrderSql.c_strOrderSelect + @"
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?
   and a.status_int <> -1
 order by a.recipeno_int, a.orderid_chr", out dtbResult, strRegisterId, p_strHjalririaID);
            if (lngRes > 0)
            {
                arrOrder = new clsBIHOrder[dtbResult.Rows.Count];
                for (int i = 0; i < arrOrder.Length; i++)
                {
                    arrOrder[i] = clsIpdOrderSql.s_objOrder(dtbResult.Rows[i]);
                }
            }
            return lngRes;
        }
    }
}
