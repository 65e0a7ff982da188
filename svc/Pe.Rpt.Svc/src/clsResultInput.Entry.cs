using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检结果录入(327 clsDcl_ResultInput)的读取: 体检人列表与信息、登记的组合与套餐、组合的项目与结果、小结、疾病与建议、诊断公式、
    /// 对照到检验参数的项目与检验结果、确认信息、定义的报告
    /// </summary>
    public partial class clsResultInput
    {
        /// <summary>
        /// 体检人的列: 体检号、登记状态、登记日期、年龄、姓名、性别、卡号、单位、工种
        /// </summary>
        private const string c_strRegister = @"select r.regno_chr, r.regstatus_int, r.regdate_dat, r.patage_vchr, p.patientid_chr, p.lastname_vchr, p.sex_chr, p.idcard_chr,
       c.patientcardid_chr, r.entcode_chr, n.entname_vchr, w.wtname_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_enterprise n on n.entcode_chr = r.entcode_chr and n.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_worktype w on w.wtcode_chr = r.wtcode_chr and w.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.regstatus_int <> -1";

        /// <summary>
        /// 体检人的样本在检验中对照到体检项目(t_pe_deflisitem)的结果(别名 cr 等), 参数为体检号与医院
        /// </summary>
        private const string c_strLisResult = @"select dl.peitemid_chr, i.itemname_vchr, cr.check_item_id_chr, cr.check_item_name_vchr, cr.result_vchr, cr.unit_vchr, cr.refrange_vchr,
       cr.min_val_dec, cr.max_val_dec, cr.abnormal_flag_chr, cr.modify_dat, cr.application_id_chr
  from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
  join t_opr_lis_check_result cr on cr.application_id_chr = r.application_id_chr and cr.hjalririaid_chr = r.hjalririaid_chr and cr.status_int = 1
  join t_pe_deflisitem dl on dl.lisitemid_vchr = cr.check_item_id_chr and dl.hjalririaid_chr = cr.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = dl.peitemid_chr and i.hjalririaid_chr = dl.hjalririaid_chr";

        /// <summary>
        /// 登记日期区间内的体检人, 先登记的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string BegRegDate, string EndRegDate, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRegister + " and r.regdate_dat between ? and ? order by r.regdate_dat, r.regno_chr", out dt, p_strHjalririaID,
                DateTime.Parse(BegRegDate), DateTime.Parse(EndRegDate));
        }

        /// <summary>
        /// 登记日期区间内的体检人, 分为已有体检记录(结果已接收)的与尚无的
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string BeginDate, string EndDate, out DataTable dtReceived, out DataTable dtNotReceive, string p_strHjalririaID)
        {
            const string c_strRecord = " and exists (select 1 from t_pe_record d where d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr)";
            dtNotReceive = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strRegister + " and r.regdate_dat between ? and ?" + c_strRecord + " order by r.regdate_dat, r.regno_chr", out dtReceived,
                p_strHjalririaID, DateTime.Parse(BeginDate), DateTime.Parse(EndDate));
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngQuery(c_strRegister + " and r.regdate_dat between ? and ? and not" + c_strRecord.Substring(4) + " order by r.regdate_dat, r.regno_chr",
                out dtNotReceive, p_strHjalririaID, DateTime.Parse(BeginDate), DateTime.Parse(EndDate));
        }

        /// <summary>
        /// 体检人: intFlag 1 按体检号, 2 按诊疗卡号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByNo(string strNo, int intFlag, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRegister + " and " + s_strNoCondition(intFlag) + " order by r.regdate_dat desc", out dt, p_strHjalririaID, strNo);
        }

        /// <summary>
        /// 今天登记的体检人
        /// </summary>
        [AutoComplete]
        public long m_lngGetTodayInfo(out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRegister + " and trunc(r.regdate_dat) = trunc(sysdate) order by r.regno_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 体检号的体检人
        /// </summary>
        [AutoComplete]
        public long m_lngGetinforByRegno(string p_regno, ref DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRegister + " and r.regno_chr = ?", out dt, p_strHjalririaID, p_regno);
        }

        /// <summary>
        /// 体检人登记的套餐: sercode_chr, sername_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetSeriesNo(string strRegNo, out DataTable dtbSerise, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.sercode_chr, t.sername_vchr
  from t_pe_patientser s
  left join t_pe_itemseries t on t.sercode_chr = s.sercode_chr and t.hjalririaid_chr = s.hjalririaid_chr
 where s.regno_chr = ? and s.hjalririaid_chr = ?", out dtbSerise, strRegNo, p_strHjalririaID);
        }

        /// <summary>
        /// 套餐的组合与项目: groupcode_chr, groupname_vchr, itemid_chr, itemname_vchr, itemunit_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItem(string strSeries, out DataTable dtbCheckItem, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.groupcode_chr, g.groupname_vchr, i.itemid_chr, i.itemname_vchr, i.itemunit_vchr
  from t_pe_itemseries_entry e
  join t_pe_itemgroup g on g.groupcode_chr = e.groupcode_chr and g.hjalririaid_chr = e.hjalririaid_chr
  join t_pe_itemgroup_entry ge on ge.groupcode_chr = e.groupcode_chr and ge.hjalririaid_chr = e.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = ge.itemid_chr and i.hjalririaid_chr = ge.hjalririaid_chr
 where e.sercode_chr = ? and e.hjalririaid_chr = ?
 order by e.groupcode_chr, ge.disporder_int", out dtbCheckItem, strSeries, p_strHjalririaID);
        }

        /// <summary>
        /// 体检人登记的组合(科室名、开单项目)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemGroup(string p_strRegNo, out clsPESection_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsPESection_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select g.groupcode_chr, g.groupname_vchr, g.deptid_chr, t.deptname_vchr, g.ordericid
  from t_pe_patientitem p
  join t_pe_itemgroup g on g.groupcode_chr = p.itemcode_vchr and g.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_deptdesc t on t.deptid_chr = g.deptid_chr and t.hjalririaid_chr = g.hjalririaid_chr
 where p.regno_chr = ? and p.hjalririaid_chr = ?
 order by g.groupcode_chr", out dtbResult, p_strRegNo, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsPESection_VO> lstGroup = new List<clsPESection_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstGroup.Add(new clsPESection_VO
                    {
                        groupcode_chr = dr["groupcode_chr"].ToString().Trim(), groupname_vchr = dr["groupname_vchr"].ToString().Trim(),
                        deptid_chr = dr["deptid_chr"].ToString().Trim(), deptname = dr["deptname_vchr"].ToString().Trim(), strOrdericID = dr["ordericid"].ToString().Trim()
                    });
                }
                p_objVOArr = lstGroup.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 组合在体检人处的项目(组合所含的项目连同已录的结果: 项目、单位、结果类型、参考、结果、提示、结果医生), 体检人的疾病(dtDisease),
        /// 组合的小结
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemByRegNo(string strGroupCode, string RegNo, out DataTable dt, ref DataTable dtDisease, out clsPESummary_VO[] m_objVOArr, string strCommName,
            string p_strHjalririaID)
        {
            m_objVOArr = new clsPESummary_VO[0];
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ge.groupcode_chr, i.itemid_chr, i.itemname_vchr, i.itemunit_vchr, i.resulttype_int, i.refresult_vchr,
       nvl(e.reflower_vchr, i.reflower_vchr) as reflower_vchr, nvl(e.refupper_vchr, i.refupper_vchr) as refupper_vchr, e.result_vchr, e.hint_vchr,
       e.resultdoctid_chr, e.resultdate_dat, ge.disporder_int
  from t_pe_itemgroup_entry ge
  join t_pe_item i on i.itemid_chr = ge.itemid_chr and i.hjalririaid_chr = ge.hjalririaid_chr
  left join t_pe_record d on d.regno_chr = ? and d.hjalririaid_chr = ge.hjalririaid_chr
  left join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.itemid_chr = ge.itemid_chr and e.hjalririaid_chr = ge.hjalririaid_chr
 where ge.groupcode_chr = ? and ge.hjalririaid_chr = ?
 order by ge.disporder_int, i.itemcode_vchr", out dt, RegNo, strGroupCode, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            lngRes = clsParameterSqlTool.s_lngQuery("select regno_chr, deacode_vchr, deaname_vchr, classcode_chr from t_pe_dearecord where regno_chr = ? and hjalririaid_chr = ?",
                out dtDisease, RegNo, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            DataTable dtbSummary;
            lngRes = clsParameterSqlTool.s_lngQuery("select type_int, deptid_chr, itemrecord_chr from t_pe_summary where regno_chr = ? and itemcode_vchr = ? and hjalririaid_chr = ?",
                out dtbSummary, RegNo, strGroupCode, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsPESummary_VO> lstSummary = new List<clsPESummary_VO>();
                foreach (DataRow dr in dtbSummary.Rows)
                {
                    lstSummary.Add(new clsPESummary_VO
                    {
                        m_intType = dr["type_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["type_int"]), m_strRegNo = RegNo, m_strDeptID = dr["deptid_chr"].ToString(),
                        m_strItemCode = strGroupCode, m_strItemRecord = dr["itemrecord_chr"].ToString()
                    });
                }
                m_objVOArr = lstSummary.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 体检人的总检结论与建议
        /// </summary>
        [AutoComplete]
        public long m_lngGetAudition(string strRegNo, ref string Audition, ref string Suggestion, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select audition_vchr, suggestion_vchr from t_pe_record where regno_chr = ? and hjalririaid_chr = ?", out dtbResult,
                strRegNo, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                Audition = dtbResult.Rows[0]["audition_vchr"].ToString();
                Suggestion = dtbResult.Rows[0]["suggestion_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 疾病(连同建议的内容)
        /// </summary>
        private static clsPEDisease_VO s_objDisease(DataRow dr)
        {
            return new clsPEDisease_VO
            {
                m_strDeaCode = dr["deacode_vchr"].ToString().Trim(), m_strDeaName = dr["deaname_vchr"].ToString().Trim(),
                m_strDeaDescription = dr["deadescription_vchr"].ToString(), m_strDeaSuggestion = dr["deasuggestion_vchr"].ToString(),
                m_strPycode = dr["pycode_vchr"].ToString(), m_strWbcode = dr["wbcode_vchr"].ToString(), m_strNote = dr["note_vchr"].ToString(),
                m_strCategoryID = dr["categoryid_vchr"].ToString(), m_strItemCode = dr["itemcode_vchr"].ToString(),
                m_intDisporder = dr["disporder_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["disporder_int"]),
                m_intStatus = dr["status_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["status_int"]),
                m_intType = dr["type_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["type_int"])
            };
        }

        private const string c_strDisease = @"select d.deacode_vchr, d.deaname_vchr, d.deadescription_vchr, s.deasuggestion_vchr, d.pycode_vchr, d.wbcode_vchr, d.note_vchr,
       d.categoryid_vchr, d.itemcode_vchr, d.disporder_int, d.status_int, d.type_int
  from t_pe_disease d
  left join t_pe_deasuggestion s on s.deasuggestioncode_vchr = d.deasuggestioncode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?";

        private static long s_lngDiseases(string p_strSql, out clsPEDisease_VO[] p_objVOArr, params object[] p_objValues)
        {
            p_objVOArr = new clsPEDisease_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_objValues);
            if (lngRes > 0)
            {
                List<clsPEDisease_VO> lstDisease = new List<clsPEDisease_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstDisease.Add(s_objDisease(dr));
                }
                p_objVOArr = lstDisease.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 疾病编码的疾病; 无此疾病时 m_objVO 为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeaByCode(string strDeacode, out clsPEDisease_VO m_objVO, string p_strHjalririaID)
        {
            clsPEDisease_VO[] objVOArr;
            long lngRes = s_lngDiseases(c_strDisease + " and d.deacode_vchr = ?", out objVOArr, p_strHjalririaID, strDeacode);
            m_objVO = objVOArr.Length > 0 ? objVOArr[0] : null;
            return lngRes;
        }

        /// <summary>
        /// 名称、拼音码或五笔码以所输开头的在用疾病
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeaReport(string p_strText, out clsPEDisease_VO[] p_objVOArr, string p_strHjalririaID)
        {
            string strLike = (p_strText ?? "").Trim() + "%";
            return s_lngDiseases(c_strDisease + " and d.status_int = 1 and (d.deaname_vchr like ? or upper(d.pycode_vchr) like upper(?) or upper(d.wbcode_vchr) like upper(?)) order by d.disporder_int, d.deacode_vchr",
                out p_objVOArr, p_strHjalririaID, strLike, strLike, strLike);
        }

        /// <summary>
        /// 诊断公式(编码列表)所指的疾病
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseByFormula(List<string> ForList, out clsPEDisease_VO[] p_objVOArr, string p_strHjalririaID)
        {
            if (ForList == null || ForList.Count == 0)
            {
                p_objVOArr = new clsPEDisease_VO[0];
                return 1;
            }
            List<object> lstValues = new List<object> { p_strHjalririaID, p_strHjalririaID };
            lstValues.AddRange(ForList.ConvertAll(s => (object)s));
            return s_lngDiseases(c_strDisease + " and d.deacode_vchr in (select f.deacode_vchr from t_pe_formula f where f.hjalririaid_chr = ? and f.forcode_vchr in ("
                + string.Join(", ", ForList.ConvertAll(s => "?").ToArray()) + ")) order by d.deacode_vchr", out p_objVOArr, lstValues.ToArray());
        }

        /// <summary>
        /// 体检人的疾病与其建议: deacode_vchr, deaname_vchr, deasuggestion_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeaSuggestion(string regno, out DataTable dtSuggestion, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deacode_vchr, nvl(a.deaname_vchr, d.deaname_vchr) as deaname_vchr, s.deasuggestion_vchr
  from t_pe_dearecord a
  left join t_pe_disease d on d.deacode_vchr = a.deacode_vchr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_pe_deasuggestion s on s.deasuggestioncode_vchr = d.deasuggestioncode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
 where a.regno_chr = ? and a.hjalririaid_chr = ?
 order by a.deacode_vchr", out dtSuggestion, regno, p_strHjalririaID);
        }

        /// <summary>
        /// 诊断公式的内容: forcode_vchr, forname_vchr, forcontent_vchr, deacode_vchr; p_strForlist 为逗号相隔的公式编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetForcontentByCode(string p_strForlist, out DataTable dt, string p_strHjalririaID)
        {
            List<object> lstValues = new List<object> { p_strHjalririaID };
            List<string> lstMarks = new List<string>();
            foreach (string strCode in (p_strForlist ?? "").Split(','))
            {
                lstValues.Add(strCode.Trim().Trim('\''));
                lstMarks.Add("?");
            }
            return clsParameterSqlTool.s_lngQuery("select forcode_vchr, forname_vchr, forcontent_vchr, deacode_vchr from t_pe_formula where hjalririaid_chr = ? and forcode_vchr in ("
                + string.Join(", ", lstMarks.ToArray()) + ") order by forcode_vchr", out dt, lstValues.ToArray());
        }

        /// <summary>
        /// 在用的诊断公式所用的项目(p_dtForItem: forcode_vchr, itemid_chr, flag_chr), lstFormula 为这些公式的编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetForinfor(ref DataTable p_dtForItem, ref ArrayList lstFormula, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.forcode_vchr, e.itemid_chr, e.flag_chr, f.forcontent_vchr, f.deacode_vchr
  from t_pe_formula f
  join t_pe_formula_entry e on e.forcode_vchr = f.forcode_vchr and e.hjalririaid_chr = f.hjalririaid_chr
 where f.hjalririaid_chr = ? and nvl(f.status_int, 1) = 1
 order by e.forcode_vchr, e.itemid_chr", out p_dtForItem, p_strHjalririaID);
            if (lngRes > 0)
            {
                lstFormula = lstFormula ?? new ArrayList();
                foreach (DataRow dr in p_dtForItem.Rows)
                {
                    if (!lstFormula.Contains(dr["forcode_vchr"].ToString()))
                    {
                        lstFormula.Add(dr["forcode_vchr"].ToString());
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 用到组合中项目的诊断公式: forcode_vchr, forcontent_vchr, deacode_vchr, itemid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetFormula(string p_strGroupcode, ref DataTable p_dtItemFor, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct f.forcode_vchr, f.forcontent_vchr, f.deacode_vchr, e.itemid_chr
  from t_pe_itemgroup_entry ge
  join t_pe_formula_entry e on e.itemid_chr = ge.itemid_chr and e.hjalririaid_chr = ge.hjalririaid_chr
  join t_pe_formula f on f.forcode_vchr = e.forcode_vchr and f.hjalririaid_chr = e.hjalririaid_chr and nvl(f.status_int, 1) = 1
 where ge.groupcode_chr = ? and ge.hjalririaid_chr = ?
 order by f.forcode_vchr", out p_dtItemFor, p_strGroupcode, p_strHjalririaID);
        }

        /// <summary>
        /// 单位(dt: entcode_chr, entname_vchr, pycode_vchr)与单位分组(dt1: entgroupcode_chr, entgroupname_vchr, entcode_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEnterprise(out DataTable dt, out DataTable dt1, string p_strHjalririaID)
        {
            dt1 = null;
            long lngRes = new clsPeTransSupported_Svc().m_lngGetEnterpriseList2(out dt, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngQuery(@"select entgroupcode_chr, entgroupname_vchr, entcode_chr from t_pe_entgroup
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by entcode_chr, entgroupcode_chr", out dt1, p_strHjalririaID);
        }

        /// <summary>
        /// 体检人样本的检验结果(对照到体检项目的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisResult(string RegNo, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strLisResult + " where s.pepatientid_chr = ? and s.hjalririaid_chr = ? order by cr.modify_dat", out dt, RegNo, p_strHjalririaID);
        }

        /// <summary>
        /// 诊疗卡号的病人在时间段内样本的检验结果(对照到体检项目的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisResultByCard(string cardid, out DataTable dtResult, DateTime BeginTime, DateTime EndTime, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strLisResult + " where s.patientcardid_chr = ? and s.hjalririaid_chr = ? and cr.modify_dat between ? and ? order by cr.modify_dat",
                out dtResult, cardid, p_strHjalririaID, BeginTime, EndTime);
        }

        /// <summary>
        /// 外送检验(中间库: 外院检验写入的申请 t_mid_lis_appinfo 与结果 t_mid_lis_result)中体检号的结果, 按对照取体检项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetOuterLisResult(string strRegNo, out DataTable dtbResutl, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select dl.peitemid_chr, i.itemname_vchr, m.check_item_id_chr, m.check_item_name_vchr, m.result_vchr, m.unit_vchr, m.refrange_vchr,
       m.abnormal_flag_chr, a.report_dat, a.application_id_chr
  from t_mid_lis_appinfo a
  join t_mid_lis_result m on m.application_id_chr = a.application_id_chr
  join t_pe_deflisitem dl on dl.lisitemid_vchr = m.check_item_id_chr and dl.hjalririaid_chr = a.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = dl.peitemid_chr and i.hjalririaid_chr = dl.hjalririaid_chr
 where a.pepatient = ? and a.hjalririaid_chr = ?
 order by a.report_dat, m.print_seq_int", out dtbResutl, strRegNo, p_strHjalririaID);
        }

        /// <summary>
        /// 组合所含的、对照到检验参数的项目: 键为体检人登记的组合编码, 值为其项目编码(ArrayList)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisGroupByRegno(string Regno, ref Hashtable hasGroupItem, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct p.itemcode_vchr, ge.itemid_chr
  from t_pe_patientitem p
  join t_pe_itemgroup_entry ge on ge.groupcode_chr = p.itemcode_vchr and ge.hjalririaid_chr = p.hjalririaid_chr
  join t_pe_deflisitem dl on dl.peitemid_chr = ge.itemid_chr and dl.hjalririaid_chr = ge.hjalririaid_chr
 where p.regno_chr = ? and p.hjalririaid_chr = ?
 order by p.itemcode_vchr, ge.itemid_chr", out dtbResult, Regno, p_strHjalririaID);
            if (lngRes > 0)
            {
                hasGroupItem = hasGroupItem ?? new Hashtable();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    string strGroup = dr["itemcode_vchr"].ToString().Trim();
                    if (!hasGroupItem.ContainsKey(strGroup))
                    {
                        hasGroupItem[strGroup] = new ArrayList();
                    }
                    ((ArrayList)hasGroupItem[strGroup]).Add(dr["itemid_chr"].ToString().Trim());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 体检人登记的组合中对照到检验参数的项目(组合、项目、检验参数、是否已送检验); intSendAllFlag 为 1 时全部, 否则只未送的
        /// </summary>
        [AutoComplete]
        public long m_lngGetPELisItem(string RegNo, out DataTable dt, int intSendAllFlag, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.regno_chr, p.itemcode_vchr as groupcode_chr, g.groupname_vchr, ge.itemid_chr, i.itemname_vchr, dl.lisitemid_vchr, p.lisflag_int
  from t_pe_patientitem p
  join t_pe_itemgroup g on g.groupcode_chr = p.itemcode_vchr and g.hjalririaid_chr = p.hjalririaid_chr
  join t_pe_itemgroup_entry ge on ge.groupcode_chr = p.itemcode_vchr and ge.hjalririaid_chr = p.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = ge.itemid_chr and i.hjalririaid_chr = ge.hjalririaid_chr
  join t_pe_deflisitem dl on dl.peitemid_chr = ge.itemid_chr and dl.hjalririaid_chr = ge.hjalririaid_chr
 where p.regno_chr = ? and p.hjalririaid_chr = ? and (? = 1 or nvl(p.lisflag_int, 0) = 0)
 order by p.itemcode_vchr, ge.disporder_int", out dt, RegNo, p_strHjalririaID, intSendAllFlag);
        }

        /// <summary>
        /// 某天登记的、有对照到检验参数的组合的体检人; AllFlag 为 1 时全部, 否则只尚有未送检验的组合的
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientHaveLisItem(string RegDate, out DataTable dt, int AllFlag, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRegister + @" and trunc(r.regdate_dat) = trunc(?)
   and exists (select 1 from t_pe_patientitem p
                 join t_pe_itemgroup_entry ge on ge.groupcode_chr = p.itemcode_vchr and ge.hjalririaid_chr = p.hjalririaid_chr
                 join t_pe_deflisitem dl on dl.peitemid_chr = ge.itemid_chr and dl.hjalririaid_chr = ge.hjalririaid_chr
                where p.regno_chr = r.regno_chr and p.hjalririaid_chr = r.hjalririaid_chr and (? = 1 or nvl(p.lisflag_int, 0) = 0))
 order by r.regno_chr", out dt, p_strHjalririaID, DateTime.Parse(RegDate), AllFlag);
        }

        /// <summary>
        /// 体检人的确认信息(确认医生、登录医生、确认时间、确认与打印状态)
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfirmInfo(string No, out DataTable dtConfirm, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.regno_chr, c.confirmempid_chr, e.lastname_vchr as confirmempname, c.loginid_chr, c.confirmdate_dat, c.confirmstatus_chr,
       c.printstatus_chr, c.status_chr
  from t_pe_confirm c left join t_bse_employee e on e.empid_chr = c.confirmempid_chr
 where c.regno_chr = ? and c.hjalririaid_chr = ?", out dtConfirm, No, p_strHjalririaID);
        }

        /// <summary>
        /// 保存体检人的确认信息(有则改)
        /// </summary>
        [AutoComplete]
        public long m_lngConfirmInfo(clsPEConfirm_VO PEConfirm_VO, string p_strHjalririaID)
        {
            clsPEConfirm_VO c = PEConfirm_VO;
            DateTime dtmConfirm;
            object objDate = DateTime.TryParse(c.m_strConfirmDate, out dtmConfirm) ? (object)dtmConfirm : DateTime.Now;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_confirm set confirmempid_chr = ?, loginid_chr = ?, confirmdate_dat = ?, confirmstatus_chr = ?, printstatus_chr = ?,
       status_chr = ? where regno_chr = ? and hjalririaid_chr = ?", out lngAffected, c.m_strConfirmempID, c.m_strLoginID, objDate, c.m_strConfirmStatus, c.m_strPrintStatus,
                c.m_strStatus, c.m_strRegNo, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_confirm (regno_chr, hjalririaid_chr, confirmempid_chr, loginid_chr, confirmdate_dat, confirmstatus_chr,
       printstatus_chr, status_chr) values (?, ?, ?, ?, ?, ?, ?, ?)", c.m_strRegNo, p_strHjalririaID, c.m_strConfirmempID, c.m_strLoginID, objDate, c.m_strConfirmStatus,
                    c.m_strPrintStatus, c.m_strStatus);
            }
            return lngRes;
        }

        /// <summary>
        /// 在用的报告定义(t_pe_report status 1): reportid_chr, reportname_vchr, reportobj_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefReport(out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select reportid_chr, reportname_vchr, reportobj_vchr from t_pe_report where hjalririaid_chr = ? and status_int = 1 order by reportid_chr",
                out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 定义的报告(strReportID 的报告对象)所用的数据: 项目结果、小结、体检人、总检结论(同个人报告, 报告对象只决定版面)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefData(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, string strReportID,
            string p_strHjalririaID)
        {
            DataTable dtbLis;
            return m_lngPersonalResult(RegNo, out dtResult, out dtSummary, out dtPatient, out dtAudion, out dtbLis, p_strHjalririaID);
        }

        /// <summary>
        /// 个人报告的数据: 项目结果与小结(个人报告的附录), 体检人, 总检结论(结论、建议、审核医生与时间), 检验结果
        /// </summary>
        [AutoComplete]
        public long m_lngPersonalResult(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, out DataTable dtLisResult,
            string p_strHjalririaID)
        {
            dtResult = null;
            dtSummary = null;
            dtAudion = null;
            dtLisResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strRegister + " and r.regno_chr = ?", out dtPatient, p_strHjalririaID, RegNo);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            DataTable dtbPatient = null;
            lngRes = new clsPE_GetPatientReport_Svc().m_lngGetReportByRegNo(RegNo, ref dtResult, ref dtSummary, ref dtbPatient, "", 0, p_strHjalririaID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            lngRes = new clsPE_GetPatientReport_Svc().m_lngGetAudition(RegNo, out dtAudion, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return m_lngGetLisResult(RegNo, out dtLisResult, p_strHjalririaID);
        }

        /// <summary>
        /// 项目的默认值: 其常见结果中标为正常的(t_pe_itemresult, abnormal_chr 0), 无则其参考结果; 都没有时为所给的值
        /// </summary>
        [AutoComplete]
        public string m_mthGetProperValueByItemID(string p_strItemID, string p_strValue)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select 0 as src, r.disporder_int as disporder, r.restag_vchr as value from t_pe_itemresult r
 where r.itemid_chr = ? and nvl(r.abnormal_chr, '0') = '0' and nvl(r.status_int, 1) = 1 and nvl(r.restag_vchr, ' ') <> ' '
union all
select 1, 0, i.refresult_vchr from t_pe_item i where i.itemid_chr = ? and nvl(i.refresult_vchr, ' ') <> ' '
 order by 1, 2", out dtbResult, p_strItemID, p_strItemID);
            string strValue = dtbResult != null && dtbResult.Rows.Count > 0 ? dtbResult.Rows[0]["value"].ToString() : "";
            return strValue == "" ? p_strValue : strValue;
        }
    }
}
