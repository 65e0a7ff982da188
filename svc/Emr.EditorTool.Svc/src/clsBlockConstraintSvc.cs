using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 文本块与段落的约束 (约束组及其条件) 的存取.
    /// 一个约束组约束一个文本块 (t_emr_textblockrel) 或一个段落 (t_emr_blockpraprel), 组内的条件在 t_emr_blockcondition:
    /// 条件文本块 (blockid_chr) 取某值 (blockvalue_vchr) 或落在数值范围 (valuea/valueb, compmth_int 为比较方式) 时, 约束行为 (behavior_int) 生效.
    /// 组号与条件号取自 seq_emr_element (组为 G 开头, 条件为 C 开头).
    /// </summary>
    internal static class clsBlockConstraintStore
    {
        internal const string c_strConditionSql = @"select c.conditionid_chr, c.contrgroupid_chr, c.blockid_chr, coalesce(b.blockname_vchr, c.blockname_vchr) blockname,
       coalesce(b.textblocktype_int, c.textblocktype_int) textblocktype, c.blockvalue_vchr, c.compmth_int, c.valuea_vchr, c.valueb_vchr, c.conditiontype_int
  from t_emr_blockcondition c
  left join t_emr_textblock b on b.blockid_chr = c.blockid_chr and b.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ? ";

        internal static string s_strNextId(string p_strPrefix)
        {
            long lngSeq;
            if (new clsHRPTableService().m_lngGetSequences("seq_emr_element", out lngSeq) <= 0)
                return null;
            return p_strPrefix + lngSeq.ToString("0000000");
        }

        /// <summary>
        /// "(?, ?, ...)" 并把各值加到参数表; 空表时为 "(null)" (什么也不匹配)
        /// </summary>
        internal static string s_strIn(List<string> p_lstValue, List<object> p_lstParam)
        {
            if (p_lstValue == null || p_lstValue.Count == 0)
                return "(null)";
            StringBuilder sb = new StringBuilder("(");
            foreach (string strValue in p_lstValue)
            {
                if (sb.Length > 1)
                    sb.Append(", ");
                sb.Append("?");
                p_lstParam.Add(strValue);
            }
            return sb.Append(")").ToString();
        }

        private static double s_dblValue(object p_objValue)
        {
            double dblValue;
            return p_objValue != DBNull.Value && double.TryParse(p_objValue.ToString(), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out dblValue) ? dblValue : 0;
        }

        internal static string s_strNumber(double p_dblValue)
        {
            return p_dblValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private static int s_intValue(object p_objValue)
        {
            return p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }

        /// <summary>
        /// 条件 (文本块约束的形式: 数值范围为 double)
        /// </summary>
        internal static long s_lngGetBlockConditions(string p_strWhere, List<object> p_lstParam, out clsBlockConditionsVO[] p_objArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strConditionSql + p_strWhere + " order by c.contrgroupid_chr, c.conditionid_chr", out dtbValue, p_lstParam.ToArray());
            List<clsBlockConditionsVO> lst = new List<clsBlockConditionsVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsBlockConditionsVO obj = new clsBlockConditionsVO();
                obj.m_strConditionId = dr["conditionid_chr"].ToString();
                obj.m_strContrGroupId = dr["contrgroupid_chr"].ToString();
                obj.m_strBlockId = dr["blockid_chr"].ToString();
                obj.m_strBlockName = dr["blockname"].ToString();
                obj.m_intTextBlockType = s_intValue(dr["textblocktype"]);
                obj.m_strBlockValue = dr["blockvalue_vchr"].ToString();
                obj.m_intCompmth = s_intValue(dr["compmth_int"]);
                obj.m_dblValueA = s_dblValue(dr["valuea_vchr"]);
                obj.m_dblValueB = s_dblValue(dr["valueb_vchr"]);
                obj.m_intConditionType = s_intValue(dr["conditiontype_int"]);
                lst.Add(obj);
            }
            p_objArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 条件 (段落约束的形式: 数值范围为文字)
        /// </summary>
        internal static long s_lngGetPrapConditions(string p_strWhere, List<object> p_lstParam, out clsBlockCondition_VO[] p_objArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strConditionSql + p_strWhere + " order by c.contrgroupid_chr, c.conditionid_chr", out dtbValue, p_lstParam.ToArray());
            List<clsBlockCondition_VO> lst = new List<clsBlockCondition_VO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsBlockCondition_VO obj = new clsBlockCondition_VO();
                obj.m_strConditionId = dr["conditionid_chr"].ToString();
                obj.m_strBlockConditionsID = obj.m_strConditionId;
                obj.m_strContrGroupId = dr["contrgroupid_chr"].ToString();
                obj.m_strBlockId = dr["blockid_chr"].ToString();
                obj.m_strBlockName = dr["blockname"].ToString();
                obj.m_intTextBlockType = s_intValue(dr["textblocktype"]);
                obj.m_strBlockValue = dr["blockvalue_vchr"].ToString();
                obj.m_intCompmth = s_intValue(dr["compmth_int"]);
                obj.m_strValueA = dr["valuea_vchr"].ToString();
                obj.m_strValueB = dr["valueb_vchr"].ToString();
                obj.m_intConditionType = s_intValue(dr["conditiontype_int"]);
                lst.Add(obj);
            }
            p_objArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 文本块约束组 (及各组的条件); p_strWhere 以 "and" 开头, 作用于 r (t_emr_textblockrel)
        /// </summary>
        internal static long s_lngGetBlockRels(string p_strHjalririaID, string p_strWhere, List<object> p_lstParam, out clsTextBlockRelVO[] p_objArr)
        {
            p_objArr = new clsTextBlockRelVO[0];
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            lstParam.AddRange(p_lstParam);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.contrgroupid_chr, r.constraintblockid_chr, b.blockname_vchr, r.behavior_int
  from t_emr_textblockrel r
  left join t_emr_textblock b on b.blockid_chr = r.constraintblockid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? " + p_strWhere + " order by r.contrgroupid_chr", out dtbValue, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            List<clsTextBlockRelVO> lst = new List<clsTextBlockRelVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTextBlockRelVO obj = new clsTextBlockRelVO();
                obj.m_strContrGroupId = dr["contrgroupid_chr"].ToString();
                obj.m_strConstraintBlockId = dr["constraintblockid_chr"].ToString();
                obj.m_strConstraintBlockName = dr["blockname_vchr"].ToString();
                obj.m_intBehavior = s_intValue(dr["behavior_int"]);
                lngRes = s_lngGetBlockConditions("and c.contrgroupid_chr = ?", new List<object> { p_strHjalririaID, obj.m_strContrGroupId }, out obj.m_BlockConditionsArr);
                if (lngRes <= 0)
                    return lngRes;
                lst.Add(obj);
            }
            p_objArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 段落约束组 (及各组的条件); p_strWhere 以 "and" 开头, 作用于 r (t_emr_blockpraprel)
        /// </summary>
        internal static long s_lngGetPrapRels(string p_strHjalririaID, string p_strWhere, List<object> p_lstParam, out clsBlockPrapRelVO[] p_objArr)
        {
            p_objArr = new clsBlockPrapRelVO[0];
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            lstParam.AddRange(p_lstParam);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.contrgroupid_chr, r.constraintprapid_chr, p.paragraphname_vchr, r.behavior_int
  from t_emr_blockpraprel r
  left join t_emr_paragraph p on p.paragraphid_chr = r.constraintprapid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? " + p_strWhere + " order by r.contrgroupid_chr", out dtbValue, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            List<clsBlockPrapRelVO> lst = new List<clsBlockPrapRelVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsBlockPrapRelVO obj = new clsBlockPrapRelVO();
                obj.m_strContrGroupId = dr["contrgroupid_chr"].ToString();
                obj.m_strConstraintPrapId = dr["constraintprapid_chr"].ToString();
                obj.m_strConstraintPrapName = dr["paragraphname_vchr"].ToString();
                obj.m_intBehavior = s_intValue(dr["behavior_int"]);
                lngRes = s_lngGetPrapConditions("and c.contrgroupid_chr = ?", new List<object> { p_strHjalririaID, obj.m_strContrGroupId }, out obj.m_objBlockConditionsArr);
                if (lngRes <= 0)
                    return lngRes;
                lst.Add(obj);
            }
            p_objArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 加一条条件 (没有条件号时取新号); 返回所用条件号, 失败为 null
        /// </summary>
        internal static string s_strAddCondition(string p_strHjalririaID, string p_strGroupId, string p_strConditionId, string p_strBlockId, string p_strBlockName,
            int p_intTextBlockType, string p_strBlockValue, int p_intCompmth, string p_strValueA, string p_strValueB, int p_intConditionType)
        {
            string strId = string.IsNullOrEmpty(p_strConditionId) ? s_strNextId("C") : p_strConditionId;
            if (strId == null)
                return null;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_blockcondition (conditionid_chr, hjalririaid_chr, contrgroupid_chr, blockid_chr, blockname_vchr,
       textblocktype_int, blockvalue_vchr, compmth_int, valuea_vchr, valueb_vchr, conditiontype_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                strId, p_strHjalririaID, p_strGroupId, p_strBlockId, p_strBlockName, p_intTextBlockType, p_strBlockValue, p_intCompmth, p_strValueA, p_strValueB, p_intConditionType);
            return lngRes > 0 ? strId : null;
        }

        internal static long s_lngDeleteGroupConditions(string p_strHjalririaID, string p_strGroupId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_blockcondition where contrgroupid_chr = ? and hjalririaid_chr = ?", p_strGroupId, p_strHjalririaID);
        }

        internal static long s_lngAddBlockConditions(string p_strHjalririaID, string p_strGroupId, clsBlockConditionsVO[] p_objArr)
        {
            if (p_objArr == null)
                return 1;
            foreach (clsBlockConditionsVO c in p_objArr)
            {
                if (c == null)
                    continue;
                // 组内的条件各有自己的号: 条件号已被别处使用时取新号
                string strId = s_blnConditionExists(p_strHjalririaID, c.m_strConditionId) ? null : c.m_strConditionId;
                strId = s_strAddCondition(p_strHjalririaID, p_strGroupId, strId, c.m_strBlockId, c.m_strBlockName, c.m_intTextBlockType, c.m_strBlockValue,
                    c.m_intCompmth, s_strNumber(c.m_dblValueA), s_strNumber(c.m_dblValueB), c.m_intConditionType);
                if (strId == null)
                    return -1;
                c.m_strConditionId = strId;
                c.m_strContrGroupId = p_strGroupId;
            }
            return 1;
        }

        internal static long s_lngAddPrapConditions(string p_strHjalririaID, string p_strGroupId, clsBlockCondition_VO[] p_objArr)
        {
            if (p_objArr == null)
                return 1;
            foreach (clsBlockCondition_VO c in p_objArr)
            {
                if (c == null)
                    continue;
                string strId = s_blnConditionExists(p_strHjalririaID, c.m_strBlockConditionsID) ? null : c.m_strBlockConditionsID;
                strId = s_strAddCondition(p_strHjalririaID, p_strGroupId, strId, c.m_strBlockId, c.m_strBlockName, c.m_intTextBlockType, c.m_strBlockValue,
                    c.m_intCompmth, c.m_strValueA, c.m_strValueB, c.m_intConditionType);
                if (strId == null)
                    return -1;
                c.m_strBlockConditionsID = strId;
                c.m_strContrGroupId = p_strGroupId;
            }
            return 1;
        }

        private static bool s_blnConditionExists(string p_strHjalririaID, string p_strConditionId)
        {
            if (string.IsNullOrEmpty(p_strConditionId))
                return true;
            DataTable dtbValue;
            clsParameterSqlTool.s_lngQuery("select 1 from t_emr_blockcondition where conditionid_chr = ? and hjalririaid_chr = ?", out dtbValue, p_strConditionId, p_strHjalririaID);
            return dtbValue == null || dtbValue.Rows.Count > 0;
        }
    }

    /// <summary>
    /// 文本块约束 (查询): 约束组, 条件
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsTextBlockRelListSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetTextBlockRelList(string p_strHjalririaID, ref clsTextBlockRelVO[] p_objTextBlockRelVOArr)
        {
            return clsBlockConstraintStore.s_lngGetBlockRels(p_strHjalririaID, "", new List<object>(), out p_objTextBlockRelVOArr);
        }

        /// <summary>
        /// 全部条件 (文本块与段落约束的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTextBlockConditionsList(string p_strHjalririaID, ref clsBlockConditionsVO[] p_objBlockConditionsVOArr)
        {
            return clsBlockConstraintStore.s_lngGetBlockConditions("", new List<object> { p_strHjalririaID }, out p_objBlockConditionsVOArr);
        }

        /// <summary>
        /// 条件文本块名称含所给文字的条件 (空为全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTextBlockConditionsList_Search(string p_strHjalririaID, ref clsBlockConditionsVO[] p_objBlockConditionsVOArr, string p_str2)
        {
            if (string.IsNullOrEmpty(p_str2))
                return m_lngGetTextBlockConditionsList(p_strHjalririaID, ref p_objBlockConditionsVOArr);
            return clsBlockConstraintStore.s_lngGetBlockConditions("and coalesce(b.blockname_vchr, c.blockname_vchr) like ?",
                new List<object> { p_strHjalririaID, "%" + p_str2 + "%" }, out p_objBlockConditionsVOArr);
        }

        /// <summary>
        /// 某约束组的条件
        /// </summary>
        [AutoComplete]
        public long m_lngGetTextBlockConditionsListByConstraId(string p_strHjalririaID, string p_str1, ref clsBlockConditionsVO[] p_objBlockConditionsVOArr)
        {
            return clsBlockConstraintStore.s_lngGetBlockConditions("and c.contrgroupid_chr = ?", new List<object> { p_strHjalririaID, p_str1 }, out p_objBlockConditionsVOArr);
        }
    }

    /// <summary>
    /// 文本块约束 (写): 约束组连同其条件, 单条条件
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsTextBlockRelListSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 新约束组 (没有组号时取新号, 写回所给的 VO) 及其条件
        /// </summary>
        [AutoComplete]
        public long m_lngAddTextBlockRel(string p_strHjalririaID, clsTextBlockRelVO p_objTextBlockRelVO)
        {
            if (p_objTextBlockRelVO == null || string.IsNullOrEmpty(p_objTextBlockRelVO.m_strConstraintBlockId))
                return -1;
            if (string.IsNullOrEmpty(p_objTextBlockRelVO.m_strContrGroupId))
                p_objTextBlockRelVO.m_strContrGroupId = clsBlockConstraintStore.s_strNextId("G");
            if (p_objTextBlockRelVO.m_strContrGroupId == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_emr_textblockrel (contrgroupid_chr, hjalririaid_chr, constraintblockid_chr, behavior_int) values (?, ?, ?, ?)",
                p_objTextBlockRelVO.m_strContrGroupId, p_strHjalririaID, p_objTextBlockRelVO.m_strConstraintBlockId, p_objTextBlockRelVO.m_intBehavior);
            if (lngRes <= 0)
                return lngRes;
            return clsBlockConstraintStore.s_lngAddBlockConditions(p_strHjalririaID, p_objTextBlockRelVO.m_strContrGroupId, p_objTextBlockRelVO.m_BlockConditionsArr);
        }

        /// <summary>
        /// 改约束组的被约束文本块与行为; 带了条件数组时, 组的条件换成这些
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateTextBlockRel(string p_strHjalririaID, clsTextBlockRelVO p_objTextBlockRelVO)
        {
            if (p_objTextBlockRelVO == null || string.IsNullOrEmpty(p_objTextBlockRelVO.m_strContrGroupId))
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_textblockrel set constraintblockid_chr = ?, behavior_int = ? where contrgroupid_chr = ? and hjalririaid_chr = ?",
                p_objTextBlockRelVO.m_strConstraintBlockId, p_objTextBlockRelVO.m_intBehavior, p_objTextBlockRelVO.m_strContrGroupId, p_strHjalririaID);
            if (lngRes <= 0 || p_objTextBlockRelVO.m_BlockConditionsArr == null)
                return lngRes;
            lngRes = clsBlockConstraintStore.s_lngDeleteGroupConditions(p_strHjalririaID, p_objTextBlockRelVO.m_strContrGroupId);
            if (lngRes <= 0)
                return lngRes;
            return clsBlockConstraintStore.s_lngAddBlockConditions(p_strHjalririaID, p_objTextBlockRelVO.m_strContrGroupId, p_objTextBlockRelVO.m_BlockConditionsArr);
        }

        /// <summary>
        /// 删约束组及其条件
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteTextBlockRel(string p_strHjalririaID, clsTextBlockRelVO p_objTextBlockRelVO)
        {
            if (p_objTextBlockRelVO == null || string.IsNullOrEmpty(p_objTextBlockRelVO.m_strContrGroupId))
                return -1;
            long lngRes = clsBlockConstraintStore.s_lngDeleteGroupConditions(p_strHjalririaID, p_objTextBlockRelVO.m_strContrGroupId);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_textblockrel where contrgroupid_chr = ? and hjalririaid_chr = ?",
                p_objTextBlockRelVO.m_strContrGroupId, p_strHjalririaID);
        }

        /// <summary>
        /// 给约束组 (m_strContrGroupId) 加一条条件
        /// </summary>
        [AutoComplete]
        public long m_lngAddTextBlockRelCondition(string p_strHjalririaID, clsBlockConditionsVO p_objBlockConditionsVO)
        {
            if (p_objBlockConditionsVO == null || string.IsNullOrEmpty(p_objBlockConditionsVO.m_strContrGroupId))
                return -1;
            return clsBlockConstraintStore.s_lngAddBlockConditions(p_strHjalririaID, p_objBlockConditionsVO.m_strContrGroupId, new clsBlockConditionsVO[] { p_objBlockConditionsVO });
        }

        [AutoComplete]
        public long m_lngUpdateTextBlockRelCondition(string p_strHjalririaID, clsBlockConditionsVO p_objBlockConditionsVO)
        {
            clsBlockConditionsVO c = p_objBlockConditionsVO;
            if (c == null || string.IsNullOrEmpty(c.m_strConditionId))
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_blockcondition set blockid_chr = ?, blockname_vchr = ?, textblocktype_int = ?, blockvalue_vchr = ?, compmth_int = ?,
       valuea_vchr = ?, valueb_vchr = ?, conditiontype_int = ? where conditionid_chr = ? and hjalririaid_chr = ?",
                c.m_strBlockId, c.m_strBlockName, c.m_intTextBlockType, c.m_strBlockValue, c.m_intCompmth, clsBlockConstraintStore.s_strNumber(c.m_dblValueA),
                clsBlockConstraintStore.s_strNumber(c.m_dblValueB), c.m_intConditionType, c.m_strConditionId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteTextBlockRelCondition(string p_strHjalririaID, clsBlockConditionsVO p_objBlockConditionsVO)
        {
            if (p_objBlockConditionsVO == null || string.IsNullOrEmpty(p_objBlockConditionsVO.m_strConditionId))
                return -1;
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_blockcondition where conditionid_chr = ? and hjalririaid_chr = ?",
                p_objBlockConditionsVO.m_strConditionId, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 段落约束 (查询)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBlockPrapRelListSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetBlockPrapRelList(string p_strHjalririaID, out clsBlockPrapRelVO[] p_objBlockPrapRelVOArr)
        {
            return clsBlockConstraintStore.s_lngGetPrapRels(p_strHjalririaID, "", new List<object>(), out p_objBlockPrapRelVOArr);
        }

        [AutoComplete]
        public long m_lngGetTextBlockConditionsListByConstraId(string p_strHjalririaID, string p_str1, out clsBlockCondition_VO[] p_objBlockCondition_VOArr)
        {
            return clsBlockConstraintStore.s_lngGetPrapConditions("and c.contrgroupid_chr = ?", new List<object> { p_strHjalririaID, p_str1 }, out p_objBlockCondition_VOArr);
        }
    }

    /// <summary>
    /// 段落约束 (写): 约束组连同其条件
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBlockPrapRelListSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddBlockPrapRel(string p_strHjalririaID, clsBlockPrapRelVO p_objBlockPrapRelVO)
        {
            if (p_objBlockPrapRelVO == null || string.IsNullOrEmpty(p_objBlockPrapRelVO.m_strConstraintPrapId))
                return -1;
            if (string.IsNullOrEmpty(p_objBlockPrapRelVO.m_strContrGroupId))
                p_objBlockPrapRelVO.m_strContrGroupId = clsBlockConstraintStore.s_strNextId("G");
            if (p_objBlockPrapRelVO.m_strContrGroupId == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_emr_blockpraprel (contrgroupid_chr, hjalririaid_chr, constraintprapid_chr, behavior_int) values (?, ?, ?, ?)",
                p_objBlockPrapRelVO.m_strContrGroupId, p_strHjalririaID, p_objBlockPrapRelVO.m_strConstraintPrapId, p_objBlockPrapRelVO.m_intBehavior);
            if (lngRes <= 0)
                return lngRes;
            return clsBlockConstraintStore.s_lngAddPrapConditions(p_strHjalririaID, p_objBlockPrapRelVO.m_strContrGroupId, p_objBlockPrapRelVO.m_objBlockConditionsArr);
        }

        /// <summary>
        /// 改约束组的段落与行为; 带了条件数组时, 组的条件换成这些
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBlockPrapRel(string p_strHjalririaID, clsBlockPrapRelVO p_objBlockPrapRelVO)
        {
            if (p_objBlockPrapRelVO == null || string.IsNullOrEmpty(p_objBlockPrapRelVO.m_strContrGroupId))
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_blockpraprel set constraintprapid_chr = ?, behavior_int = ? where contrgroupid_chr = ? and hjalririaid_chr = ?",
                p_objBlockPrapRelVO.m_strConstraintPrapId, p_objBlockPrapRelVO.m_intBehavior, p_objBlockPrapRelVO.m_strContrGroupId, p_strHjalririaID);
            if (lngRes <= 0 || p_objBlockPrapRelVO.m_objBlockConditionsArr == null)
                return lngRes;
            lngRes = clsBlockConstraintStore.s_lngDeleteGroupConditions(p_strHjalririaID, p_objBlockPrapRelVO.m_strContrGroupId);
            if (lngRes <= 0)
                return lngRes;
            return clsBlockConstraintStore.s_lngAddPrapConditions(p_strHjalririaID, p_objBlockPrapRelVO.m_strContrGroupId, p_objBlockPrapRelVO.m_objBlockConditionsArr);
        }

        [AutoComplete]
        public long m_lngDeleteBlockPrapRel(string p_strHjalririaID, clsBlockPrapRelVO p_objBlockPrapRelVO)
        {
            if (p_objBlockPrapRelVO == null || string.IsNullOrEmpty(p_objBlockPrapRelVO.m_strContrGroupId))
                return -1;
            long lngRes = clsBlockConstraintStore.s_lngDeleteGroupConditions(p_strHjalririaID, p_objBlockPrapRelVO.m_strContrGroupId);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_blockpraprel where contrgroupid_chr = ? and hjalririaid_chr = ?",
                p_objBlockPrapRelVO.m_strContrGroupId, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 编辑器打开病历时读取的约束 (文本块约束, 段落约束)
    /// </summary>
    public partial class clsRunModeEditorSvc
    {
        [AutoComplete]
        public long m_lngGetBlockContratGroup(string p_strHjalririaID, out clsTextBlockRelVO[] p_objTextBlockRelArr)
        {
            return clsBlockConstraintStore.s_lngGetBlockRels(p_strHjalririaID, "", new List<object>(), out p_objTextBlockRelArr);
        }

        /// <summary>
        /// 所给文本块 (病历里的文本块, 或约束组号) 受约束的约束组及其条件
        /// </summary>
        [AutoComplete]
        public long m_lngGetBlockContratGroupFix(string p_strHjalririaID, out clsTextBlockRelVO[] p_objTextBlockRelArr, List<string> p_lstBlockIDs)
        {
            List<object> lstParam = new List<object>();
            string strIn1 = clsBlockConstraintStore.s_strIn(p_lstBlockIDs, lstParam);
            string strIn2 = clsBlockConstraintStore.s_strIn(p_lstBlockIDs, lstParam);
            return clsBlockConstraintStore.s_lngGetBlockRels(p_strHjalririaID, "and (r.constraintblockid_chr in " + strIn1 + " or r.contrgroupid_chr in " + strIn2 + ")",
                lstParam, out p_objTextBlockRelArr);
        }

        [AutoComplete]
        public long m_lngGetBlockPrapContratGroup(string p_strHjalririaID, out clsBlockPrapRelVO[] p_objBlockPrapRelArr)
        {
            return clsBlockConstraintStore.s_lngGetPrapRels(p_strHjalririaID, "", new List<object>(), out p_objBlockPrapRelArr);
        }

        /// <summary>
        /// 所给段落 (病历里的段落, 或约束组号) 受约束的约束组及其 (全部) 条件; 文本块表不作筛选
        /// (编辑器对不在病历里的条件文本块自行处理)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBlockPrapContratGroupFix(string p_strHjalririaID, out clsBlockPrapRelVO[] p_objBlockPrapRelArr, List<string> p_lstParIDs, List<string> p_lstBlockIDs)
        {
            List<object> lstParam = new List<object>();
            string strIn1 = clsBlockConstraintStore.s_strIn(p_lstParIDs, lstParam);
            string strIn2 = clsBlockConstraintStore.s_strIn(p_lstParIDs, lstParam);
            return clsBlockConstraintStore.s_lngGetPrapRels(p_strHjalririaID, "and (r.constraintprapid_chr in " + strIn1 + " or r.contrgroupid_chr in " + strIn2 + ")",
                lstParam, out p_objBlockPrapRelArr);
        }
    }
}
