using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.CPPJ3YB.Svc;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.GYYB_YH.Svc
{
    /// <summary>
    /// 医保(179 Inf_clsInsGYYB_YHQuery)查询: HIS 的病人、处方、医嘱、费用与床位, 收费项目的医保编码
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGYYB_YHQuery : clsSvc_GDTraceCodeBase
    {
        public clsInsGYYB_YHQuery()
            : base()
        {
            this.strObjectName = "clsInsGYYB_YHQuery";
        }

        private const string c_strYBCodeSelect = @"select itemid_chr, itemcode_vchr, itemname_vchr, itemspec_vchr, itemunit_chr, itemprice_mny, insuranceid_chr as ybcode
                                                     from t_bse_chargeitem where hjalririaid_chr = ? and insuranceid_chr is not null";

        [AutoComplete]
        public long m_lngGetPatientHisInfoonly(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult)
        {
            return new clsInsGZPJ3Query().m_lngGetPatientHisInfoonly(p_strHjalririaID, p_strRegisteId, out dtResult);
        }

        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt)
        {
            return new clsInsGZPJ3Query().m_mthGetDepartmentByUserID(p_strHjalririaID, strEmpID, out p_dt);
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(string p_strHjalririaID, IPrincipal p_objPrincipal, string ID, Int32 type, out DataTable dt)
        {
            return m_lngGetChargeInfoByID(p_strHjalririaID, p_objPrincipal, ID, type, 0, out dt);
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(string p_strHjalririaID, IPrincipal p_objPrincipal, string ID, Int32 type, Int32 searchType, out DataTable dt)
        {
            return new clsInsGZPJ3Query().m_lngGetChargeInfoByID(p_objPrincipal, ID, type, searchType, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 有医保编码的收费项目(ybcode)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBCode(string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery(c_strYBCodeSelect + " order by itemcode_vchr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 所列院内编码(itemcode_vchr)的医保编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBCode(string p_strHjalririaID, List<string> lstHisCode, out DataTable dtResult)
        {
            if (lstHisCode == null || lstHisCode.Count == 0)
            {
                dtResult = m_dtEmpty("itemid_chr", "itemcode_vchr", "itemname_vchr", "ybcode");
                return 1;
            }
            List<object> lstParam = new List<object>(new object[] { p_strHjalririaID });
            string strIn = m_strInList(lstHisCode, lstParam);
            return m_lngQuery(c_strYBCodeSelect + " and itemcode_vchr in (" + strIn + ") order by itemcode_vchr", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 按名称、编码或医保编码查找
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBCode(string p_strHjalririaID, out DataTable p_dtbResult, string p_strContent)
        {
            string strLike = "%" + (p_strContent ?? "").ToUpper() + "%";
            return m_lngQuery(c_strYBCodeSelect + " and (upper(itemname_vchr) like ? or upper(itemcode_vchr) like ? or upper(insuranceid_chr) like ?) order by itemcode_vchr",
                              out p_dtbResult, p_strHjalririaID, strLike, strLike, strLike);
        }

        /// <summary>
        /// 本地医保字典(yb_dictionary): aaa100 代码类别, aaa102 代码, aaa103 名称
        /// </summary>
        [AutoComplete]
        public long m_mthGetYiBaoCodeInfo(string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery("select dmbh as aaa100, code as aaa102, content as aaa103 from yb_dictionary where hjalririaid_chr = ? order by dmbh, code", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 住院费用明细(医保编码、单价、数量、金额, 上传标志)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdChargeDetail(string p_strHjalririaID, string m_strRegisteid, string akc190, out DataTable dtResult)
        {
            return m_lngQuery(@"select a.pchargeid_chr, a.chargeitemid_chr, a.chargeitemname_chr, b.itemcode_vchr, b.insuranceid_chr as ybcode, a.unitprice_dec, a.amount_dec,
                                       a.totalmoney_dec, a.create_dat, a.createarea_chr, a.doctor_vchr, nvl(a.sendflag_int, 0) as sendflag_int, ? as akc190
                                  from t_opr_bih_patientcharge a
                                  left join t_bse_chargeitem b on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 where a.registerid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 1
                                 order by a.create_dat", out dtResult, akc190, m_strRegisteid, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsBaseCharegeItemCat_VO[] objResult)
        {
            return new jalmeDor.Ins.GALRETIA.Svc.clsYBGALRETIASvc().m_lngFindChargeItemCatList(out objResult, p_strHjalririaID);
        }

        /// <summary>
        /// 收费项目: intDoneStats 1 有医保编码 2 无医保编码 其它全部; 类别 "-1" 为全部
        /// </summary>
        [AutoComplete]
        public long m_mthFindBaseChargeItem(string p_strHjalririaID, List<string> p_glstCatID, string strContent, int intDoneStats, out DataTable dt)
        {
            List<object> lstParam = new List<object>(new object[] { p_strHjalririaID });
            string strSQL = @"select itemid_chr, itemcode_vchr, itemname_vchr, itemspec_vchr, itemunit_chr, itemprice_mny, itemcatid_chr, insuranceid_chr as ybcode
                                from t_bse_chargeitem where hjalririaid_chr = ? and coalesce(ifstop_int, 0) = 0";
            if (p_glstCatID != null && p_glstCatID.Count > 0 && !p_glstCatID.Contains("-1"))
                strSQL += " and itemcatid_chr in (" + m_strInList(p_glstCatID, lstParam) + ")";
            if (!string.IsNullOrEmpty(strContent))
            {
                strSQL += " and (upper(itemname_vchr) like ? or upper(itemcode_vchr) like ?)";
                lstParam.Add("%" + strContent.ToUpper() + "%");
                lstParam.Add("%" + strContent.ToUpper() + "%");
            }
            if (intDoneStats == 1)
                strSQL += " and insuranceid_chr is not null";
            else if (intDoneStats == 2)
                strSQL += " and insuranceid_chr is null";
            return m_lngQuery(strSQL + " order by itemcode_vchr", out dt, lstParam.ToArray());
        }

        /// <summary>
        /// 门诊处方的西药明细
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail1(string p_strHjalririaID, string RecID, out DataTable dt)
        {
            return m_lngQuery(@"select d.outpatrecipedeid_chr, d.itemid_chr, d.itemname_vchr, c.itemcode_vchr, c.insuranceid_chr as ybcode, d.itemspec_vchr, d.qty_dec,
                                       d.unitprice_mny, d.tolprice_mny, d.days_int, d.usageid_chr, d.freqid_chr, d.dosage_dec, d.dosageunit_chr
                                  from t_opr_outpatientpwmrecipede d
                                  left join t_bse_chargeitem c on c.itemid_chr = d.itemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                                 where d.outpatrecipeid_chr = ? and d.hjalririaid_chr = ?", out dt, RecID, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱的住院费用
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemByOrderID(string p_strHjalririaID, string OrderID, out DataTable dt)
        {
            return m_lngQuery(@"select a.pchargeid_chr, a.chargeitemid_chr, a.chargeitemname_chr, a.unitprice_dec, a.amount_dec, a.totalmoney_dec, b.insuranceid_chr as ybcode
                                  from t_opr_bih_patientcharge a
                                  left join t_bse_chargeitem b on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 where a.orderid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 1", out dt, OrderID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱
        /// </summary>
        [AutoComplete]
        public long m_mthGetOrderInfo(string p_strHjalririaID, string p_strRegisterID, out DataTable resultTable)
        {
            return m_lngQuery(@"select orderid_chr, name_vchr, executetype_int, startdate_dat, finishdate_dat, dosage_dec, dosageunit_chr, execfreqname_chr, get_dec, getunit_chr,
                                       doctorid_chr, doctor_vchr, status_int
                                  from t_opr_bih_order where registerid_chr = ? and hjalririaid_chr = ? order by createdate_dat", out resultTable, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 床位(按床位ID或床号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedNo(string p_strHjalririaID, string p_strcodeID, out DataTable dtResult)
        {
            return m_lngQuery("select areaid_chr, bedid_chr, code_chr from t_bse_bed where (bedid_chr = ? or code_chr = ?) and hjalririaid_chr = ?", out dtResult, p_strcodeID, p_strcodeID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPatientDataByCardNo(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBQuery().m_lngGetPatientDataByCardNo(p_strCardNo, p_strHjalririaID, out p_dtbResult);
        }
    }

    /// <summary>
    /// 医保(179 Inf_clsInsGYYB_YHUpdate)更新: 费用上传标志, 进销存上传记录
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsInsGYYB_YHUpdate : clsSvc_GDTraceCodeBase
    {
        public clsInsGYYB_YHUpdate()
            : base()
        {
            this.strObjectName = "clsInsGYYB_YHUpdate";
        }

        /// <summary>
        /// 费用上传标志: intIndexType 1 住院费用(pchargeid_chr), 其它门诊处方明细(outpatrecipedeid_chr, 记入 t_ins_renlera_mzsend)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBStatus(int intIndexType, List<string> strListID, string p_strState, string p_strHjalririaID)
        {
            if (strListID == null || strListID.Count == 0)
                return 1;
            if (intIndexType == 1)
                return new jalmeDor.Ins.RENLERA.Svc.clsInsYBUpdate().m_lngUpdateSendFlag(strListID, p_strState, p_strHjalririaID);
            long lngRes = 1;
            foreach (string strId in strListID)
            {
                lngRes = m_lngExecute("delete from t_ins_renlera_mzsend where itemid_chr = ? and hjalririaid_chr = ?", strId, p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                lngRes = m_lngExecute("insert into t_ins_renlera_mzsend (itemid_chr, sendflag_int, oper_dat, hjalririaid_chr) values (?, to_number(?), ?, ?)",
                                      strId, p_strState, DateTime.Now, p_strHjalririaID);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateYBUploadState(List<String> p_lstSERIESID, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.ExamineAndRemind.Svc.clsSvc_ExamineAndRemind_Update().m_lngUpdateYBUploadState(p_lstSERIESID, p_strHjalririaID);
        }
    }
}
