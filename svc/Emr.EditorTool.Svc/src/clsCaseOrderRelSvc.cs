using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历文书与医嘱的关系 (115 文书医嘱对照, t_emr_caseorderrel): 病历模板 caseid_chr 与医嘱项目 orderdicid_chr (或整类医嘱 advicetype_vchr),
    /// 关系 relation_int 1 关联 2 互斥 3 顺序
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class cltCaseAdvice_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 医嘱项目 (医嘱类型为空时全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdicByName(string p_strHjalririaID, string p_str1, ref DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select orderdicid_chr, usercode_chr, name_chr, pycode_chr, commname_vchr, ordercateid_chr from t_bse_bih_orderdic
 where hjalririaid_chr = ? and status_int = 1 and ordercateid_chr like ? order by usercode_chr, orderdicid_chr", out p_dtbResult, p_strHjalririaID,
                string.IsNullOrEmpty(p_str1) ? "%" : p_str1);
        }

        [AutoComplete]
        public long m_lngGetAllCasehistory(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select caseid_chr caseid_vchr, casename_vchr from t_emr_casetemplate where hjalririaid_chr = ? and status_int = 1 order by sortid_int, caseid_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAllAdviceType(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select ordercateid_chr, usercode_vchr, name_chr from t_aid_bih_ordercate where hjalririaid_chr = ? order by usercode_vchr, ordercateid_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        private static long s_lngGetRels(string p_strWhere, out List<clsOrderDicVO> p_lstRel, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select caseorderid_chr, caseid_chr, orderdicid_chr, advicetype_vchr, relation_int, status_int from t_emr_caseorderrel
 where hjalririaid_chr = ? " + p_strWhere + " order by caseorderid_chr", out dtbValue, p_objValues);
            p_lstRel = new List<clsOrderDicVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_lstRel.Add(new clsOrderDicVO { m_strCaseOrderId_Rel = dr["caseorderid_chr"].ToString(), m_strMedicalCaseId_Rel = dr["caseid_chr"].ToString(),
                    m_strOrdercateId_Rel = dr["orderdicid_chr"].ToString(), m_strAdviceType_Rel = dr["advicetype_vchr"].ToString(),
                    m_strRelation_Rel = dr["relation_int"].ToString(), m_strStatus_Rel = dr["status_int"].ToString() });
            }
            return lngRes;
        }

        /// <summary>
        /// 文书的某种关系的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseOrderRelByCaseId(string p_strHjalririaID, string p_str1, string p_str2, ref List<clsOrderDicVO> p_lst3)
        {
            return s_lngGetRels("and caseid_chr = ? and relation_int = ?", out p_lst3, p_strHjalririaID, p_str1, int.Parse(p_str2));
        }

        /// <summary>
        /// 医嘱的某种关系的文书
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseOrderRelByOrderId(string p_strHjalririaID, string p_str1, string p_str2, ref List<clsOrderDicVO> p_lst3)
        {
            return s_lngGetRels("and orderdicid_chr = ? and relation_int = ?", out p_lst3, p_strHjalririaID, p_str1, int.Parse(p_str2));
        }

        [AutoComplete]
        public long m_lngAddCaseOrderRel(string p_strHjalririaID, clsOrderDicVO p_objOrderDicVO)
        {
            string strId = clsBlockConstraintStore.s_strNextId("O");
            if (strId == null || p_objOrderDicVO == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_caseorderrel (caseorderid_chr, hjalririaid_chr, caseid_chr, orderdicid_chr, advicetype_vchr, relation_int, status_int)
 values (?, ?, ?, ?, ?, ?, 0)", strId, p_strHjalririaID, p_objOrderDicVO.m_strMedicalCaseId_Rel, p_objOrderDicVO.m_strOrdercateId_Rel, p_objOrderDicVO.m_strAdviceType_Rel,
                int.Parse(p_objOrderDicVO.m_strRelation_Rel));
            if (lngRes > 0)
                p_objOrderDicVO.m_strCaseOrderId_Rel = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddALLCaseOrderRel(string p_strHjalririaID, ObservableCollection<clsOrderDicVO> p_lst1)
        {
            long lngRes = p_lst1 == null || p_lst1.Count == 0 ? -1 : 1;
            for (int i = 0; lngRes > 0 && i < p_lst1.Count; i++)
                lngRes = m_lngAddCaseOrderRel(p_strHjalririaID, p_lst1[i]);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelALLCaseOrderRelByCaseId(string p_strHjalririaID, string p_str1, string p_str2)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_caseorderrel where hjalririaid_chr = ? and caseid_chr = ? and relation_int = ?", p_strHjalririaID, p_str1, int.Parse(p_str2));
        }

        [AutoComplete]
        public long m_lngDelALLCaseOrderRelByOrderId(string p_strHjalririaID, string p_str1, string p_str2)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_caseorderrel where hjalririaid_chr = ? and orderdicid_chr = ? and relation_int = ?", p_strHjalririaID, p_str1, int.Parse(p_str2));
        }
    }

    /// <summary>
    /// 病历文书与医嘱的关系 (按关系行): 全部关系 (带文书名称、医嘱类型名称)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCaseOrderRelSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetCaseOrderRel(string p_strHjalririaID, ref clsCaseOrderRelVO[] p_objCaseOrderRelVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.caseorderid_chr, r.caseid_chr, c.casename_vchr, r.orderdicid_chr, t.name_chr ordertypename, r.relation_int
  from t_emr_caseorderrel r
  left join t_emr_casetemplate c on c.caseid_chr = r.caseid_chr and c.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bih_orderdic o on o.orderdicid_chr = r.orderdicid_chr and o.hjalririaid_chr = r.hjalririaid_chr
  left join t_aid_bih_ordercate t on t.ordercateid_chr = o.ordercateid_chr and t.hjalririaid_chr = o.hjalririaid_chr
 where r.hjalririaid_chr = ? order by r.caseorderid_chr", out dtbValue, p_strHjalririaID);
            List<clsCaseOrderRelVO> lst = new List<clsCaseOrderRelVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lst.Add(new clsCaseOrderRelVO { m_strCaseOrderID = dr["caseorderid_chr"].ToString(), m_strCaseID = dr["caseid_chr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(),
                    m_strOrderID = dr["orderdicid_chr"].ToString(), m_strOrderTypeName = dr["ordertypename"].ToString(), m_intRel = Convert.ToInt32(dr["relation_int"]) });
            }
            p_objCaseOrderRelVOArr = lst.ToArray();
            return lngRes;
        }
    }

    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCaseOrderRelSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddCaseOrderRel(string p_strHjalririaID, clsCaseOrderRelVO p_objCaseOrderRelVO)
        {
            string strId = clsBlockConstraintStore.s_strNextId("O");
            if (strId == null || p_objCaseOrderRelVO == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_caseorderrel (caseorderid_chr, hjalririaid_chr, caseid_chr, orderdicid_chr, relation_int, status_int)
 values (?, ?, ?, ?, ?, 0)", strId, p_strHjalririaID, p_objCaseOrderRelVO.m_strCaseID, p_objCaseOrderRelVO.m_strOrderID, p_objCaseOrderRelVO.m_intRel);
            if (lngRes > 0)
                p_objCaseOrderRelVO.m_strCaseOrderID = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateCaseOrderRel(string p_strHjalririaID, clsCaseOrderRelVO p_objCaseOrderRelVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_caseorderrel set caseid_chr = ?, orderdicid_chr = ?, relation_int = ? where caseorderid_chr = ? and hjalririaid_chr = ?",
                p_objCaseOrderRelVO.m_strCaseID, p_objCaseOrderRelVO.m_strOrderID, p_objCaseOrderRelVO.m_intRel, p_objCaseOrderRelVO.m_strCaseOrderID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteCaseOrderRel(string p_strHjalririaID, clsCaseOrderRelVO p_objCaseOrderRelVO)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_caseorderrel where caseorderid_chr = ? and hjalririaid_chr = ?", p_objCaseOrderRelVO.m_strCaseOrderID, p_strHjalririaID);
        }
    }

    public partial class clsQuanlityControlSvc
    {
        /// <summary>
        /// 缺医嘱质控: 就诊写了的病历 (名称含 p_strCaseName, 建立时间在范围内), 其文书关联 (1) 的医嘱项目此次住院未开的, 列出其名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetLackOrder(string p_strHjalririaID, string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr)
        {
            List<clsCaseQuanlityControlVO> lstResult = new List<clsCaseQuanlityControlVO>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_strRegisterIdArr != null && i < p_strRegisterIdArr.Length; i++)
            {
                DataTable dtbLack;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select c.caseid_chr, c.casename_vchr, c.createdate_dat, c.createdoctorid_chr, e.lastname_vchr doctorname,
       r.deptid_chr, d.deptname_vchr, p.lastname_vchr, o.name_chr ordername
  from t_emr_case c
  join t_emr_caseorderrel x on x.caseid_chr = c.caseid_chr and x.hjalririaid_chr = c.hjalririaid_chr and x.relation_int = 1 and x.orderdicid_chr is not null
  left join t_bse_bih_orderdic o on o.orderdicid_chr = x.orderdicid_chr and o.hjalririaid_chr = x.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = c.createdoctorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and c.casename_vchr like ?
   and not exists (select 1 from t_opr_bih_order b where b.registerid_chr = c.registerid_chr and b.orderdicid_chr = x.orderdicid_chr)
 order by c.createdate_dat, c.caseseqid_chr, x.caseorderid_chr", out dtbLack, p_strRegisterIdArr[i], p_strHjalririaID, "%" + (p_strCaseName ?? "") + "%");
                clsCaseQuanlityControlVO objResult = null;
                foreach (DataRow dr in dtbLack.Rows)
                {
                    DateTime dtmCreate = Convert.ToDateTime(dr["createdate_dat"]);
                    if ((p_dtmStart != DateTime.MinValue && dtmCreate < p_dtmStart) || (p_dtmEnd != DateTime.MinValue && dtmCreate > p_dtmEnd))
                        continue;
                    if (objResult == null || objResult.m_strCaseID != dr["caseid_chr"].ToString())
                    {
                        objResult = new clsCaseQuanlityControlVO { m_strCaseID = dr["caseid_chr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(),
                            m_strCaseCreateDate = dtmCreate.ToString("yyyy-MM-dd HH:mm:ss"), m_strCaseCreatorId = dr["createdoctorid_chr"].ToString(),
                            m_strCaseCreatorName = dr["doctorname"].ToString(), m_strDeptId = dr["deptid_chr"].ToString(), m_strDeptName = dr["deptname_vchr"].ToString(),
                            m_strPatientName = dr["lastname_vchr"].ToString() };
                        lstResult.Add(objResult);
                    }
                    objResult.m_strLackOrderNames = string.IsNullOrEmpty(objResult.m_strLackOrderNames) ? dr["ordername"].ToString()
                        : objResult.m_strLackOrderNames + "、" + dr["ordername"];
                }
            }
            p_objResultArr = lstResult.ToArray();
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsQuanlityControlSvc
    {
        /// <summary>
        /// 住院病人尚未写的有时限病历与其截止时间 (按模板排序); 病人管理的时限提示消息用
        /// </summary>
        public static List<KeyValuePair<string, DateTime>> s_lstUnwrittenDeadlines(string p_strHjalririaID, string p_strRegisterID)
        {
            List<KeyValuePair<string, DateTime>> lstResult = new List<KeyValuePair<string, DateTime>>();
            clsCaseTemplateVO[] objTemplateArr;
            clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "and timelimitid_chr is not null", out objTemplateArr);
            foreach (clsCaseTemplateVO objTemplate in objTemplateArr)
            {
                clsTimeLimitVO[] objLimitArr;
                clsTimeLimitSvc.s_lngGetTimeLimits(p_strHjalririaID, "and t.timelimitid_chr = ?", out objLimitArr, objTemplate.m_strTimeLimitID);
                DateTime? dtmDeadline = objLimitArr.Length == 0 ? null : s_dtmDeadline(p_strHjalririaID, p_strRegisterID, objLimitArr[0]);
                if (dtmDeadline == null)
                    continue;
                clsCaseInfoVO[] objCaseArr;
                clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, false, "and caseid_chr = ? and registerid_chr = ?", out objCaseArr, objTemplate.m_strCaseID, p_strRegisterID);
                if (objCaseArr.Length == 0)
                    lstResult.Add(new KeyValuePair<string, DateTime>(objTemplate.m_strCaseName, dtmDeadline.Value));
            }
            return lstResult;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 时间轴 (116 质控的时间轴页): 病人写了的有时限病历, 时限 (小时), 时限起始时间, 完成时间与是否已提交
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsTimeLineSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetTimeLineInfo(string p_strDept, string p_strHjalririaID, string[] p_strRegisterIDArr, out DataTable p_dtbCaseList)
        {
            p_dtbCaseList = new DataTable();
            foreach (string strColumn in new[] { "registerid_chr", "caseid_vchr", "caseName_vchr", "CASESEQID_CHR" })
                p_dtbCaseList.Columns.Add(strColumn);
            p_dtbCaseList.Columns.Add("timelimit_int", typeof(int));
            p_dtbCaseList.Columns.Add("startTime", typeof(DateTime));
            p_dtbCaseList.Columns.Add("finishdate_dat", typeof(DateTime));
            p_dtbCaseList.Columns.Add("status_int", typeof(int));
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_strRegisterIDArr != null && i < p_strRegisterIDArr.Length; i++)
            {
                DataTable dtbCase;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select c.caseseqid_chr, c.caseid_chr, coalesce(c.casename_vchr, t.casename_vchr) casename_vchr, c.finishdate_dat, coalesce(c.commitflag_int, 0) commitflag_int,
       coalesce(c.timelimitid_chr, t.timelimitid_chr) timelimitid_chr
  from t_emr_case c left join t_emr_casetemplate t on t.caseid_chr = c.caseid_chr and t.hjalririaid_chr = c.hjalririaid_chr
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and coalesce(c.timelimitid_chr, t.timelimitid_chr) is not null
 order by c.createdate_dat", out dtbCase, p_strRegisterIDArr[i], p_strHjalririaID);
                foreach (DataRow dr in dtbCase.Rows)
                {
                    clsTimeLimitVO[] objLimitArr;
                    clsTimeLimitSvc.s_lngGetTimeLimits(p_strHjalririaID, "and t.timelimitid_chr = ?", out objLimitArr, dr["timelimitid_chr"].ToString());
                    if (objLimitArr.Length == 0)
                        continue;
                    DataTable dtbUnit;
                    clsParameterSqlTool.s_lngQuery("select minutes_int from t_emr_timelimitunit where unitcode_chr = ?", out dtbUnit, objLimitArr[0].m_strUnitCode);
                    double dblMinutes = dtbUnit.Rows.Count > 0 ? Convert.ToDouble(dtbUnit.Rows[0][0]) : 60;
                    DateTime? dtmStart = clsQuanlityControlSvc.s_dtmStart(p_strHjalririaID, p_strRegisterIDArr[i], objLimitArr[0]);
                    p_dtbCaseList.Rows.Add(p_strRegisterIDArr[i], dr["caseid_chr"], dr["casename_vchr"], dr["caseseqid_chr"],
                        (int)Math.Ceiling(objLimitArr[0].m_lngLimitValue * dblMinutes / 60), dtmStart.HasValue ? (object)dtmStart.Value : DBNull.Value,
                        dr["finishdate_dat"], Convert.ToInt32(dr["commitflag_int"]) == 0 ? 0 : 1);
                }
            }
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 写这一模板的病历前须有的医嘱: 模板某种关系 (p_strRelation, 如 1 关联) 的医嘱项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderNameBeforeCase(string p_strCaseID, string p_strHjalririaID, string p_strRelation, out List<clsCaseVsOrder> p_lstOrderVO)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select x.caseid_chr, t.casename_vchr, coalesce(t.ismultiple_int, 0) ismultiple_int, x.orderdicid_chr, o.name_chr, x.relation_int
  from t_emr_caseorderrel x
  left join t_emr_casetemplate t on t.caseid_chr = x.caseid_chr and t.hjalririaid_chr = x.hjalririaid_chr
  left join t_bse_bih_orderdic o on o.orderdicid_chr = x.orderdicid_chr and o.hjalririaid_chr = x.hjalririaid_chr
 where x.hjalririaid_chr = ? and x.caseid_chr = ? and x.relation_int = ? and x.orderdicid_chr is not null order by x.caseorderid_chr",
                out dtbValue, p_strHjalririaID, p_strCaseID, int.Parse(p_strRelation));
            p_lstOrderVO = new List<clsCaseVsOrder>();
            foreach (DataRow dr in dtbValue.Rows)
                p_lstOrderVO.Add(new clsCaseVsOrder { m_strCaseId = dr["caseid_chr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(),
                    m_intIsMultiple = Convert.ToInt32(dr["ismultiple_int"]), m_strOrderId = dr["orderdicid_chr"].ToString(), m_strOrderName = dr["name_chr"].ToString(),
                    m_intRelation = Convert.ToInt32(dr["relation_int"]) });
            return lngRes;
        }

        /// <summary>
        /// 病人此次住院开过的医嘱项目与次数
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderNameByPatient(string p_strRegisterID, string p_strHjalririaID, out List<clsCaseVsOrder> p_lstOrderVO)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderdicid_chr, max(name_vchr) name_vchr, count(*) ordercount from t_opr_bih_order
 where registerid_chr = ? and hjalririaid_chr = ? and orderdicid_chr is not null group by orderdicid_chr order by orderdicid_chr", out dtbValue, p_strRegisterID, p_strHjalririaID);
            p_lstOrderVO = new List<clsCaseVsOrder>();
            foreach (DataRow dr in dtbValue.Rows)
                p_lstOrderVO.Add(new clsCaseVsOrder { m_strOrderId = dr["orderdicid_chr"].ToString(), m_strOrderName = dr["name_vchr"].ToString(),
                    m_strOrderCount = Convert.ToInt32(dr["ordercount"]) });
            return lngRes;
        }
    }
}
