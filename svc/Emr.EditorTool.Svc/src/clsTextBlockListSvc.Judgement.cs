using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 数值语句块的数值判断 (115 数值判断, t_emr_numberjudgement): 语句块的值满足 比较方式 (0-4 比较一个数, 其后为 "下,上" 区间) 与比较数值时给出的判断 (诊断);
    /// 语句块的数值属性, 是否可选, 作为约束条件的那些条件
    /// </summary>
    public partial class clsTextBlockListSvc
    {
        internal static long s_lngGetJudgements(string p_strHjalririaID, string p_strBlockID, out clsJudgementConditionVO[] p_objArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select judgementid_chr, blockid_chr, judgecondition_int, judgevalue_vchr, judgement_vchr from t_emr_numberjudgement
 where hjalririaid_chr = ? and blockid_chr like ? order by blockid_chr, judgementid_chr", out dtbValue, p_strHjalririaID, p_strBlockID ?? "%");
            List<clsJudgementConditionVO> lst = new List<clsJudgementConditionVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lst.Add(new clsJudgementConditionVO { m_strNumberJudgementID = dr["judgementid_chr"].ToString(), m_strBlockID = dr["blockid_chr"].ToString(),
                    m_strHjalririaID = p_strHjalririaID, m_intJudgeCondition = Convert.ToInt32(dr["judgecondition_int"]), m_strJudgeValue = dr["judgevalue_vchr"].ToString(),
                    m_strJudgement = dr["judgement_vchr"].ToString() });
            }
            p_objArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetNumberJudgement(string p_strHjalririaID, out clsJudgementConditionVO[] p_objJudgementConditionVOArr)
        {
            return s_lngGetJudgements(p_strHjalririaID, null, out p_objJudgementConditionVOArr);
        }

        [AutoComplete]
        public long m_lngGetNumberJudgementByBlockID(string p_strHjalririaID, string p_str1, out clsJudgementConditionVO[] p_objJudgementConditionVOArr)
        {
            return s_lngGetJudgements(p_strHjalririaID, p_str1 ?? "", out p_objJudgementConditionVOArr);
        }

        /// <summary>
        /// 以此语句块为条件的约束条件
        /// </summary>
        [AutoComplete]
        public long m_lngGetTextBlockConditionsListByBlockId(string p_strHjalririaID, string p_str1, out clsBlockConditionsVO[] p_objBlockConditionsVOArr)
        {
            return clsBlockConstraintStore.s_lngGetBlockConditions("and c.blockid_chr = ?", new List<object> { p_strHjalririaID, p_str1 }, out p_objBlockConditionsVOArr);
        }
    }

    public partial class clsTextBlockListSvc_Modify
    {
        [AutoComplete]
        public long m_lngAddNumberJudgement(string p_strHjalririaID, string p_str1, clsJudgementConditionVO p_objJudgementConditionVO)
        {
            string strId = clsBlockConstraintStore.s_strNextId("J");
            if (strId == null || p_objJudgementConditionVO == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_numberjudgement (judgementid_chr, hjalririaid_chr, blockid_chr, judgecondition_int, judgevalue_vchr, judgement_vchr)
 values (?, ?, ?, ?, ?, ?)", strId, p_strHjalririaID, p_str1, p_objJudgementConditionVO.m_intJudgeCondition, p_objJudgementConditionVO.m_strJudgeValue, p_objJudgementConditionVO.m_strJudgement);
            if (lngRes > 0)
                p_objJudgementConditionVO.m_strNumberJudgementID = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddNumberJudgementBatch(string p_strHjalririaID, string p_str1, clsJudgementConditionVO[] p_objJudgementConditionVOArr)
        {
            long lngRes = p_objJudgementConditionVOArr == null || p_objJudgementConditionVOArr.Length == 0 ? -1 : 1;
            for (int i = 0; lngRes > 0 && i < p_objJudgementConditionVOArr.Length; i++)
                lngRes = m_lngAddNumberJudgement(p_strHjalririaID, p_str1, p_objJudgementConditionVOArr[i]);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateNumberJudgement(string p_strHjalririaID, string p_str1, clsJudgementConditionVO p_objJudgementConditionVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_numberjudgement set judgecondition_int = ?, judgevalue_vchr = ?, judgement_vchr = ?
 where judgementid_chr = ? and hjalririaid_chr = ?", p_objJudgementConditionVO.m_intJudgeCondition, p_objJudgementConditionVO.m_strJudgeValue,
                p_objJudgementConditionVO.m_strJudgement, p_objJudgementConditionVO.m_strNumberJudgementID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteNumberJudgement(string p_strHjalririaID, string p_str1, clsJudgementConditionVO p_objJudgementConditionVO)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_numberjudgement where judgementid_chr = ? and hjalririaid_chr = ?",
                p_objJudgementConditionVO.m_strNumberJudgementID, p_strHjalririaID);
        }

        /// <summary>
        /// 数值判断页改语句块: 名称、数据标准、签名方式、类型、上下限、默认值
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateTextBlockJudgement(string p_strHjalririaID, string p_str1, clsTextBlockVO p_objTextBlockVO)
        {
            clsTextBlockVO b = p_objTextBlockVO;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_textblock set blockname_vchr = ?, dataelementcode_vchr = ?, emrsigntype_int = ?, textblocktype_int = ?,
       maxvalue_dbl = ?, minvalue_dbl = ?, defaultvalue_vchr = ? where blockid_chr = ? and hjalririaid_chr = ?", b.m_strBlockName, b.m_strDataElementCode, b.m_intEmrSignType,
                b.m_intTextBlockType, b.m_dblMaxValue, b.m_dblMinValue, b.m_strDefaultValue, p_str1, p_strHjalririaID);
        }

        /// <summary>
        /// 语句块是否可选 (p_str1 "1"/"0", p_str2 语句块号)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBlockIsSelect(string p_strHjalririaID, string p_str1, string p_str2)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_textblock set isselectblock_vchr = ? where blockid_chr = ? and hjalririaid_chr = ?", p_str1, p_str2, p_strHjalririaID);
        }
    }

    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 录入器取数值语句块的数值判断
        /// </summary>
        [AutoComplete]
        public long m_lngGetNumberJudgementByBlockID(string p_strHjalririaID, string p_strBlockID, out clsJudgementConditionVO[] p_ArrJudgement)
        {
            return clsTextBlockListSvc.s_lngGetJudgements(p_strHjalririaID, p_strBlockID ?? "", out p_ArrJudgement);
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 某属性 (科室 0000002 ...) 的在用部门, 带 category_int 与 inpatientoroutpatient_int (录入器按其分出门诊科室与住院科室)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfoByAttributeid(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strAttributeid, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr, pycode_chr, attributeid, parentid, category_int, inpatientoroutpatient_int
  from t_bse_deptdesc where hjalririaid_chr = ? and attributeid = ? and status_int = 1 order by code_vchr", out p_dtbResult, p_strHjalririaID, p_strAttributeid);
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsCaseNodeSvc_Modify
    {
        /// <summary>
        /// 从模板目录删除文书: 该病历模板停用 (与 115 病历字典的删除相同)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteCase(string p_strHjalririaID, string p_strCaseTemplateNodeId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_casetemplate set status_int = 0 where caseid_chr = ? and hjalririaid_chr = ?", p_strCaseTemplateNodeId, p_strHjalririaID);
        }

        /// <summary>
        /// 移动目录节点: 与目标节点交换位置 (节点取目标的序号 p_intItems, 目标取节点的序号 p_intItem)
        /// </summary>
        [AutoComplete]
        public long m_lngMoveCaseNode(string p_strHjalririaID, string p_strCaseNodeId, string p_strCaseNodeIds, int p_intItem, int p_intItems)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_casenode set sort_int = ? where casenodeid_chr = ? and hjalririaid_chr = ?", p_intItems, p_strCaseNodeId, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_casenode set sort_int = ? where casenodeid_chr = ? and hjalririaid_chr = ?", p_intItem, p_strCaseNodeIds, p_strHjalririaID);
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 病历段落层的判断条件: 受约束段落的各约束组条件, 键为 段落号 + 医院ID (编辑器按病历里的段落取用)
        /// </summary>
        [AutoComplete]
        public Dictionary<string, Emr.EditorToolValueObject.clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strHjalririaID, string p_strCaseTemplateId)
        {
            clsBlockPrapRelVO[] objRelArr;
            clsBlockConstraintStore.s_lngGetPrapRels(p_strHjalririaID, "", new List<object>(), out objRelArr);
            Dictionary<string, List<Emr.EditorToolValueObject.clsBlockConditions_VO>> dicConditions = new Dictionary<string, List<Emr.EditorToolValueObject.clsBlockConditions_VO>>();
            foreach (clsBlockPrapRelVO objRel in objRelArr)
            {
                string strKey = objRel.m_strConstraintPrapId + p_strHjalririaID;
                if (!dicConditions.ContainsKey(strKey))
                    dicConditions[strKey] = new List<Emr.EditorToolValueObject.clsBlockConditions_VO>();
                foreach (var c in objRel.m_objBlockConditionsArr ?? new clsBlockCondition_VO[0])
                {
                    double dblA, dblB;
                    double.TryParse(c.m_strValueA, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dblA);
                    double.TryParse(c.m_strValueB, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dblB);
                    dicConditions[strKey].Add(new Emr.EditorToolValueObject.clsBlockConditions_VO { m_strConditionId = c.m_strConditionId, m_strContrGroupId = c.m_strContrGroupId,
                        m_strConstraintedBlockId = objRel.m_strConstraintPrapId, m_strBlockId = c.m_strBlockId, m_strBlockName = c.m_strBlockName, m_intTextBlockType = c.m_intTextBlockType,
                        m_strBlockValue = c.m_strBlockValue, m_intCompmth = c.m_intCompmth, m_dblValueA = dblA, m_dblValueB = dblB, m_intConstraintBehavior = objRel.m_intBehavior,
                        m_intConditionType = c.m_intConditionType });
                }
            }
            Dictionary<string, Emr.EditorToolValueObject.clsBlockConditions_VO[]> dicResult = new Dictionary<string, Emr.EditorToolValueObject.clsBlockConditions_VO[]>();
            foreach (KeyValuePair<string, List<Emr.EditorToolValueObject.clsBlockConditions_VO>> objPair in dicConditions)
                dicResult[objPair.Key] = objPair.Value.ToArray();
            return dicResult;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 病历模板的书写时限 (115 时限): 列 caseid_vchr, timelimit_int, timeunit_chr (1 秒 2 分 3 时 4 天, 按时限单位的分钟数), sql_content_chr
        /// (取时限起点的一列语句, ? 为住院流水号)
        /// </summary>
        private static long s_lngGetCaseLimits(string p_strHjalririaID, List<string> p_lstCaseId, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            foreach (string strColumn in new[] { "caseid_vchr", "timelimit_int", "timeunit_chr", "sql_content_chr" })
                p_dtbResult.Columns.Add(strColumn);
            long lngRes = 1;
            System.Text.RegularExpressions.Regex regName = new System.Text.RegularExpressions.Regex("^[A-Za-z_][A-Za-z_0-9]*$");
            foreach (string strCaseId in p_lstCaseId ?? new List<string>())
            {
                DataTable dtbValue;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select t.caseid_chr, l.limitvalue_int, u.minutes_int, l.starttablename_vchr, l.startfieldname_vchr
  from t_emr_casetemplate t
  join t_emr_timelimit l on l.timelimitid_chr = t.timelimitid_chr and l.hjalririaid_chr = t.hjalririaid_chr and l.status_int = 1
  left join t_emr_timelimitunit u on u.unitcode_chr = l.unitcode_chr
 where t.caseid_chr = ? and t.hjalririaid_chr = ?", out dtbValue, strCaseId, p_strHjalririaID);
                foreach (DataRow dr in dtbValue.Rows)
                {
                    string strTable = dr["starttablename_vchr"].ToString(), strField = dr["startfieldname_vchr"].ToString();
                    if (!regName.IsMatch(strTable) || !regName.IsMatch(strField))
                        continue;
                    int intMinutes = dr["minutes_int"] == DBNull.Value ? 60 : Convert.ToInt32(dr["minutes_int"]);
                    string strUnit = intMinutes >= 1440 ? "4" : intMinutes >= 60 ? "3" : "2";
                    long lngValue = Convert.ToInt64(dr["limitvalue_int"]) * intMinutes / (strUnit == "4" ? 1440 : strUnit == "3" ? 60 : 1);
                    p_dtbResult.Rows.Add(dr["caseid_chr"], lngValue, strUnit, "select " + strField + " from " + strTable + " where registerid_chr = ?");
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetConfigFieldByCaseId(string p_strHjalririaID, string p_strCaseId, out DataTable p_dtbResult)
        {
            return s_lngGetCaseLimits(p_strHjalririaID, new List<string> { p_strCaseId }, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetConfigFieldByAllCaseId(string p_strHjalririaID, List<string> p_strCaseId, out DataTable p_dtbResult)
        {
            return s_lngGetCaseLimits(p_strHjalririaID, p_strCaseId, out p_dtbResult);
        }

        /// <summary>
        /// 执行一个一列的语句 (每个 ? 取住院流水号), 第一行第一列的文字; 没有时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigFieldBySql(string p_strRegsterId, string p_strHjalririaID, string p_strSql, out string p_strResult)
        {
            DataTable dtbResult;
            long lngRes = m_lngGetConfigFieldByAllSql(p_strRegsterId, p_strHjalririaID, new List<string> { p_strSql }, out dtbResult);
            object objValue = dtbResult.Rows[0][0];
            p_strResult = objValue == DBNull.Value ? "" : objValue is DateTime ? ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss") : objValue.ToString();
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 病历签名可选的人员 (不分科室): p_intFlag 0 医生 (有处方权或职称为医师类), 1 护士 (职称为护理类); 职称名取公用字典种类 21
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeSignWithoutDept(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, int p_intFlag, out DataTable p_objdt)
        {
            string strWho = p_intFlag == 1 ? "d.dictname_vchr like '%护%'" : "(e.hasprescriptionright_chr = '1' or d.dictname_vchr like '%医%')";
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.lastname_vchr, e.technicallevel_chr, e.empno_chr, d.dictname_vchr technicalname
  from t_bse_employee e
  left join t_aid_dict d on d.dictkind_chr = '21' and d.dictdefinecode_vchr = e.technicallevel_chr and d.hjalririaid_chr = e.hjalririaid_chr
 where e.hjalririaid_chr = ? and e.status_int = 1 and " + strWho + " order by e.empno_chr", out p_objdt, p_strHjalririaID);
        }
    }
}
