using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Globalization;
using System.Security.Principal;
using System.Text.RegularExpressions;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Svc
{
    /// <summary>
    /// 科研统计(256 Inf_clsScienceStat_Serv, clsDcl_ScienceStat): 审核日期段内、合乎项目结果条件的已审核结果及其病人
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsScienceStat_Serv : clsMiddleTierBase
    {
        private const string c_strResultSelect = @"select p.application_id_chr, s.patient_name_vchr as patientname, s.sex_chr as sex, s.age_chr as age,
       nvl(s.inpatientid_chr, s.patientcardid_chr) as inhjalririano, c.check_item_id_chr, c.check_item_name_vchr as itemname, c.result_vchr as itemresult,
       c.unit_vchr, to_char(p.confirm_dat, 'yyyy-mm-dd hh24:mi:ss') as checkdate, d.deptname_vchr as deptname, f.lastname_vchr as confimname, s.sample_type_id_chr
  from t_opr_lis_check_result c
  join t_opr_lis_app_report p on p.application_id_chr = c.application_id_chr and p.hjalririaid_chr = c.hjalririaid_chr and p.status_int = 3
  join t_opr_lis_app_sample_relation r on r.application_id_chr = c.application_id_chr and r.hjalririaid_chr = c.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee f on f.empid_chr = p.confirmer_id_chr and f.hjalririaid_chr = p.hjalririaid_chr
 where c.hjalririaid_chr = ? and c.status_int = 1 and p.confirm_dat between cast(? as timestamp) and cast(? as timestamp)";

        /// <summary>
        /// 检验类别、标本类型与检验项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetLISCataraySampleItem(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtCheckCategory, out DataTable p_dtSample, out DataTable p_dtCheckItem)
        {
            p_dtSample = null;
            p_dtCheckItem = null;
            long lngRes = clsParameterSqlTool.s_lngQuery("select check_category_id_chr, check_category_desc_vchr from t_bse_lis_check_category where hjalririaid_chr = ? order by check_category_id_chr", out p_dtCheckCategory, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select sample_type_id_chr, sample_type_desc_vchr from t_aid_lis_sampletype where hjalririaid_chr = ? order by sample_type_id_chr", out p_dtSample, p_strHjalririaID);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select check_item_id_chr, check_item_name_vchr, check_category_id_chr from t_bse_lis_check_item where hjalririaid_chr = ? order by check_item_id_chr", out p_dtCheckItem, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 合乎条件的结果(p_dtResult, 一行一个结果)
        /// </summary>
        [AutoComplete]
        public long m_lngGetScienceStatByCondition(IPrincipal p_objPrincipal, string p_strSampleTypeID, string p_strDatFrom, string p_strDatTo, string p_strAgeFrom, string p_strAgeTo, string p_strSex, string p_strHjalririaID, clsLisScienceStatItemQueryCondition[] p_objRecordArr, out DataTable p_dtResult)
        {
            return s_lngScienceStat(p_strSampleTypeID, p_strDatFrom, p_strDatTo, p_strAgeFrom, p_strAgeTo, p_strSex, p_strHjalririaID, p_objRecordArr, out p_dtResult);
        }

        /// <summary>
        /// 合乎条件的申请单(dtbHead)及其结果(dtbDetail)
        /// </summary>
        [AutoComplete]
        public long m_lngGetScienceStatByCondition(IPrincipal p_objPrincipal, string p_strSampleTypeID, string p_strDatFrom, string p_strDatTo, string p_strAgeFrom, string p_strAgeTo, string p_strSex, string p_strHjalririaID, clsLisScienceStatItemQueryCondition[] p_objRecordArr, out DataTable dtbHead, out DataTable dtbDetail)
        {
            dtbHead = null;
            long lngRes = s_lngScienceStat(p_strSampleTypeID, p_strDatFrom, p_strDatTo, p_strAgeFrom, p_strAgeTo, p_strSex, p_strHjalririaID, p_objRecordArr, out dtbDetail);
            if (lngRes > 0)
            {
                dtbHead = new DataView(dtbDetail).ToTable(true, "application_id_chr", "patientname", "sex", "age", "inhjalririano", "checkdate", "deptname", "confimname");
            }
            return lngRes;
        }

        /// <summary>
        /// 已审核结果: 标本类型、性别为空时不限; 年龄(取年龄的数字)在起止之间; 每个项目条件为 下限比较 下限值 [且|或 上限比较 上限值],
        /// 有项目条件时只取这些项目中合乎条件的结果
        /// </summary>
        internal static long s_lngScienceStat(string p_strSampleTypeID, string p_strDatFrom, string p_strDatTo, string p_strAgeFrom, string p_strAgeTo, string p_strSex, string p_strHjalririaID, clsLisScienceStatItemQueryCondition[] p_objRecordArr, out DataTable p_dtResult)
        {
            List<object> lstParm = new List<object> { p_strHjalririaID, p_strDatFrom, p_strDatTo };
            string strSql = c_strResultSelect;
            if (!string.IsNullOrEmpty(p_strSampleTypeID))
            {
                strSql += " and s.sample_type_id_chr = ?";
                lstParm.Add(p_strSampleTypeID);
            }
            if (!string.IsNullOrEmpty(p_strSex))
            {
                strSql += " and s.sex_chr = ?";
                lstParm.Add(p_strSex);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by p.confirm_dat, c.application_id_chr, c.check_item_id_chr", out p_dtResult, lstParm.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            double dblAgeFrom, dblAgeTo;
            bool blnAgeFrom = s_blnNumber(p_strAgeFrom, out dblAgeFrom);
            bool blnAgeTo = s_blnNumber(p_strAgeTo, out dblAgeTo);
            for (int i = p_dtResult.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = p_dtResult.Rows[i];
                double dblAge;
                bool blnKeep = true;
                if ((blnAgeFrom || blnAgeTo) && s_blnNumber(dr["age"].ToString(), out dblAge))
                {
                    blnKeep = (!blnAgeFrom || dblAge >= dblAgeFrom) && (!blnAgeTo || dblAge <= dblAgeTo);
                }
                if (blnKeep && p_objRecordArr != null && p_objRecordArr.Length > 0)
                {
                    blnKeep = false;
                    foreach (clsLisScienceStatItemQueryCondition objCondition in p_objRecordArr)
                    {
                        if (objCondition.m_strCheckItemID == dr["check_item_id_chr"].ToString().Trim() && s_blnMatch(objCondition, dr["itemresult"].ToString()))
                        {
                            blnKeep = true;
                            break;
                        }
                    }
                }
                if (!blnKeep)
                {
                    p_dtResult.Rows.RemoveAt(i);
                }
            }
            p_dtResult.AcceptChanges();
            return lngRes;
        }

        private static bool s_blnNumber(string p_strValue, out double p_dblValue)
        {
            Match m = Regex.Match(p_strValue ?? "", @"-?\d+(\.\d+)?");
            p_dblValue = 0;
            return m.Success && double.TryParse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out p_dblValue);
        }

        private static bool s_blnCompare(string p_strCompare, string p_strLimit, double p_dblValue, string p_strResult)
        {
            double dblLimit;
            if (string.IsNullOrEmpty(p_strCompare))
            {
                return true;
            }
            if (!s_blnNumber(p_strLimit, out dblLimit))
            {
                return p_strCompare.Contains("=") && p_strResult.Trim() == (p_strLimit ?? "").Trim();
            }
            switch (p_strCompare.Trim())
            {
                case ">": return p_dblValue > dblLimit;
                case ">=": return p_dblValue >= dblLimit;
                case "<": return p_dblValue < dblLimit;
                case "<=": return p_dblValue <= dblLimit;
                case "<>": case "!=": return p_dblValue != dblLimit;
                default: return p_dblValue == dblLimit;
            }
        }

        private static bool s_blnMatch(clsLisScienceStatItemQueryCondition p_objCondition, string p_strResult)
        {
            double dblValue;
            s_blnNumber(p_strResult, out dblValue);
            bool blnLow = s_blnCompare(p_objCondition.m_strLowCondition, p_objCondition.m_strLowResult, dblValue, p_strResult);
            if (string.IsNullOrEmpty(p_objCondition.m_strUpCondition))
            {
                return blnLow;
            }
            bool blnUp = s_blnCompare(p_objCondition.m_strUpCondition, p_objCondition.m_strUpResult, dblValue, p_strResult);
            string strRelation = (p_objCondition.m_strResultRelation ?? "").Trim().ToLower();
            return strRelation == "或" || strRelation == "or" ? blnLow || blnUp : blnLow && blnUp;
        }

        /// <summary>
        /// 年龄文字的天数(岁、月、天)
        /// </summary>
        public int m_intChangeToDays(string p_strAge)
        {
            double dblAge;
            if (!s_blnNumber(p_strAge, out dblAge))
            {
                return 0;
            }
            return (int)(p_strAge.Contains("月") ? dblAge * 30 : p_strAge.Contains("天") ? dblAge : dblAge * 365);
        }
    }

    /// <summary>
    /// 科研统计(非实时, 256 Inf_clsScienceStat_NotRealTime): 同 clsScienceStat_Serv
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsScienceStat_NotRealTime : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetScienceStatByCondition(IPrincipal p_objPrincipal, string p_strSampleTypeID, string p_strDatFrom, string p_strDatTo, string p_strAgeFrom, string p_strAgeTo, string p_strSex, string p_strHjalririaID, clsLisScienceStatItemQueryCondition[] p_objRecordArr, out DataTable p_dtResult)
        {
            return clsScienceStat_Serv.s_lngScienceStat(p_strSampleTypeID, p_strDatFrom, p_strDatTo, p_strAgeFrom, p_strAgeTo, p_strSex, p_strHjalririaID, p_objRecordArr, out p_dtResult);
        }
    }

    /// <summary>
    /// 项目科研统计(256 frmScienceRpt_obdatix, Inf_clsLisScienceRptSvc): 审核日期段内一个项目(为空或 0 时全部)的已审核结果
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisScienceRptSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetScienceStat(string p_strDateFrom, string p_strDateTo, string p_strItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            clsLisScienceStatItemQueryCondition[] objConditionArr = null;
            if (!string.IsNullOrEmpty(p_strItemID) && p_strItemID != "0")
            {
                objConditionArr = new clsLisScienceStatItemQueryCondition[] { new clsLisScienceStatItemQueryCondition() };
                objConditionArr[0].m_strCheckItemID = p_strItemID;
            }
            return clsScienceStat_Serv.s_lngScienceStat(null, p_strDateFrom, p_strDateTo, null, null, null, p_strHjalririaID, objConditionArr, out p_dtResult);
        }
    }
}
