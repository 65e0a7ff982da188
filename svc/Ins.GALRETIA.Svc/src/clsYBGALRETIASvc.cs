using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GALRETIA.Svc
{
    /// <summary>
    /// GALRETIA 医保中间件(202 Inf_clsYBGALRETIASvc): 本院医保字典、住院登记、住院/门诊结算、POS 刷卡、目录对照.
    /// 医保返回的 VO(clsGALRIRAZydj_VO / clsGALRIRAZyjsfh_VO / clsZSTHZMzjsfh_VO)按字段名存入同名(小写)列.
    /// 返回值 &gt;0 成功.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsYBGALRETIASvc : clsSvc_GDTraceCodeBase
    {
        public clsYBGALRETIASvc()
            : base()
        {
            this.strObjectName = "clsYBGALRETIASvc";
        }

        #region 字典
        [AutoComplete]
        public long m_lngGetDict(string p_strType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select code_vchr as code, name_vchr as name
                                  from t_ins_galretia_dict
                                 where type_vchr = ? and hjalririaid_chr = ?
                                 order by code_vchr", out p_dtResult, p_strType, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetICD10Data(out DataTable p_dtICD, string p_strHjalririaID)
        {
            return m_lngQuery(@"select icd_code as icdcode_chr, icd_name as icdname_vchr
                                  from ticd10
                                 order by icd_code", out p_dtICD);
        }

        [AutoComplete]
        public long m_lngFindChargeItemCatList(out clsBaseCharegeItemCat_VO[] p_objResult, string p_strHjalririaID)
        {
            p_objResult = new clsBaseCharegeItemCat_VO[0];
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select distinct itemcatid_chr
                                         from t_bse_chargeitem
                                        where hjalririaid_chr = ? and itemcatid_chr is not null
                                        order by itemcatid_chr", out dtResult, p_strHjalririaID);
            if (lngRes > 0 && dtResult != null)
            {
                List<clsBaseCharegeItemCat_VO> lstCat = new List<clsBaseCharegeItemCat_VO>();
                foreach (DataRow dr in dtResult.Rows)
                {
                    clsBaseCharegeItemCat_VO objCat = new clsBaseCharegeItemCat_VO();
                    objCat.m_strItemCatID = dr["itemcatid_chr"].ToString();
                    objCat.m_strItemCatName = dr["itemcatid_chr"].ToString();
                    lstCat.Add(objCat);
                }
                p_objResult = lstCat.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 收费项目及其医保对照: p_intType 0 全部 1 已对照 2 未对照; 类别 "-1" 为全部
        /// </summary>
        [AutoComplete]
        public long m_mthFindBaseChargeItem(List<string> p_lstCatID, string p_strContent, int p_intType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            List<object> lstParam = new List<object>();
            StringBuilder sbSQL = new StringBuilder(@"select a.itemid_chr, a.itemname_vchr, a.itemcode_vchr, a.itemspec_vchr, a.itemprice_mny,
                                                             m.ybcode_vchr, m.ybname_vchr, m.status_int
                                                        from t_bse_chargeitem a
                                                        left join t_ins_galretia_matchcode m
                                                          on m.itemid_chr = a.itemid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                                       where a.hjalririaid_chr = ? and coalesce(a.ifstop_int, 0) = 0");
            lstParam.Add(p_strHjalririaID);
            if (p_lstCatID != null && p_lstCatID.Count > 0 && !p_lstCatID.Contains("-1"))
            {
                sbSQL.Append(" and a.itemcatid_chr in (" + m_strInList(p_lstCatID, lstParam) + ")");
            }
            if (!string.IsNullOrEmpty(p_strContent))
            {
                sbSQL.Append(" and (a.itemname_vchr like ? or a.itemcode_vchr like ?)");
                lstParam.Add("%" + p_strContent + "%");
                lstParam.Add("%" + p_strContent + "%");
            }
            if (p_intType == 1)
            {
                sbSQL.Append(" and m.ybcode_vchr is not null");
            }
            else if (p_intType == 2)
            {
                sbSQL.Append(" and m.ybcode_vchr is null");
            }
            sbSQL.Append(" order by a.itemcode_vchr");
            return m_lngQuery(sbSQL.ToString(), out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 医保目录对照状态(p_intType 写入 status_int)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBMacthCodeNo(int p_intType, string p_strYBCode, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_galretia_matchcode set status_int = ?
                                   where ybcode_vchr = ? and hjalririaid_chr = ?", p_intType, p_strYBCode, p_strHjalririaID);
        }
        #endregion

        #region 住院登记
        private const string c_strRegisterSelect = @"select r.*, r.jzjlh_vchr, r.gmsfhm as idcard_chr, r.zyh as inpatientid_chr, r.xm as lastname_vchr,
                                                            r.zyks as areaid_chr, r.zyksmc_vchr as deptname_vchr, r.cwh as bed_no, r.bedid_chr,
                                                            r.doctorname_vchr, r.doctor as empno_chr, r.ryrq as inpatient_dat, r.ryzd as mzdiagnose_vchr,
                                                            r.grcbh as grsxh, r.shbzh as shbzh_vchr, r.wsbz as wsbz_vchr, r.ybdy as shjg,
                                                            r.jzlb as jzlb_vchr, r.xzlb as xzlb_vchr, r.cyzdgjdm as cyzd_icd10, r.cyzd1 as cycyzd_vchr,
                                                            r.cyrq as cyrq_dat
                                                       from t_ins_galretia_zydj r ";

        [AutoComplete]
        public long m_lngGetZYYBRegister(string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(c_strRegisterSelect + @" where r.registerid_chr = ? and r.hjalririaid_chr = ? and r.status_int <> -1
                                                       order by r.createdate_dat desc", out p_dtResult, p_strRegisterID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngSaveYBZYRegInfo(string p_strRegisterID, string p_strJZJLH, string p_strMD, clsGALRIRAZydj_VO p_objReg, string p_strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(p_objReg, lstColumn, lstValue);
            int intJZJLH = lstColumn.IndexOf("jzjlh");
            if (intJZJLH >= 0)
            {
                lstColumn.RemoveAt(intJZJLH);
                lstValue.RemoveAt(intJZJLH);
            }
            lstColumn.AddRange(new string[] { "registerid_chr", "jzjlh_vchr", "md_vchr", "hjalririaid_chr", "status_int", "createdate_dat" });
            lstValue.AddRange(new object[] { p_strRegisterID, p_strJZJLH, p_strMD, p_strHjalririaID, 1, DateTime.Now });
            return m_lngInsert("t_ins_galretia_zydj", lstColumn, lstValue);
        }

        [AutoComplete]
        public long m_lngUpdateYBZYRegInfo(string p_strRegisterID, clsGALRIRAZydj_VO p_objReg, clsDGExtra_VO p_objExtra, string p_strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(p_objReg, lstColumn, lstValue);
            int intJZJLH = lstColumn.IndexOf("jzjlh");
            if (intJZJLH >= 0)
            {
                lstColumn.RemoveAt(intJZJLH);
                lstValue.RemoveAt(intJZJLH);
            }
            StringBuilder sbSet = new StringBuilder();
            foreach (string strColumn in lstColumn)
            {
                sbSet.Append(sbSet.Length == 0 ? "" : ", ").Append(strColumn).Append(" = ?");
            }
            lstValue.Add(p_strRegisterID);
            lstValue.Add(p_objReg == null ? string.Empty : p_objReg.JZJLH);
            lstValue.Add(p_strHjalririaID);
            return m_lngExecute("update t_ins_galretia_zydj set " + sbSet.ToString() + " where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ?", lstValue.ToArray());
        }

        /// <summary>
        /// 出院登记信息(出院诊断/情况/日期/转院等)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBZYOutRegInfo(string p_strRegisterID, string p_strJZJLH, clsGALRIRAZydj_VO p_objReg, string p_strHjalririaID)
        {
            if (p_objReg == null)
            {
                return -1;
            }
            return m_lngExecute(@"update t_ins_galretia_zydj
                                     set cyzd = ?, cyzd1 = ?, cyzdgjdm = ?, cyqk = ?, ryqk = ?, zwyy = ?, sfsnzy = ?, snzzdjh = ?,
                                         zyyy = ?, zylx = ?, cyrq = ?, grcbh = ?, gmsfhm = ?
                                   where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ?",
                                 p_objReg.CYZD, p_objReg.CYZD1, p_objReg.CYZDGJDM, p_objReg.CYQK, p_objReg.RYQK, p_objReg.ZWYY, p_objReg.SFSNZY, p_objReg.SNZZDJH,
                                 p_objReg.ZYYY, p_objReg.ZYLX, p_objReg.CYRQ, p_objReg.GRCBH, p_objReg.GMSFHM,
                                 p_strRegisterID, p_strJZJLH, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateYBZYRegStatus(string p_strRegisterID, string p_strJZJLH, string p_strStatus, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_galretia_zydj set status_int = ?
                                   where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ?",
                                 Convert.ToInt32(p_strStatus), p_strRegisterID, p_strJZJLH, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateYBZYRegPH(string p_strRegisterID, string p_strJZJLH, string p_strPH, string p_strJSYWH, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_galretia_zydj set ph_vchr = ?, jsywh_vchr = ?
                                   where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ?",
                                 p_strPH, p_strJSYWH, p_strRegisterID, p_strJZJLH, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetBedNo(string p_strRegisterID, out string p_strBedNo, string p_strHjalririaID)
        {
            p_strBedNo = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select cwh from t_ins_galretia_zydj
                                        where registerid_chr = ? and hjalririaid_chr = ?
                                        order by createdate_dat desc", out dtResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
            {
                p_strBedNo = dtResult.Rows[0]["cwh"].ToString();
            }
            return lngRes;
        }
        #endregion

        #region 住院结算
        [AutoComplete]
        public long m_lngInsertInpPay(string p_strRegisterID, string p_strJZJLH, string p_strInvoiceNo, string p_strChargeNo, clsGALRIRAZyjsfh_VO p_objCharge, int p_intType, string p_strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(p_objCharge, lstColumn, lstValue);
            lstColumn.AddRange(new string[] { "registerid_chr", "jzjlh_vchr", "invoiceno_vchr", "chargeno_vchr", "type_int", "hjalririaid_chr", "status_int", "createdate_dat" });
            lstValue.AddRange(new object[] { p_strRegisterID, p_strJZJLH, p_strInvoiceNo, p_strChargeNo, p_intType, p_strHjalririaID, 1, DateTime.Now });
            return m_lngInsert("t_ins_galretia_zyjs", lstColumn, lstValue);
        }

        [AutoComplete]
        public long m_lngUpdateInpPay(string p_strJZJLH, string p_strJSYWH, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_galretia_zyjs set status_int = -1
                                   where jzjlh_vchr = ? and jsywh = ? and hjalririaid_chr = ?", p_strJZJLH, p_strJSYWH, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngInpPayInfo_Turn(string p_strInvoiceNo, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select * from t_ins_galretia_zyjs
                                 where invoiceno_vchr = ? and hjalririaid_chr = ? and status_int = 1", out p_dtResult, p_strInvoiceNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngInpPayInfobyChargeNo(string p_strChargeNo, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select * from t_ins_galretia_zyjs
                                 where chargeno_vchr = ? and hjalririaid_chr = ? and status_int = 1", out p_dtResult, p_strChargeNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngInpPayDetail(string p_strJZJLH, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select * from t_ins_galretia_zyjs
                                 where jzjlh_vchr = ? and hjalririaid_chr = ? and status_int = 1", out p_dtResult, p_strJZJLH, p_strHjalririaID);
        }

        /// <summary>
        /// 期间内住院医保结算及其登记的出院诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeICD(DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select j.jzjlh_vchr, j.jsywh, j.invoiceno_vchr, j.jsrq, r.xm, r.zyh, r.cyzd, r.cyzdgjdm, j.registerid_chr
                                  from t_ins_galretia_zyjs j
                                  left join t_ins_galretia_zydj r
                                    on r.registerid_chr = j.registerid_chr and r.jzjlh_vchr = j.jzjlh_vchr and r.hjalririaid_chr = j.hjalririaid_chr
                                 where j.hjalririaid_chr = ? and j.status_int = 1
                                   and j.createdate_dat >= ? and j.createdate_dat < ?
                                 order by j.createdate_dat", out p_dtResult, p_strHjalririaID, p_dtmBegin.Date, p_dtmEnd.Date.AddDays(1));
        }
        #endregion

        #region 门诊结算 / POS
        [AutoComplete]
        public long m_lngSaveYbCharge(List<string> p_lstRecipeID, string p_strPatientID, string p_strCBH, clsZSTHZMzjsfh_VO p_objCharge, string p_strPosResult, int p_intPayResult, string p_strInvoiceNo, string p_strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(p_objCharge, lstColumn, lstValue);
            lstColumn.AddRange(new string[] { "recipeid_vchr", "patientid_chr", "grsxh", "posresult_vchr", "payresult_int", "invoiceno_vchr", "hjalririaid_chr", "status_int", "createdate_dat" });
            lstValue.AddRange(new object[] { p_lstRecipeID == null ? string.Empty : string.Join(",", p_lstRecipeID.ToArray()), p_strPatientID, p_strCBH, p_strPosResult, p_intPayResult, p_strInvoiceNo, p_strHjalririaID, 1, DateTime.Now });
            return m_lngInsert("t_ins_galretia_mzjs", lstColumn, lstValue);
        }

        [AutoComplete]
        public long m_lngInpPayInfo_MZTurn(string p_strInvoiceNo, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select * from t_ins_galretia_mzjs
                                 where invoiceno_vchr = ? and hjalririaid_chr = ? and status_int = 1", out p_dtResult, p_strInvoiceNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateInpPay_MZ(string p_strJZJLH, string p_strJSYWH, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_galretia_mzjs set status_int = -1
                                   where jzjlh = ? and jsywh = ? and hjalririaid_chr = ?", p_strJZJLH, p_strJSYWH, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngSavePosCharge(string p_strInvoiceNo, string p_strPosInfo, int p_intType, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_galretia_pos (invoiceno_vchr, posinfo_vchr, type_int, hjalririaid_chr, status_int, createdate_dat)
                                  values (?, ?, ?, ?, 1, ?)", p_strInvoiceNo, p_strPosInfo, p_intType, p_strHjalririaID, DateTime.Now);
        }

        [AutoComplete]
        public long m_lngInpPayInfo_POSTurn(string p_strInvoiceNo, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select * from t_ins_galretia_pos
                                 where invoiceno_vchr = ? and hjalririaid_chr = ? and status_int = 1", out p_dtResult, p_strInvoiceNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdatePosCharge(string p_strInvoiceNo, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_galretia_pos set status_int = -1
                                   where invoiceno_vchr = ? and hjalririaid_chr = ?", p_strInvoiceNo, p_strHjalririaID);
        }
        #endregion

        #region 查询 / 月结
        /// <summary>
        /// 某日医保病人: p_intType 0 门诊结算, 1 住院登记
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(DateTime p_dtmDate, int p_intType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            if (p_intType == 0)
            {
                return m_lngQuery(@"select patientid_chr, grsxh, jzjlh, jsywh, invoiceno_vchr, ylfyze, createdate_dat
                                      from t_ins_galretia_mzjs
                                     where hjalririaid_chr = ? and status_int = 1 and createdate_dat >= ? and createdate_dat < ?
                                     order by createdate_dat", out p_dtResult, p_strHjalririaID, p_dtmDate.Date, p_dtmDate.Date.AddDays(1));
            }
            return m_lngQuery(@"select registerid_chr, xm, gmsfhm, grcbh, jzjlh_vchr, zyh, createdate_dat
                                  from t_ins_galretia_zydj
                                 where hjalririaid_chr = ? and status_int <> -1 and createdate_dat >= ? and createdate_dat < ?
                                 order by createdate_dat", out p_dtResult, p_strHjalririaID, p_dtmDate.Date, p_dtmDate.Date.AddDays(1));
        }

        /// <summary>
        /// 期间内医保结算: p_intType 0 门诊 1 住院; 汇总为一行合计, 明细为每笔
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeTotal(DateTime p_dtmBegin, DateTime p_dtmEnd, int p_intType, bool p_blnIsDetail, out DataTable p_dtResult, string p_strHjalririaID)
        {
            string strTable = p_intType == 0 ? "t_ins_galretia_mzjs" : "t_ins_galretia_zyjs";
            string strSQL;
            if (p_blnIsDetail)
            {
                strSQL = "select * from " + strTable + " where hjalririaid_chr = ? and status_int = 1 and createdate_dat >= ? and createdate_dat < ? order by createdate_dat";
            }
            else
            {
                strSQL = @"select count(1) as rs,
                                  sum(to_number(coalesce(nullif(ylfyze, ''), '0'))) as ylfyze,
                                  sum(to_number(coalesce(nullif(tczfje, ''), '0'))) as tczfje,
                                  sum(to_number(coalesce(nullif(xjzfeje, ''), '0'))) as xjzfeje,
                                  sum(to_number(coalesce(nullif(xjzfuje, ''), '0'))) as xjzfuje
                             from " + strTable + @"
                            where hjalririaid_chr = ? and status_int = 1 and createdate_dat >= ? and createdate_dat < ?";
            }
            return m_lngQuery(strSQL, out p_dtResult, p_strHjalririaID, p_dtmBegin.Date, p_dtmEnd.Date.AddDays(1));
        }

        /// <summary>
        /// 门诊处方明细(处方单据号/项目/数量/金额); 处方明细表 t_opr_outpatientrecipedetail 尚不在 db/schema.sql
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsOutpatrecipedeInfo(string p_strRecipeID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select d.outpatrecipeid_chr as ""处方单据号"", d.itemid_chr, a.itemname_vchr, a.itemcode_vchr, m.ybcode_vchr,
                                       d.qty_dec, d.unitprice_mny, d.totalmny_dec
                                  from t_opr_outpatientrecipedetail d
                                  left join t_bse_chargeitem a on a.itemid_chr = d.itemid_chr and a.hjalririaid_chr = ?
                                  left join t_ins_galretia_matchcode m on m.itemid_chr = d.itemid_chr and m.hjalririaid_chr = ?
                                 where d.outpatrecipeid_chr = ?", out p_dtResult, p_strHjalririaID, p_strHjalririaID, p_strRecipeID);
        }
        #endregion
    }
}
