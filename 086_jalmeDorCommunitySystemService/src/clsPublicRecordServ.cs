/*
 * Provides database lookups for a community health-record application, plus sequence-number
 * allocation and one insert that logs household changes. Most public methods follow one pattern:
 * check the caller's privilege through the inherited m_lngCheckCallPrivilege, build Oracle SQL
 * with positional ? placeholders, and let a fresh clsHRPTableService fill a DataTable or out
 * value. Each returns that service's long status, where callers treat a value above zero as
 * success. No instance state is shared between methods, so calls can be made in any order.
 * Exceptions are logged with clsLogText and swallowed, and the method returns whatever status was
 * last assigned.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub;
namespace jalmeDor.CommunitySystemService
{
    /// <summary>
    /// 健康档案ServicesComponent。
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsPublicRecordServ : Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Reads an entire dictionary subtree from t_cs_dict through an Oracle hierarchical query.
        /// The roots are the rows whose dictkind_chr equals p_intKind, and each child is a row
        /// whose dictkind_chr equals its parent's dictseqid_chr. Returns the table service's
        /// status, and leaves p_dtResult null when the privilege check fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCSDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, out DataTable p_dtResult)
        {
            // The out table starts as null so that every early return leaves the caller a defined
            // value.
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                // The privilege check is looked up under this class and method name; a result of
                // zero or below ends the call before any SQL runs.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetCSDictInfo");
                if (lngRes <= 0)
                    return lngRes;

                // In an Oracle hierarchical query the WHERE clause is applied after CONNECT BY
                // builds the tree, so status_int=1 removes inactive nodes from the output but does
                // not cut the walk to their descendants.
                string strSQL = @"select t.dictseqid_chr,
       t.pycode_chr,
       t.dictname_vchr,
       t.dictkind_chr,
       t.dictdefinecode_vchr
  from t_cs_dict t
 where t.status_int=1
  connect by prior t.dictseqid_chr = t.dictkind_chr
 start with t.dictkind_chr = ?
 order by dictkind_chr,dictdefinecode_vchr";
                // Each call creates its own table service instead of sharing one, which is why
                // methods in this class carry no state between calls.
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                // Creates exactly one parameter, matching the single ? in the START WITH clause;
                // binding is positional, so the array size and order must follow the placeholders
                // in the SQL text.
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                objDataParameter[0].Value = p_intKind;
                // The status returned here becomes the method's result, and the filled table
                // reaches the caller through the out argument.
                lngRes = objMySvr.lngGetDataTableWithParameters(strSQL, out p_dtResult, objDataParameter);
            }
            catch (Exception exc)
            {
                // Any exception is only logged; lngRes keeps the value from the last completed
                // step, so a failure after a successful privilege check can still return a
                // positive status.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// The same hierarchical dictionary read as the overload above, limited to rows whose
        /// hjalririaid_chr equals p_strHjalririaid. That filter sits in WHERE, so Oracle applies it
        /// after the tree is built, just as it does the status filter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCSDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, out DataTable p_dtResult, string p_strHjalririaid)
        {
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                // Uses the same privilege key as the single-argument overload, so permission to
                // call one grants the other.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetCSDictInfo");
                if (lngRes <= 0)
                    return lngRes;

                // The hjalririaid_chr ? appears before the START WITH ?, and that textual order
                // sets which array slot each value goes into.
                string strSQL = @"select t.dictseqid_chr,
       t.pycode_chr,
       t.dictname_vchr,
       t.dictkind_chr,
       t.dictdefinecode_vchr
  from t_cs_dict t
 where t.status_int=1 and hjalririaid_chr = ?
  connect by prior t.dictseqid_chr = t.dictkind_chr
 start with t.dictkind_chr = ?
 order by dictkind_chr,dictdefinecode_vchr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                // Two parameters: index 0 is the hospital id from the WHERE clause and index 1 is
                // the dictionary kind from START WITH, following their order in the SQL.
                objMySvr.CreateDatabaseParameter(2, out objDataParameter);
                objDataParameter[0].Value = p_strHjalririaid;
                objDataParameter[1].Value = p_intKind;
                lngRes = objMySvr.lngGetDataTableWithParameters(strSQL, out p_dtResult, objDataParameter);
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// Reads the dictionary subtrees under several kinds in one query. A null or empty kind
        /// array returns 0 with a null table before any privilege check or database access, so
        /// callers cannot tell that case apart from a refused call by status alone.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int[] p_intKindArr, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (p_intKindArr == null || p_intKindArr.Length <= 0)
                return lngRes;

            try
            {
                // The privilege is checked only after the argument test, so an empty array never
                // reaches the check.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetDictInfo");
                if (lngRes <= 0)
                    return lngRes;

                // The START WITH clause gets one equality test per kind, joined by OR. For three
                // kinds the loop produces "start with t.dictkind_chr = ? or t.dictkind_chr = ? or
                // t.dictkind_chr = ?".
                string strReplace = @"start with t.dictkind_chr = ?";
                // The loop starts at 1 because the first test is already in the initial string,
                // which keeps the number of ? equal to the array length.
                for (int i = 1; i < p_intKindArr.Length; i++)
                {
                    strReplace += " or t.dictkind_chr = ?";
                }
                // DISTINCT is needed because overlapping subtrees, or the same kind passed twice,
                // would otherwise return the same row more than once.
                string strSQL = @"select distinct t.dictseqid_chr,
       t.pycode_chr,
       t.dictname_vchr,
       t.dictkind_chr,
       t.dictdefinecode_vchr
  from t_cs_dict t
 where t.status_int=1
  connect by prior t.dictseqid_chr = t.dictkind_chr 
  " + strReplace + @" order by dictkind_chr,dictdefinecode_vchr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                // The parameter count equals the number of kinds, and index i is bound to
                // p_intKindArr[i] in the same order as the generated placeholders.
                objMySvr.CreateDatabaseParameter(p_intKindArr.Length, out objDataParameter);
                for (int i = 0; i < p_intKindArr.Length; i++)
                {
                    objDataParameter[i].Value = p_intKindArr[i];
                }
                lngRes = objMySvr.lngGetDataTableWithParameters(strSQL, out p_dtResult, objDataParameter);
                // The table service is disposed explicitly once the result has been read; on an
                // exception this line is skipped.
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            finally
            {
                // Clears only the local reference; the caller's array is unaffected because C#
                // passes the reference by value.
                p_intKindArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取本院的社区字典(同上, 只取 hjalririaid_chr 为 p_strHjalririaId 的字典项)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int[] p_intKindArr, string p_strHjalririaId, out DataTable p_dtResult)
        {
            // Like the multi-kind overload above, an empty or null kind array returns 0 at once
            // with a null result.
            p_dtResult = null;
            long lngRes = 0;
            if (p_intKindArr == null || p_intKindArr.Length <= 0)
                return lngRes;

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetDictInfo");
                if (lngRes <= 0)
                    return lngRes;

                // Builds one "dictkind_chr = ?" test per kind, joined by OR, exactly as in the
                // overload without a hospital id.
                string strReplace = @"start with t.dictkind_chr = ?";
                for (int i = 1; i < p_intKindArr.Length; i++)
                {
                    strReplace += " or t.dictkind_chr = ?";
                }
                // Here the hospital filter is written as t.hjalririaid_chr; being in WHERE, it is
                // applied after the hierarchy walk.
                string strSQL = @"select distinct t.dictseqid_chr,
       t.pycode_chr,
       t.dictname_vchr,
       t.dictkind_chr,
       t.dictdefinecode_vchr
  from t_cs_dict t
 where t.status_int=1
   and t.hjalririaid_chr = ?
  connect by prior t.dictseqid_chr = t.dictkind_chr 
  " + strReplace + @" order by dictkind_chr,dictdefinecode_vchr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                // One more parameter than there are kinds: slot 0 holds the hospital id because
                // its ? comes first in the text. With kinds {3, 7} the array becomes [id, 3, 7].
                objMySvr.CreateDatabaseParameter(p_intKindArr.Length + 1, out objDataParameter);
                objDataParameter[0].Value = p_strHjalririaId;
                for (int i = 0; i < p_intKindArr.Length; i++)
                {
                    // Kinds are shifted up by one slot so that they follow the hospital id in
                    // placeholder order.
                    objDataParameter[i + 1].Value = p_intKindArr[i];
                }
                lngRes = objMySvr.lngGetDataTableWithParameters(strSQL, out p_dtResult, objDataParameter);
                objMySvr.Dispose();
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns only the rows whose dictkind_chr equals p_intKind, one level deep and without
        /// any hierarchical walk, so grandchildren of that kind are not included.
        /// </summary>
        public long m_lngGetChronicInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetChronicInfo");
                if (lngRes <= 0)
                    return lngRes;

                // A plain filter on dictkind_chr: unlike the CONNECT BY queries above, only direct
                // children of the given kind are selected, then ordered by defined code.
                string strSQL = @"select t.dictseqid_chr,
       t.pycode_chr,
       t.dictname_vchr,
       t.dictkind_chr,
       t.dictdefinecode_vchr
  from t_cs_dict t
 where t.status_int=1
 and t.dictkind_chr = ?
 order by dictkind_chr,dictdefinecode_vchr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                // The single parameter is the kind, matching the one ? in the WHERE clause.
                objDataParameter[0].Value = p_intKind;
                lngRes = objMySvr.lngGetDataTableWithParameters(strSQL, out p_dtResult, objDataParameter);
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 检查序列名是否为合法标识符
        /// </summary>
        private static bool m_blnIsValidSeqName(string p_strSeqName)
        {
            // Because the sequence name is spliced into SQL text rather than bound, only
            // identifier-shaped strings pass. The first character must be a letter or underscore;
            // after that, letters, digits, _, $, # and dots are allowed. "seq_a" and "owner.seq_a"
            // pass, while "1seq" or a name containing a space or semicolon returns false, as do
            // null and empty.
            return !string.IsNullOrEmpty(p_strSeqName) && Regex.IsMatch(p_strSeqName, @"^[A-Za-z_][A-Za-z0-9_$#\.]*$");
        }

        /// <summary>
        /// Static, so it does not use the inherited privilege check, and p_objPrincipal is not
        /// read. It fetches nextval from the named Oracle sequence into an int. When the database
        /// is not Oracle, or the name fails validation, it returns 0 and p_intSeqId stays 0.
        /// </summary>
        [AutoComplete]
        public static long m_lngGetSequence(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSeqName, out int p_intSeqId)
        {
            p_intSeqId = 0;
            long lngRes = 0;
            try
            {
                // Both conditions must hold; the Oracle check comes first because "select ... from
                // dual" and nextval are Oracle syntax.
                if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector == (byte)clsEnumHelper.enumTargetDatabaseType.Oracle && m_blnIsValidSeqName(p_strSeqName))
                {
                    // The validated name is concatenated directly, giving for example "select
                    // seq_a.nextval from dual".
                    string strSQL = @"select " + p_strSeqName + ".nextval from dual";
                    clsHRPTableService objHRPTableService = new clsHRPTableService();
                    DataTable dtResult = null;
                    lngRes = objHRPTableService.DoGetDataTable(strSQL, out dtResult);
                    // Exactly one row is expected. Any other row count, including a null table,
                    // sets the id to 1 rather than leaving 0.
                    if (dtResult != null && dtResult.Rows.Count == 1)
                    {
                        // Convert.ToInt32 throws on values above int.MaxValue; the catch logs it,
                        // and p_intSeqId stays 0 while lngRes keeps the query's status.
                        p_intSeqId = Convert.ToInt32(dtResult.Rows[0][0]);
                    }
                    else
                    {
                        p_intSeqId = 1;
                    }
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }
        /// <summary>
        /// The same as the int overload but reads the value with Convert.ToInt64, so sequence
        /// values above int.MaxValue are returned intact. It carries no AutoComplete attribute and
        /// uses the same name validation and fallback of 1.
        /// </summary>
        public static long m_lngGetSequence(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSeqName, out long p_lngSeqId)
        {
            p_lngSeqId = 0;
            long lngRes = 0;
            try
            {
                if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector == (byte)clsEnumHelper.enumTargetDatabaseType.Oracle && m_blnIsValidSeqName(p_strSeqName))
                {
                    // The name was checked by m_blnIsValidSeqName in the condition above before
                    // being inserted into this text.
                    string strSQL = @"select " + p_strSeqName + ".nextval from dual";
                    clsHRPTableService objHRPTableService = new clsHRPTableService();
                    DataTable dtResult = null;
                    lngRes = objHRPTableService.DoGetDataTable(strSQL, out dtResult);
                    if (dtResult != null && dtResult.Rows.Count == 1)
                    {
                        // A long target avoids the overflow that the int overload hits on large
                        // sequence values.
                        p_lngSeqId = Convert.ToInt64(dtResult.Rows[0][0]);
                    }
                    else
                    {
                        p_lngSeqId = 1;
                    }
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// Draws the next value from the fixed sequence seq_cs_dict into an int. No name is passed
        /// in, so no validation is needed; it only runs on Oracle and otherwise returns 0 with an
        /// id of 0.
        /// </summary>
        [AutoComplete]
        public static long m_lngGetSequence(System.Security.Principal.IPrincipal p_objPrincipal, out int p_intSeqId)
        {
            p_intSeqId = 0;
            long lngRes = 0;
            try
            {
                if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector == (byte)clsEnumHelper.enumTargetDatabaseType.Oracle)
                {
                    string strSQL = @"select seq_cs_dict.nextval from dual";
                    clsHRPTableService objHRPTableService = new clsHRPTableService();
                    DataTable dtResult = null;
                    lngRes = objHRPTableService.DoGetDataTable(strSQL, out dtResult);
                    // Any row count other than one gives an id of 1.
                    if (dtResult != null && dtResult.Rows.Count == 1)
                    {
                        p_intSeqId = Convert.ToInt32(dtResult.Rows[0][0]);
                    }
                    else
                    {
                        p_intSeqId = 1;
                    }
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 取流水号
        /// </summary>
        [AutoComplete]
        public static long m_lngGetSequence(System.Security.Principal.IPrincipal p_objPrincipal, out long p_lngSeq)
        {
            p_lngSeq = 0;
            long lngRes = 0;
            try
            {
                if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector == (byte)clsEnumHelper.enumTargetDatabaseType.Oracle)
                {
                    string strSQL = @"select seq_cs_public.nextval from dual";
                    clsHRPTableService objHRPTableService = new clsHRPTableService();
                    DataTable dtResult = null;
                    lngRes = objHRPTableService.DoGetDataTable(strSQL, out dtResult);
                    // A single row gives the sequence value; any other outcome gives 1.
                    if (dtResult != null && dtResult.Rows.Count == 1)
                    {
                        p_lngSeq = Convert.ToInt64(dtResult.Rows[0][0]);
                    }
                    else
                    {
                        p_lngSeq = 1;
                    }
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        ///申请序列号
        /// </summary>
        /// <param name="p_strSeqName">需要申请的序列号名</param>
        /// <param name="p_intNumber">需要申请的个数</param>
        [AutoComplete]
        public static long m_lngGetSequenceArr(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSeqName, int p_intNumber, out long[] p_lngSeqIdArr)
        {
            // The out array starts null and stays null on the early -1 return or when the database
            // is not Oracle.
            p_lngSeqIdArr = null;
            // A count of zero or below, or a missing name, returns -1 without touching the
            // database; this is the only method here that signals bad arguments with a negative
            // value.
            if (p_intNumber <= 0 || string.IsNullOrEmpty(p_strSeqName))
                return -1;

            long lngRes = 0;
            try
            {
                if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector == (byte)clsEnumHelper.enumTargetDatabaseType.Oracle)
                {
                    // getseq is a database function called with the sequence name and count; the
                    // code reads its single returned value as the highest number of the allocated
                    // block.
                    string strSQL = @"select getseq(?,?) from dual";
                    clsHRPTableService objHRPTableService = new clsHRPTableService();
                    DataTable dtResult = null;
                    IDataParameter[] objDataParameter = null;
                    // Unlike m_lngGetSequence, the name is bound as a parameter here, so it goes
                    // through no identifier check.
                    objHRPTableService.CreateDatabaseParameter(2, out objDataParameter);
                    objDataParameter[0].Value = p_strSeqName;
                    objDataParameter[1].Value = p_intNumber;

                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtResult, objDataParameter);
                    // Success requires a positive status and exactly one row; any other outcome
                    // falls to the fallback below.
                    if (lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                    {
                        // The array length equals the requested count.
                        p_lngSeqIdArr = new long[p_intNumber];
                        long lngSeqId = Convert.ToInt64(dtResult.Rows[0][0]);
                        // Fills from the end downwards, decrementing from the returned value. With
                        // p_intNumber 3 and a returned 105, the array becomes [103, 104, 105].
                        for (int i = p_intNumber - 1; i >= 0; i--)
                        {
                            p_lngSeqIdArr[i] = lngSeqId--;
                        }
                    }
                    else
                    {
                        // The fallback array has length 1 whatever count was requested, so callers
                        // must check its length rather than assume p_intNumber entries.
                        p_lngSeqIdArr = new long[1];
                        p_lngSeqIdArr[0] = 1;
                    }
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询疾病码和名称（在疾病信息设置中添加的信息遵循ICD10的规则）
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDandName(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult)
        {
            // The result starts null; the privilege check below sits outside the try, so an
            // exception thrown by the check itself is not caught here.
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetICDandName");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                // Selects the ICD rows whose icd_desc equals '分类', together with their id and
                // icd_path.
                string strSql = @"select t.icd_code, t.icd_name,t.id,t.icd_path
  from ticd10 t
 where t.icd_desc = '分类'
  
";
                clsHRPTableService objMySvr = new clsHRPTableService();
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                // Filters in memory instead of in SQL. If the query gave back a null table,
                // reading DefaultView throws; the catch logs it and the status from the query is
                // returned.
                DataView dvTableView = p_dtResult.DefaultView;
                // The ADO.NET filter converts the numeric id to a string and keeps only rows whose
                // icd_path differs from it. A row with id 12 and icd_path "12" is dropped, while a
                // row with id 12 and icd_path "3/12" is kept.
                dvTableView.RowFilter = "Convert(id, 'System.String') <> icd_path";
                // ToTable copies only the rows passing the filter into a new table, which replaces
                // the unfiltered one the caller receives.
                p_dtResult = dvTableView.ToTable();
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据疾病名称查询疾病码
        /// </summary>
        [AutoComplete]
        public long m_lngGetICD(System.Security.Principal.IPrincipal p_objPrincipal, out string m_strICD, string m_strICDName)
        {
            // Note the unusual parameter order: the out code comes before the input name. The code
            // stays null when nothing matches.
            m_strICD = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetICD");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                // An exact match on icd_name, limited to rows whose icd_desc is '疾病', so category
                // rows with the same name are never returned.
                string strSql = @"select t.icd_code, t.icd_name
  from ticd10 t
 where t.icd_desc = '疾病'
   and t.icd_name = ?
";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                // The name is bound as given, so it must match icd_name exactly, including case
                // and surrounding spaces.
                objDataParameter[0].Value = m_strICDName;
                DataTable p_dtResult = null;
                lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameter);
                // Only the first matching row's code is used; when several rows share a name,
                // which one is first depends on the database's unordered result.
                if (p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    m_strICD = p_dtResult.Rows[0][0].ToString();
                }
                // The temporary table is disposed here rather than returned, because only the code
                // string leaves the method.
                p_dtResult.Dispose();
                p_dtResult = null;
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询主要健康问题
        /// </summary>
        [AutoComplete]
        public long m_lngGetMainProblem(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult)
        {
            // The output table stays null if the privilege check fails.
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetMainProblem");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                // The subquery finds the dictseqid_chr of one row named '主要健康问题' after trimming;
                // rownum = 1 keeps a single match when there are several. The outer query lists
                // that entry's active children by defined code. With no such row the subquery is
                // null and the result is empty.
                string strSql = @"select t.dictdefinecode_vchr, t.dictname_vchr
                              from t_cs_dict t
                             where t.dictkind_chr = (select a.dictseqid_chr
                                                       from t_cs_dict a
                                                      where trim(a.dictname_vchr) = '主要健康问题'
                                                        and rownum = 1)  and t.status_int = 1
                             order by dictdefinecode_vchr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                // No parameters: the search name is a literal in the SQL.
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询药品信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intIsChineseMedicine, int p_intIschlorpromazine, string p_strChecked, out System.Data.DataTable p_dtResult)
        {
            // Unlike most methods here, the out table starts as an empty DataTable, so a refused
            // call returns an empty table rather than null.
            long lngResult = 0;
            p_dtResult = new DataTable();
            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetMedicineInfo");
            if (lngResult <= 0)
            {
                return lngResult;
            }
            // The (+) marks are Oracle outer-join syntax on b, c, d and h. The search text is
            // matched against the upper-cased pinyin code or, through the second ?, the raw item
            // code.
            string strWhere = @"select a.itemid_chr,
       a.itemname_vchr,
       b.nmldosage_dec,
       a.dosageunit_chr,
       c.usagename_vchr,
       h.freqname_chr as freqname,
       a.itempycode_chr,
       a.itemwbcode_chr
  from t_bse_chargeitem   a,
       t_bse_medicine     b,
       t_bse_usagetype    c,
       t_bse_chargecatmap d,
       t_aid_recipefreq h
 where a.itemsrcid_vchr = b.medicineid_chr(+)
   and (upper(a.itempycode_chr) like ? or a.itemcode_vchr like ?)
   and a.usageid_chr = c.usageid_chr(+)
   and a.itemopinvtype_chr = d.catid_chr(+)
   and d.internalflag_int = 0
   and a.hjalririaid_chr = b.hjalririaid_chr 
   and b.hjalririaid_chr = c.hjalririaid_chr 
   and c.hjalririaid_chr = d.hjalririaid_chr
   and d.hjalririaid_chr= h.hjalririaid_chr 
   and a.freqid_chr = h.freqid_chr(+)";

            ////是奋乃静
            if (p_intIschlorpromazine == (int)clsEnumHelper.IsDrugType.ischlorpromazine)
            {
                // When the flag equals ischlorpromazine, only medicines with either of the two
                // flag columns set to 'T' are kept.
                strWhere = strWhere + "  and (b.ischlorpromazine_chr = 'T' or b.ischlorpromazine2_chr = 'T')";
            }
            // The Chinese-medicine flag widens the group to '0001' or '0002'; any other value
            // keeps only group '0001'. The text is appended after the base WHERE, so each piece
            // must start with "and".
            if (p_intIsChineseMedicine == (int)clsEnumHelper.IsDrugType.ischinese)
            {
                strWhere = strWhere + "   and( d.groupid_chr = '0001' or d.groupid_chr = '0002')";
            }
            else
            {
                strWhere = strWhere + "   and d.groupid_chr = '0001'";
            }
            // The ORDER BY has to be appended last, after every optional condition.
            strWhere = strWhere + " order by a.itempycode_chr";
            try
            {
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objMySvr.CreateDatabaseParameter(2, out objParam);
                // Both placeholders receive the same "%text%" pattern. Because only the column
                // side is upper-cased, letters in p_strChecked must already be upper case to match
                // the pinyin code; an empty string matches every item.
                objParam[0].Value = "%" + p_strChecked + "%";
                objParam[1].Value = "%" + p_strChecked + "%";
                // On success the empty table created at the top is replaced by the service's
                // result.
                lngResult = objMySvr.lngGetDataTableWithParameters(strWhere, out p_dtResult, objParam);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                objLogText = null;
            }
            finally
            {
                // These resets only change local copies of the arguments; nothing reaches the
                // caller.
                p_intIsChineseMedicine = 0;
                p_intIschlorpromazine = 0;
                p_strChecked = string.Empty;
            }
            return lngResult;
        }

        /// <summary>
        /// 查询药品信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineInfo_H(System.Security.Principal.IPrincipal p_objPrincipal, int p_intIsChineseMedicine, int p_intIschlorpromazine, string p_strChecked, out System.Data.DataTable p_dtResult, string p_strHjalririaId)
        {
            // The same medicine search as m_lngGetMedicineInfo with an extra hospital filter on
            // d.hjalririaid_chr; the out table likewise starts empty instead of null.
            long lngResult = 0;
            p_dtResult = new DataTable();
            // The privilege key is "m_lngGetMedicineInfo", so this variant is allowed exactly when
            // the variant without a hospital id is.
            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetMedicineInfo");
            if (lngResult <= 0)
            {
                return lngResult;
            }
            // The added "d.hjalririaid_chr =?" comes after the two LIKE placeholders in the text,
            // so it takes the third parameter slot.
            string strWhere = @"select a.itemid_chr,
       a.itemname_vchr,
       b.nmldosage_dec,
       a.dosageunit_chr,
       c.usagename_vchr,
       h.freqname_chr as freqname,
       a.itempycode_chr,
       a.itemwbcode_chr
  from t_bse_chargeitem   a,
       t_bse_medicine     b,
       t_bse_usagetype    c,
       t_bse_chargecatmap d,
       t_aid_recipefreq h
 where a.itemsrcid_vchr = b.medicineid_chr(+)
   and (upper(a.itempycode_chr) like ? or a.itemcode_vchr like ?)
   and a.usageid_chr = c.usageid_chr(+)
   and a.itemopinvtype_chr = d.catid_chr(+)
   and d.internalflag_int = 0
   and a.hjalririaid_chr = b.hjalririaid_chr 
   and b.hjalririaid_chr = c.hjalririaid_chr 
   and c.hjalririaid_chr = d.hjalririaid_chr
   and d.hjalririaid_chr= h.hjalririaid_chr 
   and d.hjalririaid_chr =?
   and a.freqid_chr = h.freqid_chr(+)";

            ////是奋乃静
            if (p_intIschlorpromazine == (int)clsEnumHelper.IsDrugType.ischlorpromazine)
            {
                // The same optional flag condition as in the variant without a hospital id.
                strWhere = strWhere + "  and (b.ischlorpromazine_chr = 'T' or b.ischlorpromazine2_chr = 'T')";
            }
            // The same group selection: '0001' or '0002' for the Chinese-medicine flag, otherwise
            // '0001' only.
            if (p_intIsChineseMedicine == (int)clsEnumHelper.IsDrugType.ischinese)
            {
                strWhere = strWhere + "   and( d.groupid_chr = '0001' or d.groupid_chr = '0002')";
            }
            else
            {
                strWhere = strWhere + "   and d.groupid_chr = '0001'";
            }
            strWhere = strWhere + " order by a.itempycode_chr";
            try
            {
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Three parameters in text order: the two search patterns, then the hospital id.
                objMySvr.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = "%" + p_strChecked + "%";
                objParam[1].Value = "%" + p_strChecked + "%";
                // Slot 2 must hold the id because its ? is the third one in the SQL; moving that
                // condition above the LIKE clause would require reordering these assignments.
                objParam[2].Value = p_strHjalririaId;
                lngResult = objMySvr.lngGetDataTableWithParameters(strWhere, out p_dtResult, objParam);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                objLogText = null;
            }
            finally
            {
                p_intIsChineseMedicine = 0;
                p_intIschlorpromazine = 0;
                p_strChecked = string.Empty;
            }
            return lngResult;
        }

        /// <summary>
        /// 查询药品频次
        /// </summary>
        [AutoComplete]
        public long m_lngGetFrequency(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult)
        {
            // Returns every frequency row with no hospital filter, ordered by user code; the table
            // stays null if the privilege check fails.
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetFrequency");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                // Only the frequency name and user code columns are returned, not the ids.
                string strSql = @"select freqname_chr,usercode_chr
  from t_aid_recipefreq
 order by usercode_chr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询药品用法
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsage(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult,string p_strHjalririaId)
        {
            // Returns the usage types belonging to one hospital id, ordered by user code.
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetUsage");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                string strSql = @" select usageid_chr, usagename_vchr,pycode_vchr,wbcode_vchr
   from t_bse_usagetype
   where hjalririaid_chr = ?
  order by usercode_chr
";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                // The hospital id fills the only placeholder; a null id matches no rows, because
                // an SQL comparison with null is never true.
                objDataParameter[0].Value = p_strHjalririaId;
                lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult,objDataParameter);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 对应配置文件信息从数据库查询数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineIdAndName(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult, string p_strrHjalririaId)
        {
            // Runs two queries: it first reads a system parameter holding medicine type ids, then
            // lists active medicines of those types for one hospital. If the parameter is missing
            // or the first query fails, p_dtResult stays null even though the status may be
            // positive.
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetMedicineIdAndName");
            if (lngRes <= 0)
                return lngRes;
            // Only parameter rows with status_int = 1 are read.
            string strParmSql = @"select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = ? and t.status_int = 1";
            try
            {
                // ifstop_int = 0 restricts the list to medicines not marked stopped; the type
                // filter is appended later.
                string strSql = @"select t.medicineid_chr,
       t.medicinename_vchr,
       t.pycode_chr,
       t.wbcode_chr
  from t_bse_medicine t
 where t.ifstop_int = 0
   and t.hjalririaid_chr =?";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objMySvr.CreateDatabaseParameter(1, out objParam);
                // The parameter code is a fixed literal; the same parameter array is rebuilt
                // afterwards for the second query.
                objParam[0].Value = "0258";
                DataTable p_dtbResult = new DataTable();
                lngRes = objMySvr.lngGetDataTableWithParameters(strParmSql, out p_dtbResult, objParam);

                // The second query runs only when the parameter lookup succeeded and returned at
                // least one row.
                if (lngRes > 0)
                {
                    string strTemp = string.Empty;
                    if (p_dtbResult.Rows.Count > 0)
                    {
                        strTemp = p_dtbResult.Rows[0][0].ToString();
                        // The value is trimmed and then split on ';'. "A;B" gives two type ids,
                        // while "A;B;" gives three, the last being an empty string that is still
                        // bound as a value.
                        string[] strTempArray = strTemp.Trim().Split(';');
                        objParam = null;
                        // The new parameter array holds the hospital id plus one slot per type id.
                        objMySvr.CreateDatabaseParameter(strTempArray.Length + 1, out objParam);
                        objParam[0].Value = p_strrHjalririaId;
                        // Builds the IN list with one ? per type. For "A;B" the result is " and
                        // t.medicinetypeid_chr in (?,?)", with parameters [id, "A", "B"].
                        string strCondition = @" and t.medicinetypeid_chr in (";
                        for (int i = 1; i < strTempArray.Length + 1; i++)
                        {
                            // Slot i takes element i-1 because slot 0 is already used by the
                            // hospital id, whose ? comes earlier in the SQL.
                            objParam[i].Value = strTempArray[i - 1];
                            strCondition = strCondition + "?,";
                        }
                        // TrimEnd removes the comma left after the last "?," before the list is
                        // closed.
                        strSql = strSql + strCondition.TrimEnd(',') + ")";
                        lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult, objParam);
                    }
                }
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询配置参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysparmValue(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            // The value stays null when the privilege check fails or no active row matches.
            long lngRes = 0;
            p_strParmvalue_vchr = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetSysparmValue");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                // Both codes must match and the row must be active; parmcode_chr comes before
                // syscode_chr in the text.
                string strSql = @"select t.parmvalue_vchr
from t_bse_sysparm t 
where status_int=1 and 
parmcode_chr=? and
syscode_chr=?";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                objMySvr.CreateDatabaseParameter(2, out objDataParameter);
                // Parameter order follows the SQL rather than the method signature: the parameter
                // code goes in slot 0 and the system code in slot 1.
                objDataParameter[0].Value = p_strParmcode_chr;
                objDataParameter[1].Value = p_strSyscode_chr;
                DataTable p_dtResult = new DataTable();
                lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameter);
                // Only the first row is read; if several match, which one comes first is not
                // fixed, since the query has no ORDER BY.
                if (p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    p_strParmvalue_vchr = p_dtResult.Rows[0][0].ToString();
                }
                p_dtResult.Dispose();
                p_dtResult = null;
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;

        }

        [AutoComplete]
        public long m_lngGetDefaultDeptId(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpId, out string p_strDefaultDeptID)
        {
            // Returns the id of the employee's default department, trimmed, or leaves it null.
            p_strDefaultDeptID = null;
            long lngRes = 0;
            // An empty or null employee id returns 0 before the privilege check, leaving the
            // department id null.
            if (string.IsNullOrEmpty(p_strEmpId))
                return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetDefaultDeptId");
            if (lngRes <= 0)
                return lngRes;

            // Only links flagged default_dept_int = 1 are selected. The left join to
            // t_bse_deptdesc supplies names, but only deptid_chr is read below.
            string strSql = @"select t1.deptid_chr,
       t2.deptname_vchr,
       t1.default_dept_int,
       t2.extendid_vchr
  from t_bse_deptemp t1
  left outer join t_bse_deptdesc t2 on t1.deptid_chr = t2.deptid_chr
 where t1.empid_chr = ?
   and t1.default_dept_int = 1";

            try
            {
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                objDataParameter[0].Value = p_strEmpId;
                DataTable p_dtResult = null;
                lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameter);
                // The status must be positive and at least one row present; with several default
                // departments, the first row returned wins.
                if (lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    p_strDefaultDeptID = p_dtResult.Rows[0]["deptid_chr"].ToString().Trim();
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            finally
            {
                // Clearing the argument affects only the local copy.
                p_strEmpId = null;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetICDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDiseaseName, out DataTable p_dtResult)
        {
            // Searches ICD entries whose name contains the given text and returns code and name.
            p_dtResult = null;
            long lngRes = 0;
            // An empty or null name returns 0 with a null table and never checks privilege.
            if (string.IsNullOrEmpty(p_strDiseaseName))
                return lngRes;

            // The privilege is checked under the class name "clsInhabitantRecordServ" rather than
            // this class's name, so permission must be granted under that name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetICDByName");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                // No icd_desc filter here, so category rows and disease rows can both match.
                string strSql = @"select icd_code, icd_name
  from ticd10
 where icd_name like ?";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                // The text is wrapped in % to form a contains-pattern; characters such as % or _
                // inside it still act as LIKE wildcards.
                objDataParameter[0].Value = "%" + p_strDiseaseName + "%";
                lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameter);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            finally
            {
                p_strDiseaseName = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Loads inhabitant records by joining patient, inhabitant-record, employee and card
        /// tables, and maps each row into a clsInhabitantRecord_VO. p_strCondition is raw SQL
        /// appended after WHERE, and p_strValue is bound to its single ? placeholder. The array
        /// stays null on any failure or when nothing matches.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhabitantRecordArr(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty condition returns 0 at once, since the WHERE clause would otherwise
            // be left without a body.
            if (string.IsNullOrEmpty(p_strCondition))
                return lngRes;

            try
            {
                // Like m_lngGetICDByName, the privilege is looked up under
                // "clsInhabitantRecordServ".
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecordArr");
                if (lngRes <= 0)
                    return lngRes;

                // Patient status 1 or -1 and inhabitant status 1 are join conditions. The inner
                // join to t_bse_employee drops any record whose creating doctor id has no employee
                // row, and the card join keeps patients without a card in status 1 or 3.
                string strSql = @"select p.patientid_chr,
       p.lastname_vchr,
       p.idcard_chr,
       p.married_chr,
       p.sex_chr,
       p.nationality_vchr,
       p.birth_dat,
       p.race_vchr,
       p.occupation_vchr,
       p.homephone_vchr,
       p.employer_vchr,
       p.nativeplace_vchr,
       p.homepc_chr,
       p.email_vchr,
       p.contactpersonlastname_vchr,
       p.contactpersonphone_vchr,
       p.bloodtype_chr,
       i.seqid_int,
       i.inhabitantcode_chr,
       i.communitycode_chr,
       i.familycode_chr,
       i.rehouseholder_vchr,
       i.enableddate_dat,
       i.disableddate_dat,
       i.issueorgan_vchr,
       i.residenttype_vchr,
       i.rhfeminine_vchr,
       i.culture_vchr,
       i.regionalism_vchr,
       i.workdate_dat,
       i.isrelevancy_int,
       i.createdate_dat,
       i.createdoctorid_chr,
       i.geneticdiseasehistory_vchr,
       i.deformitycase_vchr,
       i.paytype_vchr,
       i.archivesstatus_int,
       i.deathdate_dat,
       i.createunit_vchr,
       i.censustype_vchr,
       i.membertype_vchr,
       i.registaddress_vchr,
       i.bidecase_vchr,
       i.addressprovince_vchr,
       i.addresscity_vchr,
       i.addresscounty_vchr,
       i.addressvillage_vchr,
       i.addresshamlet_vchr,
       i.addressdoorplate_vchr,
       i.fathername_vchr,
       i.fathercode_vchr,
       i.mothername_vchr,
       i.mothercode_vchr,
      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,
       e.lastname_vchr doctorname_vchr,
       c.patientcardid_chr,
       f.occupation_vchr as fatheroccupation,
       f.employer_vchr as fatheremployer,
       f.officephone_vchr as fatherofficephone,
       f.homephone_vchr as fatherhomephone,
       f.birth_dat as fatherbirth,
       m.occupation_vchr as motheroccupation,
       m.employer_vchr as motheremployer,
       m.officephone_vchr as motherofficephone,
       m.homephone_vchr as motherhomephone,
       m.birth_dat as motherbirth
  from t_bse_patient p
 inner join t_cs_inhabitantrecord_new i on p.patientid_chr =
                                           i.patientid_chr
                                       and (p.status_int = 1 or p.status_int = -1)
                                       and i.status_int = 1
 inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
  left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                     and (c.status_int = 1 or c.status_int = 3) ";

                // A leading tag picks an extra visit-record join. The tag is searched for anywhere
                // in the string, but Substring always cuts the first characters, so the tag must
                // open the condition. "TNBz.visitdate_dat > ?" becomes "z.visitdate_dat > ?", with
                // z joined to the diabetes visit table.
                if (p_strCondition.IndexOf("TNB") >= 0)
                {
                    // Three characters are removed for TNB and GXY, and two for ZH below. The
                    // checks run in that order, so only the first tag found applies.
                    p_strCondition = p_strCondition.Substring(3);
                    strSql = strSql + "left outer join t_cs_diabetesvisitrecord z on i.inhabitantcode_chr = z.inhabitantcode_chr and z.status_int = 1 ";
                }
                else if (p_strCondition.IndexOf("GXY") >= 0)
                {
                    p_strCondition = p_strCondition.Substring(3);
                    strSql = strSql + "left outer join t_cs_hypertensionvisitrecord z on i.inhabitantcode_chr = z.inhabitantcode_chr and z.status_int = 1 ";
                }
                else if (p_strCondition.IndexOf("ZH") >= 0)
                {
                    p_strCondition = p_strCondition.Substring(2);
                    // The ZH tag joins three visit tables under the aliases z, x and y, so the
                    // condition may refer to any of them.
                    strSql = strSql + @"left outer join t_cs_tumourvisitrecord z on i.inhabitantcode_chr = z.inhabitantcode_chr and z.status_int = 1 
                                  left outer join t_cs_strokevisitrecord x on i.inhabitantcode_chr = x.inhabitantcode_chr and x.status_int = 1 
                                  left outer join t_cs_chdvisitrecord y on i.inhabitantcode_chr = y.inhabitantcode_chr and y.status_int = 1 ";
                }

                // The f and m subqueries find each inhabitant's father and mother records through
                // fathercode_vchr and mothercode_vchr, requiring sex '男' for the father and '女'
                // for the mother. A parent recorded with any other sex value contributes nulls.
                strSql = strSql + @"left outer join (select aa.occupation_vchr,
                          aa.employer_vchr,
                          aa.officephone_vchr,
                          aa.birth_dat,
                          aa.homephone_vchr,
                          bb.inhabitantcode_chr
                     from t_bse_patient aa, t_cs_inhabitantrecord_new bb
                    where aa.patientid_chr = bb.patientid_chr
                      and (aa.status_int = 1 or aa.status_int = -1)
                      and aa.sex_chr = '男') f on f.inhabitantcode_chr =
                                                  i.fathercode_vchr
  left outer join (select aa.occupation_vchr,
                          aa.employer_vchr,
                          aa.officephone_vchr,
                          aa.birth_dat,
                          aa.homephone_vchr,
                          bb.inhabitantcode_chr
                     from t_bse_patient aa, t_cs_inhabitantrecord_new bb
                    where aa.patientid_chr = bb.patientid_chr
                      and (aa.status_int = 1 or aa.status_int = -1)
                      and aa.sex_chr = '女') m on m.inhabitantcode_chr =
                                                  i.mothercode_vchr
 where " + p_strCondition;
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                DataTable p_dtResult = null;
                // Exactly one parameter is created, so the condition must contain exactly one ?
                // placeholder for p_strValue.
                objMySvr.CreateDatabaseParameter(1, out objDataParameter);
                objDataParameter[0].Value = p_strValue;
                lngRes = objMySvr.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameter);
                // The service is released before the rows are mapped, because the DataTable is
                // already filled and no longer depends on it.
                objMySvr.Dispose();
                objMySvr = null;
                if (lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    // One value object is created per row. If mapping throws partway through, the
                    // catch logs it and the array is returned with the remaining slots null.
                    p_objRecordArr = new clsInhabitantRecord_VO[p_dtResult.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        dr = p_dtResult.Rows[i];
                        p_objRecordArr[i] = new clsInhabitantRecord_VO();
                        // Column lookups on DataRow are case-insensitive, so these upper-case
                        // names find the lower-case aliases in the SQL.
                        p_objRecordArr[i].m_intSEQID_INT = Convert.ToInt32(dr["SEQID_INT"].ToString());
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = dr["INHABITANTCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCOMMUNITYCODE_CHR = dr["COMMUNITYCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFAMILYCODE_CHR = dr["FAMILYCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREHOUSEHOLDER_VCHR = dr["REHOUSEHOLDER_VCHR"].ToString().Trim();
                        // The inhabitant name comes from the patient's lastname_vchr column.
                        p_objRecordArr[i].m_strINHABITANTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strSEX_VCHR = dr["SEX_CHR"].ToString().Trim();
                        // Convert.ToDateTime throws on DBNull, so a null birth, enabled, disabled,
                        // work or create date stops the mapping at that row.
                        p_objRecordArr[i].m_dtmBIRTHDATE_DAT = Convert.ToDateTime(dr["BIRTH_DAT"]);
                        p_objRecordArr[i].m_strIDCARD_VCHR = dr["IDCARD_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmENABLEDDATE_DAT = Convert.ToDateTime(dr["ENABLEDDATE_DAT"]);
                        p_objRecordArr[i].m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(dr["DISABLEDDATE_DAT"]);
                        p_objRecordArr[i].m_strISSUEORGAN_VCHR = dr["ISSUEORGAN_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strWORKPLACE_VCHR = dr["EMPLOYER_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPHONENUMBER_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strLINKMANNAME_VCHR = dr["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strLINKMANPHONENUMBER_VCHR = dr["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRESIDENTTYPE_VCHR = dr["RESIDENTTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATIONALITY_VCHR = dr["NATIONALITY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATION_VCHR = dr["RACE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strBLOODTYPE_VCHR = dr["BLOODTYPE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRHFEMININE_VCHR = dr["RHFEMININE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCULTURE_VCHR = dr["CULTURE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCAREER_VCHR = dr["OCCUPATION_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMARRIAGE_VCHR = dr["MARRIED_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFEETYPE_VCHR = dr["PAYTYPE_VCHR"].ToString().Trim();
                        // The home address is the database-side concatenation of the address parts
                        // plus the door number; Oracle's || treats null parts as empty.
                        p_objRecordArr[i].m_strHOMEADDRESS_VCHR = dr["HOMEADDRESS_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPOSTALCODE_VCHR = dr["HOMEPC_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREGIONALISM_VCHR = dr["REGIONALISM_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmWORKDATE_DAT = Convert.ToDateTime(dr["WORKDATE_DAT"]);
                        p_objRecordArr[i].m_strEMAILADDRESS_VCHR = dr["EMAIL_VCHR"].ToString().Trim();
                        // ISRELEVANCY_INT is read as text and parsed, so a null value makes the
                        // parse throw.
                        p_objRecordArr[i].m_intISRELEVANCY_INT = Convert.ToInt32(dr["ISRELEVANCY_INT"].ToString().Trim());
                        p_objRecordArr[i].m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(dr["CREATEDATE_DAT"]);
                        p_objRecordArr[i].m_strCREATEDOCTORID_CHR = dr["CREATEDOCTORID_CHR"].ToString().Trim();
                        // The doctor name is available only because of the employee join in this
                        // overload's SQL.
                        p_objRecordArr[i].m_strCREATEDOCTORNAME_VCHR = dr["DOCTORNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strGENETICDISEASEHISTORY_VCHR = dr["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strDEFORMITYCASE_VCHR = dr["DEFORMITYCASE_VCHR"].ToString().Trim();
                        // The death flag is normalised to 1 or 0: an archive status of 1 gives 1
                        // and every other status gives 0.
                        if (Convert.ToInt32(dr["archivesstatus_int"].ToString()) == 1)
                        {
                            p_objRecordArr[i].m_intDEATH_INT = 1;
                        }
                        else
                        {
                            p_objRecordArr[i].m_intDEATH_INT = 0;
                        }
                        // A null death date becomes DateTime.MinValue instead of throwing, so
                        // callers test for that value.
                        p_objRecordArr[i].m_dtmDEATHDATE_DAT = dr["DEATHDATE_DAT"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DEATHDATE_DAT"]);
                        p_objRecordArr[i].m_strCREATEUNIT_VCHR = dr["CREATEUNIT_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATIVE_VCHR = dr["NATIVEPLACE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCENSUSTYPE_VCHR = dr["CENSUSTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMEMBERTYPE_VCHR = dr["MEMBERTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREGISTADDRESS_VCHR = dr["REGISTADDRESS_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strBIDECASE_VCHR = dr["BIDECASE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSPROVINCE_VCHR = dr["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSCITY_VCHR = dr["ADDRESSCITY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSCOUNTY_VCHR = dr["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSVILLAGE_VCHR = dr["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSHAMLET_VCHR = dr["ADDRESSHAMLET_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSDOORPLATE_VCHR = dr["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        // The parent fields are read in this overload whatever the condition,
                        // because its SQL always includes the f and m joins.
                        p_objRecordArr[i].m_strFATHERCODE_VCHR = dr["fathercode_vchr"].ToString().Trim();
                        p_objRecordArr[i].m_strFATHERNAME_VCHR = dr["fathername_vchr"].ToString().Trim();
                        p_objRecordArr[i].m_strFATHEROCCUPATION = dr["fatheroccupation"].ToString().Trim();
                        // The father's home phone is preferred; the office phone is used only when
                        // the home phone is empty or null. Either way the value goes into
                        // m_strFATHEROFFICEPHONE.
                        if (dr["fatherhomephone"].ToString().Trim() != string.Empty)
                        {
                            p_objRecordArr[i].m_strFATHEROFFICEPHONE = dr["fatherhomephone"].ToString().Trim();
                        }
                        else
                        {
                            p_objRecordArr[i].m_strFATHEROFFICEPHONE = dr["fatherofficephone"].ToString().Trim();
                        }
                        p_objRecordArr[i].m_strFATHEREMPLOYER = dr["fatheremployer"].ToString().Trim();
                        // The birth date is stored as text from DataRow ToString, so its format
                        // follows the current culture.
                        p_objRecordArr[i].m_strFATHERBIRTH = dr["fatherbirth"].ToString().Trim();
                        p_objRecordArr[i].m_strMOTHERCODE_VCHR = dr["mothercode_vchr"].ToString().Trim();
                        p_objRecordArr[i].m_strMOTHERNAME_VCHR = dr["mothername_vchr"].ToString().Trim();
                        p_objRecordArr[i].m_strMOTHEROCCUPATION = dr["motheroccupation"].ToString().Trim();
                        // The same preference applies to the mother: home phone first, office
                        // phone as the fallback.
                        if (dr["motherhomephone"].ToString().Trim() != string.Empty)
                        {
                            p_objRecordArr[i].m_strMOTHEROFFICEPHONE = dr["motherhomephone"].ToString().Trim();
                        }
                        else
                        {
                            p_objRecordArr[i].m_strMOTHEROFFICEPHONE = dr["motherofficephone"].ToString().Trim();
                        }
                        p_objRecordArr[i].m_strMOTHEREMPLOYER = dr["motheremployer"].ToString().Trim();
                        p_objRecordArr[i].m_strMOTHERBIRTH = dr["motherbirth"].ToString().Trim();
                        // The raw archive status is also kept as a string, next to the normalised
                        // death flag above.
                        p_objRecordArr[i].m_strARCHIVESSTATUS_INT = dr["archivesstatus_int"].ToString().Trim();
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                // Nulling the argument has no effect outside the method.
                p_strCondition = null;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetInhabitantRecordArr(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, int p_intIsContainParents, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // Loads inhabitant records using a complete SQL condition with no bound values. The
            // parent columns are included only when p_intIsContainParents equals IsContainParents.
            p_objRecordArr = null;
            long lngRes = 0;
            // An empty condition returns 0 with a null array before the privilege check.
            if (string.IsNullOrEmpty(p_strCondition))
                return lngRes;

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecordArr");
                if (lngRes <= 0)
                    return lngRes;

                string strSql = string.Empty;
                // The flag is compared with the enum converted to int, so any other integer
                // selects the query without parent columns.
                if (p_intIsContainParents == Convert.ToInt32(clsEnumHelper.IsParents.IsContainParents))
                {
                    // The employee join is commented out inside the SQL text, so unlike the other
                    // overload, records are not filtered by their creating doctor and no doctor
                    // name is selected.
                    strSql = @"select p.patientid_chr,
       p.lastname_vchr,
       p.idcard_chr,
       p.married_chr,
       p.sex_chr,
       p.nationality_vchr,
       p.birth_dat,
       p.race_vchr,
       p.occupation_vchr,
       p.homephone_vchr,
       p.employer_vchr,
       p.nativeplace_vchr,
       p.homepc_chr,
       p.email_vchr,
       p.contactpersonlastname_vchr,
       p.contactpersonphone_vchr,
       p.bloodtype_chr,
       i.seqid_int,
       i.inhabitantcode_chr,
       i.communitycode_chr,
       i.familycode_chr,
       i.rehouseholder_vchr,
       i.enableddate_dat,
       i.disableddate_dat,
       i.issueorgan_vchr,
       i.residenttype_vchr,
       i.rhfeminine_vchr,
       i.culture_vchr,
       i.regionalism_vchr,
       i.workdate_dat,
       i.isrelevancy_int,
       i.createdate_dat,
       i.createdoctorid_chr,
       i.geneticdiseasehistory_vchr,
       i.deformitycase_vchr,
       i.paytype_vchr,
       i.archivesstatus_int,
       i.deathdate_dat,
       i.createunit_vchr,
       i.censustype_vchr,
       i.membertype_vchr,
       i.registaddress_vchr,
       i.bidecase_vchr,
       i.addressprovince_vchr,
       i.addresscity_vchr,
       i.addresscounty_vchr,
       i.addressvillage_vchr,
       i.addresshamlet_vchr,
       i.addressdoorplate_vchr,
       i.fathername_vchr,
       i.fathercode_vchr,
       i.mothername_vchr,
       i.mothercode_vchr,
      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,
       --e.lastname_vchr doctorname_vchr,
       c.patientcardid_chr,
       f.occupation_vchr as fatheroccupation,
       f.employer_vchr as fatheremployer,
       f.officephone_vchr as fatherofficephone,
       f.birth_dat as fatherbirth,
       m.occupation_vchr as motheroccupation,
       m.employer_vchr as motheremployer,
       m.officephone_vchr as motherofficephone,
       m.birth_dat as motherbirth
  from t_bse_patient p
 inner join t_cs_inhabitantrecord_new i on p.patientid_chr =
                                           i.patientid_chr
                                       and (p.status_int = 1 or p.status_int = -1)
                                       and i.status_int = 1
 --inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
  left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                     and (c.status_int = 1 or c.status_int = 3) ";
                }
                else
                {
                    // The same columns without parent data. The mapping loop must not read parent
                    // columns in this case, because they do not exist in this result.
                    strSql = @"select p.patientid_chr,
       p.lastname_vchr,
       p.idcard_chr,
       p.married_chr,
       p.sex_chr,
       p.nationality_vchr,
       p.birth_dat,
       p.race_vchr,
       p.occupation_vchr,
       p.homephone_vchr,
       p.employer_vchr,
       p.nativeplace_vchr,
       p.homepc_chr,
       p.email_vchr,
       p.contactpersonlastname_vchr,
       p.contactpersonphone_vchr,
       p.bloodtype_chr,
       i.seqid_int,
       i.inhabitantcode_chr,
       i.communitycode_chr,
       i.familycode_chr,
       i.rehouseholder_vchr,
       i.enableddate_dat,
       i.disableddate_dat,
       i.issueorgan_vchr,
       i.residenttype_vchr,
       i.rhfeminine_vchr,
       i.culture_vchr,
       i.regionalism_vchr,
       i.workdate_dat,
       i.isrelevancy_int,
       i.createdate_dat,
       i.createdoctorid_chr,
       i.geneticdiseasehistory_vchr,
       i.deformitycase_vchr,
       i.paytype_vchr,
       i.archivesstatus_int,
       i.deathdate_dat,
       i.createunit_vchr,
       i.censustype_vchr,
       i.membertype_vchr,
       i.registaddress_vchr,
       i.bidecase_vchr,
       i.addressprovince_vchr,
       i.addresscity_vchr,
       i.addresscounty_vchr,
       i.addressvillage_vchr,
       i.addresshamlet_vchr,
       i.addressdoorplate_vchr,
       i.fathername_vchr,
       i.fathercode_vchr,
       i.mothername_vchr,
       i.mothercode_vchr,
      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,
       --e.lastname_vchr doctorname_vchr,
       c.patientcardid_chr
  from t_bse_patient p
 inner join t_cs_inhabitantrecord_new i on p.patientid_chr =
                                           i.patientid_chr
                                       and (p.status_int = 1 or p.status_int = -1)
                                       and i.status_int = 1
 --inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
  left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                     and (c.status_int = 1 or c.status_int = 3) ";
                }

                // The same tag handling as in the bound-value overload: the tag must lead the
                // condition, and three or two characters are stripped.
                if (p_strCondition.IndexOf("TNB") >= 0)
                {
                    p_strCondition = p_strCondition.Substring(3);
                    strSql = strSql + "left outer join t_cs_diabetesvisitrecord z on i.inhabitantcode_chr = z.inhabitantcode_chr and z.status_int = 1 ";
                }
                else if (p_strCondition.IndexOf("GXY") >= 0)
                {
                    p_strCondition = p_strCondition.Substring(3);
                    strSql = strSql + "left outer join t_cs_hypertensionvisitrecord z on i.inhabitantcode_chr = z.inhabitantcode_chr and z.status_int = 1 ";
                }
                else if (p_strCondition.IndexOf("ZH") >= 0)
                {
                    p_strCondition = p_strCondition.Substring(2);
                    strSql = strSql + @"left outer join t_cs_tumourvisitrecord z on i.inhabitantcode_chr = z.inhabitantcode_chr and z.status_int = 1 
                                  left outer join t_cs_strokevisitrecord x on i.inhabitantcode_chr = x.inhabitantcode_chr and x.status_int = 1 
                                  left outer join t_cs_chdvisitrecord y on i.inhabitantcode_chr = y.inhabitantcode_chr and y.status_int = 1 ";
                }

                // The parent joins are added only when parent columns were selected above, so the
                // aliases f and m exist exactly when they are referenced.
                if (p_intIsContainParents == Convert.ToInt32(clsEnumHelper.IsParents.IsContainParents))
                {
                    // These subqueries expose only office phone and birth date; there is no home
                    // phone, so the mapping below copies the office phone without a fallback.
                    strSql = strSql + @"left outer join (select aa.occupation_vchr,
                          aa.employer_vchr,
                          aa.officephone_vchr,
                          aa.birth_dat,
                          bb.inhabitantcode_chr
                     from t_bse_patient aa, t_cs_inhabitantrecord_new bb
                    where aa.patientid_chr = bb.patientid_chr
                      and (aa.status_int = 1 or aa.status_int = -1)
                      and aa.sex_chr = '男') f on f.inhabitantcode_chr =
                                                  i.fathercode_vchr
  left outer join (select aa.occupation_vchr,
                          aa.employer_vchr,
                          aa.officephone_vchr,
                          aa.birth_dat,
                          bb.inhabitantcode_chr
                     from t_bse_patient aa, t_cs_inhabitantrecord_new bb
                    where aa.patientid_chr = bb.patientid_chr
                      and (aa.status_int = 1 or aa.status_int = -1)
                      and aa.sex_chr = '女') m on m.inhabitantcode_chr =
                                                  i.mothercode_vchr";
                }

                // The whole condition is appended as text; it must contain no ? placeholders,
                // since no parameters are created.
                strSql = strSql + " where " + p_strCondition;

                clsHRPTableService objMySvr = new clsHRPTableService();
                DataTable p_dtResult = null;
                // Runs without parameters, which is the difference from the overload that binds
                // p_strValue.
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objMySvr.Dispose();
                objMySvr = null;
                // The array is built only when the status is positive and at least one row came
                // back; otherwise it stays null.
                if (lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInhabitantRecord_VO[p_dtResult.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        dr = p_dtResult.Rows[i];
                        p_objRecordArr[i] = new clsInhabitantRecord_VO();
                        p_objRecordArr[i].m_intSEQID_INT = Convert.ToInt32(dr["SEQID_INT"].ToString());
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = dr["INHABITANTCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCOMMUNITYCODE_CHR = dr["COMMUNITYCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFAMILYCODE_CHR = dr["FAMILYCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREHOUSEHOLDER_VCHR = dr["REHOUSEHOLDER_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strINHABITANTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strSEX_VCHR = dr["SEX_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmBIRTHDATE_DAT = Convert.ToDateTime(dr["BIRTH_DAT"]);
                        p_objRecordArr[i].m_strIDCARD_VCHR = dr["IDCARD_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmENABLEDDATE_DAT = Convert.ToDateTime(dr["ENABLEDDATE_DAT"]);
                        p_objRecordArr[i].m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(dr["DISABLEDDATE_DAT"]);
                        p_objRecordArr[i].m_strISSUEORGAN_VCHR = dr["ISSUEORGAN_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strWORKPLACE_VCHR = dr["EMPLOYER_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPHONENUMBER_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strLINKMANNAME_VCHR = dr["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strLINKMANPHONENUMBER_VCHR = dr["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRESIDENTTYPE_VCHR = dr["RESIDENTTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATIONALITY_VCHR = dr["NATIONALITY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATION_VCHR = dr["RACE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strBLOODTYPE_VCHR = dr["BLOODTYPE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRHFEMININE_VCHR = dr["RHFEMININE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCULTURE_VCHR = dr["CULTURE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCAREER_VCHR = dr["OCCUPATION_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMARRIAGE_VCHR = dr["MARRIED_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFEETYPE_VCHR = dr["PAYTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strHOMEADDRESS_VCHR = dr["HOMEADDRESS_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPOSTALCODE_VCHR = dr["HOMEPC_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREGIONALISM_VCHR = dr["REGIONALISM_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmWORKDATE_DAT = Convert.ToDateTime(dr["WORKDATE_DAT"]);
                        p_objRecordArr[i].m_strEMAILADDRESS_VCHR = dr["EMAIL_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_intISRELEVANCY_INT = Convert.ToInt32(dr["ISRELEVANCY_INT"].ToString().Trim());
                        p_objRecordArr[i].m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(dr["CREATEDATE_DAT"]);
                        p_objRecordArr[i].m_strCREATEDOCTORID_CHR = dr["CREATEDOCTORID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strGENETICDISEASEHISTORY_VCHR = dr["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strDEFORMITYCASE_VCHR = dr["DEFORMITYCASE_VCHR"].ToString().Trim();
                        // Here the death flag takes the raw archive status as an int instead of
                        // the 0/1 mapping used in the other overload, so values other than 0 and 1
                        // pass through unchanged.
                        p_objRecordArr[i].m_intDEATH_INT = Convert.ToInt32(dr["archivesstatus_int"].ToString());
                        // A null death date again maps to DateTime.MinValue.
                        p_objRecordArr[i].m_dtmDEATHDATE_DAT = dr["DEATHDATE_DAT"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DEATHDATE_DAT"]);
                        p_objRecordArr[i].m_strCREATEUNIT_VCHR = dr["CREATEUNIT_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATIVE_VCHR = dr["NATIVEPLACE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCENSUSTYPE_VCHR = dr["CENSUSTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMEMBERTYPE_VCHR = dr["MEMBERTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREGISTADDRESS_VCHR = dr["REGISTADDRESS_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strBIDECASE_VCHR = dr["BIDECASE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSPROVINCE_VCHR = dr["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSCITY_VCHR = dr["ADDRESSCITY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSCOUNTY_VCHR = dr["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSVILLAGE_VCHR = dr["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSHAMLET_VCHR = dr["ADDRESSHAMLET_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSDOORPLATE_VCHR = dr["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        // The same flag test as in the SQL construction, so parent columns are
                        // read only when they were selected.
                        if (p_intIsContainParents == Convert.ToInt32(clsEnumHelper.IsParents.IsContainParents))
                        {
                            p_objRecordArr[i].m_strFATHERCODE_VCHR = dr["fathercode_vchr"].ToString().Trim();
                            p_objRecordArr[i].m_strFATHERNAME_VCHR = dr["fathername_vchr"].ToString().Trim();
                            p_objRecordArr[i].m_strFATHEROCCUPATION = dr["fatheroccupation"].ToString().Trim();
                            // Only the office phone is available in this query's parent
                            // subqueries.
                            p_objRecordArr[i].m_strFATHEROFFICEPHONE = dr["fatherofficephone"].ToString().Trim();
                            p_objRecordArr[i].m_strFATHEREMPLOYER = dr["fatheremployer"].ToString().Trim();
                            p_objRecordArr[i].m_strFATHERBIRTH = dr["fatherbirth"].ToString().Trim();
                            p_objRecordArr[i].m_strMOTHERCODE_VCHR = dr["mothercode_vchr"].ToString().Trim();
                            p_objRecordArr[i].m_strMOTHERNAME_VCHR = dr["mothername_vchr"].ToString().Trim();
                            p_objRecordArr[i].m_strMOTHEROCCUPATION = dr["motheroccupation"].ToString().Trim();
                            p_objRecordArr[i].m_strMOTHEROFFICEPHONE = dr["motherofficephone"].ToString().Trim();
                            p_objRecordArr[i].m_strMOTHEREMPLOYER = dr["motheremployer"].ToString().Trim();
                            p_objRecordArr[i].m_strMOTHERBIRTH = dr["motherbirth"].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                p_strCondition = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult)
        {
            // Lists departments with category_int 0 and status 1, ordered by name.
            p_dtResult = null;
            long lngRes = 0;
            // The privilege key used here is "m_lngGetUsage", so any caller allowed to read usages
            // may also read departments.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetUsage");
            if (lngRes <= 0)
                return lngRes;

            try
            {
                string strSql = @" select t.deptid_chr,
       t.deptname_vchr,
       t.pycode_chr,
       t.usercode_vchr
  from t_bse_deptdesc t
 where t.category_int = 0
   and t.status_int = 1
order by t.deptname_vchr";
                clsHRPTableService objMySvr = new clsHRPTableService();
                // No parameters are bound; the filter values are literals in the SQL.
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存住户关系更改信息(这个是系统定义的方法)
        /// </summary>
        /// <param name="p_strInhabitantCode">住民编码</param>
        /// <param name="p_strOldFamilyCode">原家庭编码</param>
        /// <param name="p_strNewFamilyCode">新家庭编码</param>
        /// <param name="p_strOldHouseHoldRelation">原住户关系</param>
        /// <param name="p_strNewHouseHoldRelation">新住户关系</param>
        /// <param name="p_strOldCommunityCode">原社区编码</param>
        /// <param name="p_strNewCommunityCode">新社区编码</param>
        /// <param name="p_strChangeType">更改方式</param>
        /// <param name="p_strChangeReason">更改原因</param>
        /// <param name="p_dtmChangeTime">更改时间</param>
        [AutoComplete]
        public static long m_lngSaveInhabitantChangeInfo(string p_strInhabitantCode, string p_strOldFamilyCode, string p_strNewFamilyCode, string p_strOldHouseHoldRelation, string p_strNewHouseHoldRelation, string p_strOldCommunityCode, string p_strNewCommunityCode, string p_strChangeType, string p_strChangeReason, DateTime p_dtmChangeTime)
        {
            //p_strOldCommunityCode, p_strNewCommunityCode 只纪录社区中心名称
            long lngRes = 0;
            // Static and takes no principal, so no privilege check runs before the insert.
            try
            {
                // The row id comes from seq_cs_familychange.nextval inside the insert itself, so
                // no separate sequence call is needed. The remaining ten ? placeholders follow the
                // column list order.
                string strSql = @"insert into t_cs_familychange(seqid_int,familycode_chr,inhabitantcode_chr,happendate_dat,reoldhouseholder_vchr,causation_vchr,
                                    newfamily_chr,renewhouseholder_vchr,changetype_vchr,communitycode_vchr,newcommunitycode_vchr)
                                    values(seq_cs_familychange.nextval,?,?,?,?,?,?,?,?,?,?)";
                clsHRPTableService objMySvr = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                // Ten parameters, one per ? after the sequence value; their order must track the
                // column list, not the method signature.
                objMySvr.CreateDatabaseParameter(10, out objDataParameter);

                // Slot 0 fills familycode_chr with the old family code, and the new family code
                // goes to newfamily_chr in slot 5.
                objDataParameter[0].Value = p_strOldFamilyCode;
                objDataParameter[1].Value = p_strInhabitantCode;
                // DbType is set before the value so the change time binds as a date to
                // happendate_dat rather than as text.
                objDataParameter[2].DbType = DbType.DateTime;
                objDataParameter[2].Value = p_dtmChangeTime;
                objDataParameter[3].Value = p_strOldHouseHoldRelation;
                objDataParameter[4].Value = p_strChangeReason;
                objDataParameter[5].Value = p_strNewFamilyCode;
                objDataParameter[6].Value = p_strNewHouseHoldRelation;
                objDataParameter[7].Value = p_strChangeType;
                // The old and new community values go to communitycode_vchr and
                // newcommunitycode_vchr in the last two slots.
                objDataParameter[8].Value = p_strOldCommunityCode;
                objDataParameter[9].Value = p_strNewCommunityCode;
                long lngAffectedRows = 0;
                // The affected-row count is received but not used; the result is only the
                // service's status.
                lngRes = objMySvr.lngExecuteParameterSQL(strSql, out lngAffectedRows, objDataParameter);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取系统功能设置状态
        /// </summary>
        /// <param name="p_intSetStatus">系统功能设置返回状态</param>
        /// <param name="p_chrSetID">设置ID</param>
        /// <param name="p_chrModuleID">模块ID</param>
        /// <returns>大于0获取成功，小于等于0失败</returns>
        [AutoComplete]
        public long m_lngGetSystemFunctionSettingOutStatus(System.Security.Principal.IPrincipal p_objPrincipal, out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            // The status is 0 both when no setting row exists and when the stored status is 0, so
            // callers cannot tell these two cases apart.
            long lngRes = 0;
            p_intSetStatus = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetSystemFunctionSettingOutStatus");
            if (lngRes <= 0)
                return lngRes;
            // Matches one setting by both set id and module id.
            string strSql = @"select setstatus_int 
from t_sys_setting 
where setid_chr=? and moduleid_chr=?
order by setid_chr desc";
            try
            {
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParm = null;
                objHRPSvr.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_chrSetID;
                objParm[1].Value = p_chrModuleID;
                DataTable dtTempResult = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out dtTempResult, objParm);
                if (dtTempResult != null && dtTempResult.Rows.Count > 0)
                {
                    // Only the first row's setstatus_int is read, converted to long.
                    p_intSetStatus = Convert.ToInt64(dtTempResult.Rows[0][0]);
                }
                // If the query returned a null table, Dispose throws here; the catch logs it and
                // the query status is returned.
                dtTempResult.Dispose();
                dtTempResult = null;

                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取系统功能设置状态
        /// </summary>
        /// <param name="p_strSetIDArr">设置ID数组</param>
        /// <param name="p_objResult">返回设置ID和状态的表</param>
        /// <returns>大于0获取成功，小于等于0失败</returns>
        [AutoComplete]
        public long m_lngGetSystemFunctionSettingOutStatus(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strSetIDArr, out DataTable p_objResult)
        {
            // Returns a table of set ids and their statuses for several set ids in one query, with
            // no module filter.
            long lngRes = 0;
            p_objResult = null;
            // A null or empty id array returns 0 with a null table before the privilege check.
            if (p_strSetIDArr == null || p_strSetIDArr.Length <= 0)
                return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetSystemFunctionSettingOutStatus");
            if (lngRes <= 0)
                return lngRes;

            // [REPLACE] is a text token that is swapped for the generated placeholder list before
            // the query runs.
            string strSql = @"select setid_chr,setstatus_int from t_sys_setting where setid_chr in([REPLACE])";
            try
            {
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParm = null;
                // One parameter per id, bound in array order to match the generated ? list.
                objHRPSvr.CreateDatabaseParameter(p_strSetIDArr.Length, out objParm);
                string strTemp = string.Empty;
                for (int i = 0; i < p_strSetIDArr.Length; i++)
                {
                    strTemp += "?,";
                    objParm[i].Value = p_strSetIDArr[i];
                }
                // For three ids, strTemp is "?,?,?," and TrimEnd gives "in(?,?,?)". Duplicate ids
                // are bound twice, but IN still returns each matching row once.
                strSql = strSql.Replace("[REPLACE]", strTemp.TrimEnd(','));

                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out p_objResult, objParm);

                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取ICD疾病码
        /// </summary>
        /// <returns>大于0成功，小于等于0失败</returns>
        [AutoComplete]
        public long m_lngGetICDCode(out DataTable p_dtResult)
        {
            // Takes no principal and performs no privilege check; it reads the full t_aid_icd10
            // list.
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                // Columns are renamed to code, name, jx, wb and py, and callers must use these
                // aliases as column names.
                string strSql = @"select t.icdcode_chr code,
                                           t.icdname_vchr name,
                                           t.jxcode_chr jx,
                                           t.wbcode_chr wb,
                                           t.pycode_chr py,
                                           t.icdcat_chr
                                      from t_aid_icd10 t
                                     order by t.icdcode_chr";
                clsHRPTableService objHRPSvr = new clsHRPTableService();

                lngRes = objHRPSvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);

                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取无户籍人员社区编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetNoResidents(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strNoResidents)
        {
            // The result becomes an empty string rather than null once the query has run without
            // an exception.
            p_strNoResidents = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetNoResidents");
            if (lngRes <= 0)
                return lngRes;
            try
            {
                // rownum=1 takes a single active row marked currentcs_int=1; if several qualify,
                // which one is returned is not fixed.
                string strSql = "select regionalismcode_vchr from t_cs_community a where a.status_int=1 and a.currentcs_int=1 and rownum=1";
                clsHRPTableService objMySvr = new clsHRPTableService();
                DataTable objResult = null;
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out objResult);
                if (objResult != null && objResult.Rows.Count > 0)
                {
                    p_strNoResidents = objResult.Rows[0][0].ToString().Trim();
                }
                if (p_strNoResidents != null)
                {
                    // Codes of nine characters or more are cut to their first nine: "123456789012"
                    // becomes "123456789". Shorter codes are returned whole.
                    if (p_strNoResidents.Length >= 9)
                    {
                        p_strNoResidents = p_strNoResidents.Substring(0, 9);
                    }
                }
                else
                {
                    // When no row was found the code becomes "", so callers can test for empty
                    // instead of null.
                    p_strNoResidents = "";
                }
                objResult.Dispose();
                objResult = null;
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 取当前日期和时间
        /// </summary>
        [AutoComplete]
        public DateTime m_mthGetCurrentDateTime()
        {
            // The local clock is the fallback, used whenever the database query fails or throws.
            DateTime dtmSystemDateTime = DateTime.Now;
            try
            {
                // Oracle's sysdate gives the database server's time, which keeps timestamps the
                // same across client machines.
                string strSql = @"select sysdate from dual";
                long lngReturn = -1;
                clsHRPTableService objSelectSvr = new clsHRPTableService();
                DataTable objResultTable = new DataTable();
                lngReturn = objSelectSvr.lngGetDataTableWithoutParameters(strSql, out objResultTable);
                objSelectSvr.Dispose();
                objSelectSvr = null;
                // A positive status is taken to mean one row; the value is read from its "sysdate"
                // column.
                if (lngReturn > 0)
                {
                    dtmSystemDateTime =
                        System.Convert.ToDateTime(objResultTable.Rows[0]["sysdate"]);
                }
                objResultTable = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return dtmSystemDateTime;
        }

        /// <summary>
        /// 获取员工角色
        /// </summary>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_strResultArr">角色名称</param>
        [AutoComplete]
        public long m_lngGetEmploeeRoles(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out string[] p_strResultArr)
        {
            // Returns the names of all roles mapped to the employee, without a hospital filter.
            p_strResultArr = null;
            // An empty or null employee id returns -1 before the privilege check.
            if (string.IsNullOrEmpty(p_strEmpID))
                return -1;

            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetEmploeeRoles");
            if (lngRes <= 0)
                return lngRes;

            string strSql = @" select s.name_vchr  from t_sys_emprolemap t,t_sys_role s
                                        where t.roleid_chr = s.roleid_chr and t.empid_chr = ?";

            try
            {
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParm = null;
                objHRPSvr.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_strEmpID;
                DataTable dtTempResult = null;
                // The service is disposed right after this query, because the rows are copied out
                // of the DataTable afterwards.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out dtTempResult, objParm);

                objHRPSvr.Dispose();
                objHRPSvr = null;

                // With a positive status but no rows, the array stays null and the method still
                // returns the positive status.
                if (lngRes > 0 && dtTempResult != null && dtTempResult.Rows.Count > 0)
                {
                    p_strResultArr = new string[dtTempResult.Rows.Count];
                    for (int i = 0; i < dtTempResult.Rows.Count; i++)
                    {
                        // Each role name is copied in row order, untrimmed.
                        p_strResultArr[i] = dtTempResult.Rows[i][0].ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;

        }

        /// <summary>
        /// 获取员工是否存在某角色
        /// </summary>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_strRoleName">角色名称</param>
        [AutoComplete]
        public bool m_blnGetEmploeeRoles(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, string p_strRoleName, string p_strrHjalririaId)
        {
            // Returns true only when the employee holds a role of that exact name within the given
            // hospital id. A false result covers an empty id, a refused privilege, no match and an
            // exception alike.
            if (string.IsNullOrEmpty(p_strEmpID))
                return false;

            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_blnGetEmploeeRoles");
            if (lngRes <= 0)
                return false;

            // The role and its mapping must share the same hjalririaid_chr, and that id must equal
            // the third parameter, so a role of the same name in another hospital does not count.
            string strSql = @" select 1 from t_sys_emprolemap t,t_sys_role s
                                   where t.roleid_chr = s.roleid_chr 
                                   and t.empid_chr =  ? 
                                   and s.name_vchr= ?
                                   and t.hjalririaid_chr = s.hjalririaid_chr
                                   and t.HJALRIRIAID_CHR = ?";

            try
            {
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParm = null;
                // Three parameters in text order: employee id, role name, hospital id.
                objHRPSvr.CreateDatabaseParameter(3, out objParm);
                objParm[0].Value = p_strEmpID;
                objParm[1].Value = p_strRoleName;
                objParm[2].Value = p_strrHjalririaId;
                DataTable dtTempResult = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out dtTempResult, objParm);

                objHRPSvr.Dispose();
                objHRPSvr = null;

                // Any returned row means the role exists; the selected constant 1 itself is never
                // read.
                if (lngRes > 0 && dtTempResult != null && dtTempResult.Rows.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return false;

        }

        /// <summary>
        /// 获取其他医疗机构列表
        /// </summary>
        [AutoComplete]
        public long m_lngGetCreateUnitList(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // Returns a single-column table named deptname listing care units.
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngGetCreatUnitList");
                if (lngRes <= 0)
                    return lngRes;
                // UNION ALL keeps duplicates between the two branches. The second branch lists
                // departments whose name contains '分院'.
                string strSql = @" select hjalriria_name_chr deptname from t_bse_hjalririainfo
 union all
select 
(select rtrim(a.hjalriria_name_chr) from t_bse_hjalririainfo a where rownum < 1) || deptname_vchr deptname
 from t_bse_deptdesc t where t.deptname_vchr like '%分院%'";
                clsHRPTableService objMySvr = new clsHRPTableService();
                // No parameters; the name filter is a literal in the SQL.
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 取所有员工信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmp(out DataTable p_dtbValue)
        {
            // Takes no principal and performs no privilege check; the service is created before
            // the try, so an exception from the constructor is not caught here.
            long lngRes = 0;
            p_dtbValue = null;
            clsHRPTableService objSelectSvr = new clsHRPTableService();
            try
            {
                DataTable m_dtbValue = new DataTable();
                // Only active employees are selected, ordered by employee id.
                string strSql = @"select pycode_chr, lastname_vchr, empid_chr, empno_chr, sex_chr
  from t_bse_employee
 where status_int = 1
 order by empid_chr";
                lngRes = objSelectSvr.DoGetDataTable(strSql, out m_dtbValue);
                objSelectSvr.Dispose();
                objSelectSvr = null;
                // The table is handed out only when it has rows, so an empty result gives a null
                // table together with a positive status.
                if (lngRes > 0 && m_dtbValue.Rows.Count > 0)
                {
                    p_dtbValue = m_dtbValue;
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;

        }

        /// <summary>
        /// 取指定医院的所有员工信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmp(string p_strHjalririaId, out DataTable p_dtbValue)
        {
            // Like the overload without arguments, but limited to one hospital id through a bound
            // parameter.
            long lngRes = 0;
            p_dtbValue = null;
            clsHRPTableService objSelectSvr = new clsHRPTableService();
            try
            {
                DataTable m_dtbValue = new DataTable();
                // The hospital filter is added to the active-status condition.
                string strSql = @"select pycode_chr, lastname_vchr, empid_chr, empno_chr, sex_chr
  from t_bse_employee
 where status_int = 1
   and hjalririaid_chr = ?
 order by empid_chr";
                IDataParameter[] objParam = null;
                objSelectSvr.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strHjalririaId;
                lngRes = objSelectSvr.lngGetDataTableWithParameters(strSql, out m_dtbValue, objParam);
                objSelectSvr.Dispose();
                objSelectSvr = null;
                // An empty result again leaves p_dtbValue null even though the status can be
                // positive.
                if (lngRes > 0 && m_dtbValue.Rows.Count > 0)
                {
                    p_dtbValue = m_dtbValue;
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 下拉窗体中的社区中心信息
        /// </summary>
        [AutoComplete]
        public long m_lngCommunityInfo(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult)
        {
            // Feeds community choices: code and name of every community with status_int = 1, in no
            // fixed order.
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPublicRecordServ", "m_lngCommunityInfo");
            if (lngRes <= 0)
                return lngRes;
            try
            {
                // The query has no ORDER BY, so callers that need sorted lists must sort the
                // returned table themselves.
                string strSql = @"select c.communitycode_chr,c.communityname_vchr from t_cs_community c where c.status_int=1";
                clsHRPTableService objMySvr = new clsHRPTableService();
                lngRes = objMySvr.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objMySvr.Dispose();
                objMySvr = null;
            }
            catch (Exception exc)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
                objLogText = null;
            }
            return lngRes;
        }
    }
}
