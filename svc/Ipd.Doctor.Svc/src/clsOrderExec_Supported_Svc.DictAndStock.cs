using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱执行(228 Inf_clsOrderExec_Supported_Svc): 医嘱名称框的字典查找(ctlBIHOrderDetail.m_lngNormalItems)
    /// 和药品医嘱保存前的药房库存查核(clsBIHOrderInputDomain.m_blChcekOpcurrentgross)
    /// </summary>
    public partial class clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// 获得医嘱字典表(含收费项目): 编码、拼音码、五笔码或名称含 p_strFindString 的在用字典项, m_strORDERCATEID_CHR 非空时只查该分类.
        /// 药品(收费项目来自 t_bse_medicine)按 m_strMedDeptID 的药房顺序查可用库存, 执行科室为第一个有库存药房的所属科室;
        /// 各药房都无库存的药品不列出, m_blLessMedControl(零库存可开/自备药)时仍列出, 执行科室为第一个药房的.
        /// m_dsDicChargeSet: 表 charge, 列出字典项的附加收费项目(t_aid_bih_orderdic_charge)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDicCharge(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR,
            bool m_blLessMedControl, string[] m_strMedCateIDArr, int p_intMedFlag, List<string> m_strMedDeptID, List<string> m_strZYGY3y, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet, enmHjalriria p_enmHjalriria, string p_strHjalririaID, bool IsCmrFlag = true)
        {
            arrDic = new clsBIHOrderDic[0];
            m_dsDicChargeSet = new DataSet();
            string strFind = "%" + (p_strFindString ?? "").Trim().ToUpper() + "%";
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            string strSql = clsIpdOrderDicSql.c_strOrderDicSelect + @"
   and (upper(a.usercode_chr) like ? or upper(a.pycode_chr) like ? or upper(a.wbcode_chr) like ? or upper(a.name_chr) like ?)";
            lstValue.Add(strFind);
            lstValue.Add(strFind);
            lstValue.Add(strFind);
            lstValue.Add(strFind);
            if (!string.IsNullOrEmpty(m_strORDERCATEID_CHR))
            {
                strSql += @"
   and a.ordercateid_chr = ?";
                lstValue.Add(m_strORDERCATEID_CHR);
            }
            strSql += @"
 order by a.usercode_chr, a.orderdicid_chr";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbResult, lstValue.ToArray());
            if (lngRes <= 0) return lngRes;

            List<clsBIHOrderDic> lstDic = new List<clsBIHOrderDic>();
            List<string> lstMedicineID = new List<string>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsBIHOrderDic objDic = clsIpdOrderDicSql.s_objOrderDic(dr);
                lstDic.Add(objDic);
                if (objDic.m_strMEDICINEID_CHR != "" && !lstMedicineID.Contains(objDic.m_strMEDICINEID_CHR)) lstMedicineID.Add(objDic.m_strMEDICINEID_CHR);
            }

            // 药房顺序 -> (所属科室, 药品库存)
            List<string> lstStoreDept = new List<string>();
            List<Dictionary<string, decimal>> lstStoreGross = new List<Dictionary<string, decimal>>();
            if (m_strMedDeptID != null && lstMedicineID.Count > 0)
            {
                foreach (string strStoreID in m_strMedDeptID)
                {
                    if (string.IsNullOrEmpty(strStoreID)) continue;
                    string strDeptID;
                    Dictionary<string, decimal> dicGross;
                    if (clsIpdOrderDicSql.s_lngGetStoreGross(strStoreID, lstMedicineID, p_strHjalririaID, out strDeptID, out dicGross) < 0) return -1;
                    if (strDeptID == "") continue;
                    lstStoreDept.Add(strDeptID);
                    lstStoreGross.Add(dicGross);
                }
            }

            List<clsBIHOrderDic> lstResult = new List<clsBIHOrderDic>();
            foreach (clsBIHOrderDic objDic in lstDic)
            {
                if (objDic.m_strMEDICINEID_CHR != "" && lstStoreDept.Count > 0)
                {
                    int intStore = -1;
                    for (int i = 0; i < lstStoreDept.Count; i++)
                    {
                        decimal dmlGross;
                        if (lstStoreGross[i].TryGetValue(objDic.m_strMEDICINEID_CHR, out dmlGross) && dmlGross > 0)
                        {
                            intStore = i;
                            objDic.m_dmlOPCURRENTGROSS_NUM = dmlGross;
                            break;
                        }
                    }
                    if (intStore < 0)
                    {
                        if (!m_blLessMedControl) continue;
                        intStore = 0;
                    }
                    objDic.m_strDEPTID_CHR = lstStoreDept[intStore];
                }
                lstResult.Add(objDic);
            }
            clsIpdOrderDicSql.s_mthFillDeptName(lstResult, p_strHjalririaID);
            arrDic = lstResult.ToArray();

            DataTable dtbCharge = new DataTable("charge");
            if (arrDic.Length > 0)
            {
                List<object> lstDicID = new List<object>();
                lstDicID.Add(p_strHjalririaID);
                string strIn = "";
                foreach (clsBIHOrderDic objDic in arrDic)
                {
                    strIn += (strIn == "" ? "?" : ", ?");
                    lstDicID.Add(objDic.m_strOrderDicID);
                }
                lngRes = clsParameterSqlTool.s_lngQuery(@"select a.orderdicid_chr, a.itemid_chr, a.qty_int, a.type_int, a.usescope_int, a.executedeptid_chr,
       b.itemname_vchr, b.itemspec_vchr, b.itemipunit_chr, b.itemprice_mny
  from t_aid_bih_orderdic_charge a
  left join t_bse_chargeitem b on b.itemid_chr = a.itemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and nvl(a.deleted_int, 0) = 0
   and a.orderdicid_chr in (" + strIn + @")
 order by a.orderdicid_chr, a.ocmapid_chr", out dtbCharge, lstDicID.ToArray());
                dtbCharge.TableName = "charge";
            }
            m_dsDicChargeSet.Tables.Add(dtbCharge);
            return lngRes;
        }

        /// <summary>
        /// 药房 m_strMedStordID 中医嘱字典项 m_strItemID 所对应药品的可用库存查核: 有库存时 m_strExecDeptID 为药房所属科室,
        /// blnFlag 为可用量是否够 m_dclGetMed(住院单位); 无库存记录或可用量为 0 时 m_strExecDeptID 为 "", blnFlag 为 false
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStation(IPrincipal p_objPrincipal, string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, string p_strHjalririaID)
        {
            blnFlag = false;
            m_strExecDeptID = "";
            string strMedicineID;
            long lngRes = clsIpdOrderDicSql.s_lngGetMedicineID(m_strItemID, p_strHjalririaID, out strMedicineID);
            if (lngRes <= 0 || strMedicineID == "") return lngRes;
            string strDeptID;
            Dictionary<string, decimal> dicGross;
            lngRes = clsIpdOrderDicSql.s_lngGetStoreGross(m_strMedStordID, new List<string> { strMedicineID }, p_strHjalririaID, out strDeptID, out dicGross);
            decimal dmlGross;
            if (lngRes > 0 && dicGross.TryGetValue(strMedicineID, out dmlGross) && dmlGross > 0)
            {
                m_strExecDeptID = strDeptID;
                blnFlag = dmlGross >= m_dclGetMed;
            }
            return lngRes;
        }

        /// <summary>
        /// 同上; p_objMedChangeVO 为替换的他厂药品, 本库存查核不换药: 总为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStation(IPrincipal p_objPrincipal, string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, out clsMedChange_VO p_objMedChangeVO, string p_strHjalririaID)
        {
            p_objMedChangeVO = null;
            return m_lngGetMedStoreByDoctorWorkStation(p_objPrincipal, m_strMedStordID, m_strItemID, m_dclGetMed, out blnFlag, out m_strExecDeptID, p_strHjalririaID);
        }
    }
}
