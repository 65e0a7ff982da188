using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Reflection;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 业务层：药品不良反应报告卡 (t_opr_medbadnesscard 与其药品 t_opr_medbadnesscardmed；列名为 VO 字段名加类型后缀 _vchr/_int/_dat/_dec) 的查询、审核，
    /// 与填卡时的药品、用法查找
    /// 调用者: Opd.Doctor.Rpt.Gui (clsDcl_MedBadnessCard，接口 Inf_clsMedBadnessCardSvc)；Opd.Doctor.Gui 的同名接口
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsMedBadnessCardSvc : clsMiddleTierBase
    {
        /// <summary>VO 的字段 m_strSeqId 对应列 seqid_vchr (m_int.. _int, m_dt../m_dtp.. _dat, m_dec.. _dec)</summary>
        private static T s_objToVO<T>(DataRow p_dr) where T : new()
        {
            T objVO = new T();
            foreach (FieldInfo objField in typeof(T).GetFields())
            {
                string strName = objField.Name.Substring(2);
                int intPrefix = 0;
                while (intPrefix < strName.Length && char.IsLower(strName[intPrefix]))
                    intPrefix++;
                string strSuffix = objField.FieldType == typeof(string) ? "_vchr" : objField.FieldType == typeof(int) ? "_int"
                    : objField.FieldType == typeof(DateTime) ? "_dat" : objField.FieldType == typeof(decimal) ? "_dec" : null;
                string strColumn = strName.Substring(intPrefix).ToLower() + strSuffix;
                if (strSuffix == null || !p_dr.Table.Columns.Contains(strColumn) || p_dr[strColumn] == DBNull.Value)
                    continue;
                objField.SetValue(objVO, objField.FieldType == typeof(string) ? p_dr[strColumn].ToString() : Convert.ChangeType(p_dr[strColumn], objField.FieldType));
            }
            return objVO;
        }

        /// <summary>
        /// 报告日期在 [p_dtBegin, p_dtEnd] 内的卡片 (连同药品)；p_strPatientCard 诊疗卡号或门诊号 (空为全部)；
        /// p_intAuditing 0 未审核、1 审核通过、-1 审核不通过，其它值不按审核状态过滤
        /// </summary>
        [AutoComplete]
        public long m_lngQueryMedbadnessCard(DateTime p_dtBegin, DateTime p_dtEnd, string p_strPatientCard, int p_intAuditing, string p_strHjalririaID, out List<clsMedBadnessCardVO> p_lstCard)
        {
            p_lstCard = new List<clsMedBadnessCardVO>();
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtBegin, p_dtEnd };
            string strSql = "select * from t_opr_medbadnesscard a where a.hjalririaid_chr = ? and a.badness_bgdate_dat between ? and ?";
            if (!string.IsNullOrEmpty(p_strPatientCard))
            {
                strSql += @" and (a.clinicno_vchr = ? or a.patientid_vchr in (select c.patientid_chr from t_bse_patientcard c where c.patientcardid_chr = ? and c.hjalririaid_chr = a.hjalririaid_chr))";
                lstValue.Add(p_strPatientCard);
                lstValue.Add(p_strPatientCard);
            }
            if (p_intAuditing == 0 || p_intAuditing == 1 || p_intAuditing == -1)
            {
                strSql += " and coalesce(a.auditingstatus_int, 0) = ?";
                lstValue.Add(p_intAuditing);
            }
            DataTable dtCard;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by a.badness_bgdate_dat", out dtCard, lstValue.ToArray());
            if (lngRes <= 0)
                return lngRes;
            foreach (DataRow drCard in dtCard.Rows)
            {
                clsMedBadnessCardVO objCard = s_objToVO<clsMedBadnessCardVO>(drCard);
                DataTable dtMed;
                lngRes = clsParameterSqlTool.s_lngQuery("select * from t_opr_medbadnesscardmed where seqid_vchr = ? and hjalririaid_chr = ? order by rowno_int", out dtMed, objCard.m_strSeqId, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
                foreach (DataRow drMed in dtMed.Rows)
                    objCard.m_lstBadnessMed.Add(s_objToVO<clsMedBadnessCardMedVO>(drMed));
                p_lstCard.Add(objCard);
            }
            return lngRes;
        }

        /// <summary>
        /// 审核卡片：p_intAuditingStatus 1 通过、-1 不通过，记下审核人与时间
        /// </summary>
        [AutoComplete]
        public long m_lngAuditingMedbadnessCard(string p_strSeqId, int p_intAuditingStatus, string p_strAuditingEmpId, string p_strAuditingEmpName, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_medbadnesscard set auditingstatus_int = ?, auditingempid_vchr = ?, auditingempname_vchr = ?, auditingtime_dat = sysdate
                                                       where seqid_vchr = ? and hjalririaid_chr = ?", p_intAuditingStatus, p_strAuditingEmpId, p_strAuditingEmpName, p_strSeqId, p_strHjalririaID);
        }

        /// <summary>
        /// 在用药品中查找 (名称、拼音码、助记码以 p_strKey 开头)
        /// </summary>
        [AutoComplete]
        public long m_lngMedBadnessCard_MedQuery(string p_strKey, string p_strHjalririaID, out List<clsMedBadnessCardMedVO> p_lstMed)
        {
            p_lstMed = new List<clsMedBadnessCardMedVO>();
            DataTable dtMed;
            string strKey = (p_strKey ?? "").Trim().ToUpper() + "%";
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicineid_chr, medicinename_vchr, medicinepreptype_chr, medspec_vchr, productorid_chr, dosage_dec, dosageunit_chr, usageid_chr
                                                             from t_bse_medicine
                                                            where hjalririaid_chr = ? and coalesce(ifstop_int, 0) = 0 and coalesce(deleted_int, 0) = 0
                                                              and (upper(medicinename_vchr) like ? or upper(pycode_chr) like ? or upper(assistcode_chr) like ?)
                                                            order by medicineid_chr", out dtMed, p_strHjalririaID, strKey, strKey, strKey);
            if (lngRes <= 0)
                return lngRes;
            foreach (DataRow dr in dtMed.Rows)
            {
                clsMedBadnessCardMedVO objMed = new clsMedBadnessCardMedVO();
                objMed.m_strItemId = dr["medicineid_chr"].ToString().Trim();
                objMed.m_strItemName = objMed.m_strItemCommonName = dr["medicinename_vchr"].ToString().Trim();
                objMed.m_strMedIcineprepType = dr["medicinepreptype_chr"].ToString().Trim();
                objMed.m_strItemSpec = dr["medspec_vchr"].ToString().Trim();
                objMed.m_strProductorid = dr["productorid_chr"].ToString().Trim();
                objMed.m_decDosage = dr["dosage_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["dosage_dec"]);
                objMed.m_strDosageUnit = dr["dosageunit_chr"].ToString().Trim();
                objMed.m_strUsageId = dr["usageid_chr"].ToString().Trim();
                p_lstMed.Add(objMed);
            }
            return lngRes;
        }

        /// <summary>
        /// 用法查找：p_strKey 匹配编码、拼音码或名称；p_strKey 为空时给药品 p_strItemId 的默认用法
        /// </summary>
        [AutoComplete]
        public long m_lngMedBadnessCard_MedUsageQuery(string p_strItemId, string p_strKey, string p_strHjalririaID, out List<clsUsageType_VO> p_lstUsageId)
        {
            p_lstUsageId = new List<clsUsageType_VO>();
            DataTable dtUsage;
            long lngRes;
            if (string.IsNullOrEmpty(p_strKey))
                lngRes = clsParameterSqlTool.s_lngQuery(@"select u.usageid_chr, u.usagename_vchr, u.usercode_chr, u.pycode_vchr, u.wbcode_vchr from t_bse_usagetype u, t_bse_medicine m
                                                           where m.medicineid_chr = ? and m.hjalririaid_chr = ? and u.usageid_chr = m.usageid_chr and u.hjalririaid_chr = m.hjalririaid_chr",
                    out dtUsage, p_strItemId, p_strHjalririaID);
            else
            {
                string strKey = p_strKey.Trim().ToUpper() + "%";
                lngRes = clsParameterSqlTool.s_lngQuery(@"select usageid_chr, usagename_vchr, usercode_chr, pycode_vchr, wbcode_vchr from t_bse_usagetype
                                                           where hjalririaid_chr = ? and (upper(usercode_chr) like ? or upper(pycode_vchr) like ? or usagename_vchr like ?) order by usageid_chr",
                    out dtUsage, p_strHjalririaID, strKey, strKey, strKey);
            }
            if (lngRes <= 0)
                return lngRes;
            foreach (DataRow dr in dtUsage.Rows)
            {
                clsUsageType_VO objUsage = new clsUsageType_VO();
                objUsage.m_strUsageID = dr["usageid_chr"].ToString().Trim();
                objUsage.m_strUsageName = dr["usagename_vchr"].ToString().Trim();
                objUsage.m_strUsageCode = dr["usercode_chr"].ToString().Trim();
                objUsage.m_strUsagePYCODE = dr["pycode_vchr"].ToString().Trim();
                objUsage.m_strUsageWBCODE = dr["wbcode_vchr"].ToString().Trim();
                p_lstUsageId.Add(objUsage);
            }
            return lngRes;
        }
    }
}
