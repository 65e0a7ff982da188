using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房退药审核(239): 病区退费写下的退药明细(status_int 2)经药房审核后记已审核, 药品回到其出库的批次
    /// </summary>
    public partial class clsTalleRioedStoreManageSvc
    {
        /// <summary>
        /// 退药审核一条退药明细: 病人已不在院 -2; 明细已审核或不在 -1; 否则记审核(examreturnmed_int 1, 时间),
        /// 退药数量(住院单位, m_dblIPAmount, 无则明细数量)按出库批次(dsseriesid_vchr / iprealgross_vchr)加回实际与可用库存
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReturnMedicine(IPrincipal p_objPrincipal, string m_strEmpid, string m_strFeeActiveType, clsPutMedicineDetailVo m_objListRow, string p_strHjalririaID)
        {
            return s_lngExamReturnLine(m_strEmpid, m_objListRow.m_strPutMedDetailid, m_objListRow.m_dblIPAmount, m_objListRow.m_dblPackage, p_strHjalririaID);
        }

        /// <summary>
        /// 退瓶签: 瓶签下的各退药明细逐条审核(同上), 一条不成则返回其结果
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReturnMedicine(IPrincipal p_objPrincipal, string m_strEmpid, string m_strFeeActiveType, clsReturnMedicineBottleMarkVo m_objListRow, List<string> m_glstSEQNO, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsPutMedicineDetailVo objDetail in m_objListRow.m_objPutMedicineDetailList)
            {
                lngRes = s_lngExamReturnLine(m_strEmpid, objDetail.m_strPutMedDetailid, objDetail.m_dblIPAmount, objDetail.m_dblPackage, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        internal static long s_lngExamReturnLine(string p_strEmpID, string p_strPutMedDetailID, double p_dblIPAmount, double p_dblPackage, string p_strHjalririaID)
        {
            DataTable dtbLine;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.get_dec, d.dsseriesid_vchr, d.iprealgross_vchr, r.status_int, r.pstatus_int
  from t_bih_opr_putmeddetail d
  left join t_opr_bih_register r on r.registerid_chr = d.registerid_chr and r.hjalririaid_chr = d.hjalririaid_chr
 where d.putmeddetailid_chr = ?
   and d.hjalririaid_chr = ?
   and d.status_int = 2
   and nvl(d.examreturnmed_int, 0) <> 1", out dtbLine, p_strPutMedDetailID, p_strHjalririaID);
            if (lngRes <= 0 || dtbLine.Rows.Count == 0)
            {
                return -1;
            }
            DataRow drLine = dtbLine.Rows[0];
            if (drLine["status_int"].ToString() != "1" || drLine["pstatus_int"].ToString() == "3")
            {
                return -2;
            }
            long lngAffected;
            lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set examreturnmed_int = 1, examreturnmed_dat = sysdate
 where putmeddetailid_chr = ?
   and hjalririaid_chr = ?
   and nvl(examreturnmed_int, 0) <> 1", out lngAffected, p_strPutMedDetailID, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected != 1)
            {
                return -1;
            }
            double dblLeft = p_dblIPAmount > 0 ? p_dblIPAmount : Math.Abs(Convert.ToDouble(drLine["get_dec"]));
            string[] arrSeries = drLine["dsseriesid_vchr"].ToString().Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            string[] arrGross = drLine["iprealgross_vchr"].ToString().Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            List<clsDS_UpdateStorageInf_VO> lstAdd = new List<clsDS_UpdateStorageInf_VO>();
            for (int i = 0; i < arrSeries.Length && dblLeft > 0; i++)
            {
                double dblGross = i < arrGross.Length ? Convert.ToDouble(arrGross[i], System.Globalization.CultureInfo.InvariantCulture) : dblLeft;
                double dblBack = i == arrSeries.Length - 1 ? dblLeft : Math.Min(dblLeft, dblGross);
                dblLeft -= dblBack;
                clsDS_UpdateStorageInf_VO objAdd = new clsDS_UpdateStorageInf_VO();
                objAdd.m_lngSERIESID_INT = Convert.ToInt64(arrSeries[i]);
                objAdd.m_dblIPREALGROSS_INT = dblBack;
                objAdd.m_dblOPREALGROSS_INT = Math.Round(dblBack / (p_dblPackage <= 0 ? 1 : p_dblPackage), 4);
                objAdd.m_strRelateRecipeId = p_strPutMedDetailID;
                objAdd.m_strOperatorid = p_strEmpID;
                objAdd.m_strOPSOURCEFLAG_VCHR = "增加库存-住院退药";
                lstAdd.Add(objAdd);
            }
            if (lstAdd.Count > 0)
            {
                string strMsg;
                if (new clsSVC_UpdateStorage().m_lngAddAllStorageByZY(lstAdd.ToArray(), out strMsg, p_strHjalririaID) <= 0)
                {
                    clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set examreturnmed_int = 0, examreturnmed_dat = null where putmeddetailid_chr = ? and hjalririaid_chr = ?", p_strPutMedDetailID, p_strHjalririaID);
                    return -1;
                }
            }
            return 1;
        }
    }
}
