/*
 * Serves the tree-shaped dictionary in t_cs_dict from a COM+ transactional, pooled component,
 * where each row's dictkind_chr holds its parent's dictseqid_chr and 0 marks a top-level entry.
 * Apart from the plain node listing, every method that reaches the database first runs the base
 * class privilege check under a method name, and returns a zero or negative result unchanged. Each
 * call then creates its own clsHRPTableService and runs Oracle SQL with positional ? parameters.
 * It returns rows as clsCommunityDict_VO arrays or DataTables, or returns a write's result.
 * Entries are retired through status_int rather than removed. Exceptions are logged through
 * clsLogText and never rethrown, and a positive result counts as success throughout.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

using jalmeDor;
using jalmeDor.Base.MiddleTier;

 


namespace jalmeDor.CommunitySystem_DictServer
{
    /// <summary>
    /// 社区字典SVC
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsCommunityDictSVC : clsMiddleTierBase
    {
        //取得字典节点列表
        [AutoComplete]
        public long m_lngGetCommunityDictNodes(IPrincipal p_objPrincipal, out DataTable p_dtCommunityDict)
        {
            // The out table is set to null first so every exit path has assigned it, as C#
            // requires for out parameters; it stays null unless the table service fills it.
            p_dtCommunityDict = null;
            long lngRes = 0;
            // This returns every row, with no status, kind or hjalriria filter and no ordering, and
            // the DataTable is handed back as the query produced it. If the query throws, the
            // exception is logged and 0 is returned.
            string strSQL = "select dictseqid_chr,jxcode_chr,wbcode_chr,pycode_chr,dictcode_vchr,dictname_vchr,dictkind_chr,dictdefinecode_vchr,standardcode_vchr from t_cs_dict";
            try
            {
                // A new service object is created for each call, and the class keeps no fields, so
                // nothing carries over between calls on the pooled object.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // The method returns whatever result lngGetDataTableWithoutParameters gives,
                // together with the table it fills through the ref argument.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtCommunityDict);
                // A DataTable is a disconnected ADO.NET object, so disposing the service here does
                // not empty the table handed back to the caller.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            return lngRes;
        }

        //取得字典数组
        [AutoComplete]
        public long m_lngGetCommunityDict(IPrincipal p_objPrincipal, out CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr)
        {
            // Null is what the caller gets when access is refused, when the query fails, or when
            // no active top-level entry exists.
            p_objRecordArr = null;
            long lngRes = 0;
            try
            {
                // The check is made under this method's name; any result of zero or less is passed
                // straight back as the method's own result.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetCommunityDict");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only active top-level entries (dictkind_chr = 0) are listed, from every
                // hjalriria, in id order.
                string strSQL = @"select dictseqid_chr,
                                   jxcode_chr,
                                   wbcode_chr,
                                   pycode_chr,
                                   dictcode_vchr,
                                   dictname_vchr,
                                   dictkind_chr,
                                   dictdefinecode_vchr,
                                   pestiferouspath_int,
                                   standardcode_vchr
                              from t_cs_dict
                             where dictkind_chr = 0
                               and status_int = 1
                             order by dictseqid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
                objHRPServ.Dispose();
                objHRPServ = null;
                // All three conditions must hold before the array is built, so a positive query
                // result with an empty table still returns that positive value while leaving the
                // out array null.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // The array is sized to the row count so that index i maps straight to row i,
                    // which keeps the query's dictseqid_chr order.
                    p_objRecordArr = new CommunitySystemVO.clsCommunityDict_VO[dtbResult.Rows.Count];

                    DataRow objRow = null;
                    CommunitySystemVO.clsCommunityDict_VO objRecord = null;

                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = dtbResult.Rows[i];
                        objRecord = new CommunitySystemVO.clsCommunityDict_VO();

                        // Convert.ToInt32 reads the id whether it comes back as a number or as
                        // numeric text; a database null throws InvalidCastException, which lands
                        // in the catch below.
                        objRecord.m_intCommunityDictSeq = Convert.ToInt32(objRow["dictseqid_chr"]);
                        // The kind is written as 0 rather than read, which agrees with the where
                        // clause that admits only rows whose dictkind_chr is 0.
                        objRecord.m_intCommunityDictKind = 0;
                        // ToString turns a database null into an empty string, so the text fields
                        // copied here are never null in the returned objects.
                        objRecord.m_strCommunityDictDefineCode = objRow["dictdefinecode_vchr"].ToString();
                        objRecord.m_strCommunityDictJXCode = objRow["jxcode_chr"].ToString();
                        objRecord.m_strCommunityDictCode = objRow["dictcode_vchr"].ToString();
                        objRecord.m_strCommunityDictName = objRow["dictname_vchr"].ToString();
                        objRecord.m_strCommunityDictPYCode = objRow["pycode_chr"].ToString();
                        objRecord.m_strCommunityDictWBCode = objRow["wbcode_chr"].ToString();
                        // TryParse leaves 0 in the field when the column is null (empty text) or
                        // not an integer, so a missing path value reads as 0 instead of failing
                        // the whole list.
                        int.TryParse(objRow["pestiferouspath_int"].ToString(), out objRecord.m_intPESTIFEROUSPATH_INT);
                        // Trim removes surrounding spaces, so a stored " 12 " reaches the caller
                        // as "12".
                        objRecord.m_strStandardCode_vchr = objRow["standardcode_vchr"].ToString().Trim();

                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                // After an exception lngRes keeps the value of the last call that finished, and
                // p_objRecordArr may already hold the array allocated before the failure.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            return lngRes;
        }
        /// <summary>
        /// AutoComplete makes COM+ vote to commit the transaction when the method returns normally
        /// and to abort it when an exception escapes the method.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCommunityDict_H(IPrincipal p_objPrincipal, out CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr, string p_strHjalririaId)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            try
            {
                // The check passes the name m_lngGetCommunityDict, so this method is allowed or
                // refused by the same privilege entry as the list across all hjalririas.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetCommunityDict");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // This is the same top-level list as m_lngGetCommunityDict, restricted to one
                // hjalriria.
                string strSQL = @"select dictseqid_chr,
                                   jxcode_chr,
                                   wbcode_chr,
                                   pycode_chr,
                                   dictcode_vchr,
                                   dictname_vchr,
                                   dictkind_chr,
                                   dictdefinecode_vchr,
                                   pestiferouspath_int,
                                   standardcode_vchr
                              from t_cs_dict
                             where dictkind_chr = 0
                               and status_int = 1
                               and hjalririaid_chr = ?
                             order by dictseqid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter is created for the single ? placeholder; the count passed here
                // must equal the number of placeholders in the statement.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                // The hjalriria id is bound as given, with no check here for null or empty text.
                objParams[0].Value = p_strHjalririaId;

                DataTable dtbResult = null;
                // The id travels as a bound parameter rather than as text in the SQL, so quotes
                // inside it cannot change the statement.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                // An empty result returns the positive query value but leaves the array null, so
                // callers have to test the array as well as the return value.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new CommunitySystemVO.clsCommunityDict_VO[dtbResult.Rows.Count];

                    DataRow objRow = null;
                    CommunitySystemVO.clsCommunityDict_VO objRecord = null;

                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = dtbResult.Rows[i];
                        objRecord = new CommunitySystemVO.clsCommunityDict_VO();

                        objRecord.m_intCommunityDictSeq = Convert.ToInt32(objRow["dictseqid_chr"]);
                        // Kind is fixed at 0 because only top-level rows pass the where clause.
                        objRecord.m_intCommunityDictKind = 0;
                        objRecord.m_strCommunityDictDefineCode = objRow["dictdefinecode_vchr"].ToString();
                        objRecord.m_strCommunityDictJXCode = objRow["jxcode_chr"].ToString();
                        objRecord.m_strCommunityDictCode = objRow["dictcode_vchr"].ToString();
                        objRecord.m_strCommunityDictName = objRow["dictname_vchr"].ToString();
                        objRecord.m_strCommunityDictPYCode = objRow["pycode_chr"].ToString();
                        objRecord.m_strCommunityDictWBCode = objRow["wbcode_chr"].ToString();
                        int.TryParse(objRow["pestiferouspath_int"].ToString(), out objRecord.m_intPESTIFEROUSPATH_INT);
                        objRecord.m_strStandardCode_vchr = objRow["standardcode_vchr"].ToString().Trim();

                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取得字典数组
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_objRecordArr">字典数组</param>
        /// <param name="p_intKind">字典类别编号</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngGetSelectKindDict(IPrincipal p_objPrincipal, int p_intKind, out CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr, string p_strHjalririaId)
        {
            // The out array starts as null and stays null on every early exit, including the guard
            // that returns when p_intKind is 0.
            p_objRecordArr = null;
            long lngRes = 0;

            //输入条件不全
            if (p_intKind == 0)
                return lngRes;

            // A kind of 0 is refused before the privilege check and returns 0; top-level entries
            // come from m_lngGetCommunityDict and m_lngGetCommunityDict_H, whose queries filter on
            // dictkind_chr = 0.
            try
            {
                // The check uses this method's own name, separate from the entry that governs the
                // top-level lists.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetSelectKindDict");
                if (lngRes <= 0)
                    return lngRes;

                // Oracle applies the where filter after the tree walk. The walk therefore passes
                // through retired rows and rows of other hjalririas before dropping them, so active
                // children below a retired node are still returned. The start rows are the direct
                // children of p_intKind, not that node itself. With no order by, rows come in
                // hierarchical order, each parent before its children. Without nocycle, a loop in
                // dictkind_chr makes Oracle reject the query.
                string strSQL = @"select dictseqid_chr,
                                           jxcode_chr,
                                           wbcode_chr,
                                           pycode_chr,
                                           dictcode_vchr,
                                           dictname_vchr,
                                           dictkind_chr,
                                           dictdefinecode_vchr,
                                           pestiferouspath_int,
                                           standardcode_vchr
                                      from t_cs_dict
                                     where status_int = 1 and hjalririaid_chr = ?
                                    connect by prior dictseqid_chr = dictkind_chr
                                     start with dictkind_chr = ? ";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // Placeholders are positional. The hjalriria id fills the where clause and the kind
                // fills start with, in that order.
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = p_intKind;

                DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new CommunitySystemVO.clsCommunityDict_VO[dtbResult.Rows.Count];

                    DataRow objRow = null;
                    CommunitySystemVO.clsCommunityDict_VO objRecord = null;

                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = dtbResult.Rows[i];
                        objRecord = new CommunitySystemVO.clsCommunityDict_VO();

                        objRecord.m_intCommunityDictSeq = Convert.ToInt32(objRow["dictseqid_chr"]);
                        // The kind is read from each row here because the walk returns entries at
                        // several depths with different parents: for a start kind 5 whose child 7
                        // has a child 12, entry 7 carries kind 5 and entry 12 carries kind 7.
                        objRecord.m_intCommunityDictKind = Convert.ToInt32(objRow["dictkind_chr"]);
                        objRecord.m_strCommunityDictDefineCode = objRow["dictdefinecode_vchr"].ToString();
                        objRecord.m_strCommunityDictJXCode = objRow["jxcode_chr"].ToString();
                        objRecord.m_strCommunityDictCode = objRow["dictcode_vchr"].ToString();
                        objRecord.m_strCommunityDictName = objRow["dictname_vchr"].ToString();
                        objRecord.m_strCommunityDictPYCode = objRow["pycode_chr"].ToString();
                        objRecord.m_strCommunityDictWBCode = objRow["wbcode_chr"].ToString();
                        int.TryParse(objRow["pestiferouspath_int"].ToString(), out objRecord.m_intPESTIFEROUSPATH_INT);
                        objRecord.m_strStandardCode_vchr = objRow["standardcode_vchr"].ToString().Trim();

                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                // An exception after the privilege check lands here; lngRes then holds the last
                // finished call's result, which is the positive query value if the failure came
                // during row mapping.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 取得卫生部值域代码表字典数组
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_objRecordArr">字典数组</param>
        /// <param name="p_strHjalririaId">医院代码</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngGetGBDict(IPrincipal p_objPrincipal, out CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr, string p_strHjalririaId)
        {
            // Null means no list: access was refused, the query failed, the parent node is missing
            // or inactive, or that parent has no active children in this hjalriria.
            p_objRecordArr = null;
            long lngRes = 0;

            try
            {
                // The privilege entry is this method's own name, distinct from the one used for
                // the other list methods.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetGBDict");
                if (lngRes <= 0)
                    return lngRes;

                // The subquery finds this hjalriria's node named 卫生部值域代码表 and must yield at most
                // one active row. Two such rows make Oracle reject the query. None makes the
                // comparison null, so nothing is returned. Only the direct children of that node
                // are listed.
                string strSQL = @"select t1.dictseqid_chr,
                                   t1.jxcode_chr,
                                   t1.wbcode_chr,
                                   t1.pycode_chr,
                                   t1.dictcode_vchr,
                                   t1.dictname_vchr,
                                   t1.dictkind_chr,
                                   t1.dictdefinecode_vchr,
                                   t1.pestiferouspath_int,
                                   t1.standardcode_vchr
                              from t_cs_dict t1
                             where t1.status_int = 1 and t1.hjalririaid_chr = ? and 
                            t1.dictkind_chr = 
                            (select t2.dictseqid_chr from t_cs_dict t2 
                            where t2.dictname_vchr = '卫生部值域代码表' and t2.status_int = 1 and t2.hjalririaid_chr = ?
                            )
                             order by t1.dictseqid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two parameters are created because the statement holds two ? placeholders, even
                // though both receive the same value.
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // The hjalriria id is bound twice because each ? is a separate positional
                // parameter, one in the outer query and one in the subquery.
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = p_strHjalririaId;

                DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new CommunitySystemVO.clsCommunityDict_VO[dtbResult.Rows.Count];

                    DataRow objRow = null;
                    CommunitySystemVO.clsCommunityDict_VO objRecord = null;

                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = dtbResult.Rows[i];
                        objRecord = new CommunitySystemVO.clsCommunityDict_VO();

                        objRecord.m_intCommunityDictSeq = Convert.ToInt32(objRow["dictseqid_chr"]);
                        // Every returned row carries the same kind, the id of the 卫生部值域代码表 node,
                        // because the where clause fixes dictkind_chr to that id.
                        objRecord.m_intCommunityDictKind = Convert.ToInt32(objRow["dictkind_chr"]);
                        objRecord.m_strCommunityDictDefineCode = objRow["dictdefinecode_vchr"].ToString();
                        objRecord.m_strCommunityDictJXCode = objRow["jxcode_chr"].ToString();
                        objRecord.m_strCommunityDictCode = objRow["dictcode_vchr"].ToString();
                        objRecord.m_strCommunityDictName = objRow["dictname_vchr"].ToString();
                        objRecord.m_strCommunityDictPYCode = objRow["pycode_chr"].ToString();
                        objRecord.m_strCommunityDictWBCode = objRow["wbcode_chr"].ToString();
                        int.TryParse(objRow["pestiferouspath_int"].ToString(), out objRecord.m_intPESTIFEROUSPATH_INT);
                        // Unlike the other list methods, this one does not trim the standard code,
                        // so any surrounding spaces reach the caller.
                        objRecord.m_strStandardCode_vchr = objRow["standardcode_vchr"].ToString();

                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 保存字典
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_objRecord">字典对象</param>
        /// <param name="p_intSeqId">字典序列</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngSaveDict(IPrincipal p_objPrincipal, CommunitySystemVO.clsCommunityDict_VO p_objRecord,
            out int p_intSeqId, string p_strHjalririaId)
        {
            // The out id starts at 0 and stays 0 on every exit that comes before the sequence
            // value is read.
            p_intSeqId = 0;
            long lngRes = 0;

            // A null record is refused before the privilege check, returning 0 with the out id
            // still 0.
            if (p_objRecord == null)
                return lngRes;

            try
            {
                // The check is made under this method's name, so creating entries can be allowed
                // apart from editing or retiring them.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngSaveDict");
                if (lngRes <= 0)
                    return lngRes;

                // The column list leaves out status_int and modify_date, so those take whatever
                // the table supplies for columns an insert omits.
                string strSQL = @"insert into t_cs_dict
                                  (dictseqid_chr,
                                   jxcode_chr,
                                   wbcode_chr,
                                   pycode_chr,
                                   dictcode_vchr,
                                   dictname_vchr,
                                   dictkind_chr,
                                   dictdefinecode_vchr,
                                   pestiferouspath_int,
                                   standardcode_vchr,hjalririaid_chr)
                                values
                                  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                long lngSeqid = 0;
                // The new id is drawn from seq_cs_public before the insert; if the fetch returns
                // zero or less, that value is returned and no row is written.
                lngRes = objHRPServ.m_lngGetSequences("seq_cs_public", ref lngSeqid);
                if (lngRes <= 0)
                    return lngRes;
                // The sequence value is narrowed to int, and a value above int.MaxValue throws
                // OverflowException into the catch. The id is set before the insert runs, so a
                // failed insert still leaves the caller holding the drawn id.
                p_intSeqId = Convert.ToInt32(lngSeqid);

                // Parameter order must follow the column list above, with the hjalriria id last.
                objHRPServ.CreateDatabaseParameter(11, ref objParams);
                // Slot 0 takes the freshly drawn id; the record's own m_intCommunityDictSeq plays
                // no part in an insert.
                objParams[0].Value =  p_intSeqId ;
                objParams[1].Value =  p_objRecord.m_strCommunityDictJXCode ;
                objParams[2].Value =  p_objRecord.m_strCommunityDictWBCode ;
                objParams[3].Value =  p_objRecord.m_strCommunityDictPYCode ;
                objParams[4].Value =  p_objRecord.m_strCommunityDictCode ;
                objParams[5].Value =  p_objRecord.m_strCommunityDictName ;
                // The record's kind decides where the new entry hangs: 0 makes it top-level, and
                // any other value makes it a child of the entry with that id.
                objParams[6].Value =  p_objRecord.m_intCommunityDictKind ;
                objParams[7].Value =  p_objRecord.m_strCommunityDictDefineCode ;
                objParams[8].Value =  p_objRecord.m_intPESTIFEROUSPATH_INT ;
                objParams[9].Value =  p_objRecord.m_strStandardCode_vchr;
                objParams[10].Value = p_strHjalririaId;
                long lngRes2 = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRes2, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Clearing the parameter only drops this method's local reference; the caller's
                // record object is not changed.
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 保存字典
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_objRecord">字典对象</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngUpdateDict(IPrincipal p_objPrincipal, CommunitySystemVO.clsCommunityDict_VO p_objRecord, string p_strHjalririaId)
        {
            long lngRes = 0;

            // A null record returns 0 before the privilege check or any database work.
            if (p_objRecord == null)
                return lngRes;

            try
            {
                // Editing is checked under its own method name, separate from creating and
                // retiring entries.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngUpdateDict");
                if (lngRes <= 0)
                    return lngRes;

                // dictcode_vchr is not part of this update, so codes change only through
                // m_lngAlterDictCode. There is no status condition, which means a retired entry
                // can still be edited. Both the id and the hjalriria must match, otherwise no row
                // changes.
                string strSQL =
                        @"update t_cs_dict
                                   set jxcode_chr          = ?,
                                       wbcode_chr          = ?,
                                       pycode_chr          = ?,
                                       dictname_vchr       = ?,
                                       dictkind_chr        = ?,
                                       dictdefinecode_vchr = ?,
                                       pestiferouspath_int = ?,
                                       modify_date         = sysdate,
                                       standardcode_vchr = ?
                                 where dictseqid_chr = ?
                                   and hjalririaid_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // The eight set values come first, in the same order as the set list; modify_date
                // takes sysdate inside the statement and needs no parameter.
                objHRPServ.CreateDatabaseParameter(10, ref objParams);
                objParams[0].Value = p_objRecord.m_strCommunityDictJXCode ;
                objParams[1].Value = p_objRecord.m_strCommunityDictWBCode ;
                objParams[2].Value = p_objRecord.m_strCommunityDictPYCode ;
                objParams[3].Value = p_objRecord.m_strCommunityDictName ;
                // Changing the kind moves the entry under another parent, and its whole subtree
                // moves with it, since the children still point at its unchanged id.
                objParams[4].Value = p_objRecord.m_intCommunityDictKind ;
                objParams[5].Value = p_objRecord.m_strCommunityDictDefineCode ;
                objParams[6].Value = p_objRecord.m_intPESTIFEROUSPATH_INT ;
                objParams[7].Value = p_objRecord.m_strStandardCode_vchr;
                // The last two parameters feed the where clause, in the order id then hjalriria.
                objParams[8].Value =  p_objRecord.m_intCommunityDictSeq ;
                objParams[9].Value = p_strHjalririaId;
                long lngRes2 = 0;
                // The method returns the execute result without checking how many rows changed, so
                // an id that belongs to another hjalriria changes nothing here.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRes2, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除字典
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_intDictSeqId">字典编号</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngDelDict(IPrincipal p_objPrincipal, int p_intDictSeqId)
        {
            long lngRes = 0;

            // An id of 0 is refused before the privilege check, which also keeps the dictkind_chr
            // = ? condition from matching every top-level entry.
            if (p_intDictSeqId == 0)
                return lngRes;

            try
            {
                // The check uses this method's name, so retiring entries is governed apart from
                // editing them.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngDelDict");
                if (lngRes <= 0)
                    return lngRes;

                // Retiring is a soft delete. It sets status 0 on the entry itself and on its
                // direct children only, so grandchildren keep status 1. Rows are matched by id
                // alone, with no hjalriria condition.
                string strSQL =
                        @"update t_cs_dict
                                   set status_int = ?,modify_date = sysdate
                                 where dictseqid_chr = ?
                                   or dictkind_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // Three parameters match the three placeholders: the new status, then the id
                // twice, once for the entry itself and once for its children.
                objHRPServ.CreateDatabaseParameter(3, ref objParams);
                // Status 0 is the retired value that the filtered read queries exclude with
                // status_int = 1.
                objParams[0].Value = 0;
                objParams[1].Value = p_intDictSeqId ;
                objParams[2].Value = p_intDictSeqId;
                long lngRes2 = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRes2, objParams);

                //删除别名表涉及字典项。
                strSQL = @"delete t_cs_infectalias
 where infectionid = ? ";
                // The parameter array is rebuilt with one slot for the next statement instead of
                // reusing the earlier three-slot array.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_intDictSeqId;
                long lngP2 = 0;
                // Alias rows are deleted outright rather than retired, matched on the dictionary
                // id stored in infectionid.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngP2, objParams);
                //删除ICD表涉及字典项。
                strSQL = @"update t_cs_infectionicd t
                       set t.status_int = 0,modify_dat = sysdate
                     where t.infectiondesease_int = ? ";
                // ICD links are retired with status 0 rather than deleted, matched on
                // infectiondesease_int.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_intDictSeqId;
                // lngRes now holds this last statement's result, and that is what the method
                // returns; the results of the two earlier statements are not kept.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngP2, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Looks up the id of the active entry that has the given parent kind and exact name;
        /// p_lngDictID stays 0 when the name is empty, access is refused, or nothing matches.
        /// </summary>
        public long m_lngGetDictIDByKindAndName(IPrincipal p_objPrincipal, long p_lngDictKind, string p_strDictName, out long p_lngDictID)
        {
            long lngRes = 0;
            p_lngDictID = 0;
            // A null or empty name returns 0 at once, before the privilege check.
            if (string.IsNullOrEmpty(p_strDictName))
                return lngRes;

            try
            {
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetDictIDByKindAndName");
                if (lngRes <= 0) return lngRes;

                // The name has to match exactly, and the lookup is not limited to one hjalriria.
                string strSQL =
                    @"select   t.dictseqid_chr
                                      from t_cs_dict t
                                     where t.dictkind_chr = ?
                                       and t.dictname_vchr = ?
                                    and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // The kind parameter is typed as Int64 to match the long argument, while the name
                // parameter keeps the type that CreateDatabaseParameter gave it.
                objParams[0].DbType = DbType.Int64;
                objParams[0].Value = p_lngDictKind;
                objParams[1].Value = p_strDictName;

                DataTable objDt = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref objDt, objParams);
                objHRPServ = null;
                // A query that finds nothing returns its own result with p_lngDictID still 0, so a
                // positive return alone does not mean an id was found.
                if (objDt == null || objDt.Rows.Count == 0)
                    return lngRes;

                // When several active rows share the kind and the name, the first row is used, and
                // since the query has no order by, which row that is can vary. A null id gives 0.
                p_lngDictID = objDt.Rows[0]["dictseqid_chr"] == DBNull.Value ?
                    0 : Convert.ToInt64(objDt.Rows[0]["dictseqid_chr"]);
                objDt = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 修改字典编码
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_strDictCode">字典编码</param>
        /// <param name="p_intSeqid">字典序列</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngAlterDictCode(IPrincipal p_objPrincipal, string p_strDictCode, int p_intSeqid)
        {
            long lngRes = 0;

            // Ids of 0 or below are refused before the privilege check and return 0.
            if (p_intSeqid <= 0)
                return lngRes;

            try
            {
                // Changing a code is checked under its own method name, apart from the general
                // update, which never touches dictcode_vchr.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngAlterDictCode");
                if (lngRes <= 0)
                    return lngRes;

                // Only active rows are renamed, and there is no hjalriria condition. The new code
                // is not checked here for uniqueness or emptiness. m_lngDictCodeIsExist is the
                // separate check for that.
                string strSQL = @"update t_cs_dict t set t.dictcode_vchr = ?,t.modify_date = sysdate where t.dictseqid_chr = ? and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // Parameter order follows the statement: the new code fills the set clause, then
                // the id fills the where clause.
                objParams[0].Value = p_strDictCode;
                objParams[1].Value = p_intSeqid;
                long lngRes2 = 0;
                // The result is returned without checking how many rows changed, so a retired or
                // unknown id changes nothing.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRes2, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                strSQL = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 取得字典序列
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_strDictCodeArr">字典编码数组</param>
        /// <param name="p_intSeqidArr">序列编号数组</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngGetSeqidByDictCode(IPrincipal p_objPrincipal, string[] p_strDictCodeArr, out int[] p_intSeqidArr)
        {
            // The out array stays null on every exit before the lookup finishes, including a null
            // input array.
            p_intSeqidArr = null;
            long lngRes = 0;

            // A null array returns 0 before the privilege check.
            if (p_strDictCodeArr == null)
                return lngRes;

            try
            {
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetSeqidByDictCode");
                if (lngRes <= 0)
                    return lngRes;

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter is created per code, matching the one placeholder per code that
                // the loop below adds to the query text.
                objHRPServ.CreateDatabaseParameter(p_strDictCodeArr.Length, ref objParams);

                // The query gets one placeholder per code, joined with or. For two codes the text
                // ends with "( t.dictcode_vchr = ? or t.dictcode_vchr = ? ) ". The array must hold
                // at least one code, since the first parameter is set unconditionally. Matches are
                // not limited to one hjalriria.
                string strSQL = @"select t.dictseqid_chr, t.dictcode_vchr from t_cs_dict t where t.status_int = 1 and ( t.dictcode_vchr = ? ";
                objParams[0].Value = p_strDictCodeArr[0];

                // The loop starts at 1 because the first code's placeholder is already part of the
                // opening text.
                for (int i = 1; i < p_strDictCodeArr.Length; i++)
                {
                    strSQL += " or t.dictcode_vchr = ? ";
                    objParams[i].Value = p_strDictCodeArr[i];
                }

                strSQL += " ) ";

                DataTable objDt = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref objDt, objParams);               
                objHRPServ = null;
                strSQL = null;
                objParams = null;

                //取得序列数组
                if (lngRes <= 0 || objDt == null || objDt.Rows.Count <= 0)
                    return lngRes;

                // The result runs parallel to the input, so slot i holds the id for
                // p_strDictCodeArr[i]. For codes {"A","B"} and rows (5,"A") and (9,"B") the result
                // is {5,9}, and a code listed twice gets the same id twice. The array is built
                // only when at least one row matched.
                p_intSeqidArr = new int[p_strDictCodeArr.Length];
                DataRow[] objRowArr = null;
                for (int i = 0; i < p_intSeqidArr.Length; i++)
                {
                    // The filter is a DataTable expression, so single quotes in a code are doubled
                    // to keep it a literal, and a null code is searched as empty text. When
                    // several active rows share a code, the first row that Select returns is used.
                    objRowArr = objDt.Select("dictcode_vchr = '" + (p_strDictCodeArr[i] ?? string.Empty).Replace("'", "''") + "'");
                    p_intSeqidArr[i] = objRowArr[0]["dictseqid_chr"] == DBNull.Value ?
                        0 : Convert.ToInt32(objRowArr[0]["dictseqid_chr"]);
                }
                objDt = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 取得字典是否已存在
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_strDictCode">字典编码</param>
        /// <param name="p_blnExist">是否存在</param>
        /// <returns>操作返回记录数</returns>
        [AutoComplete]
        public long m_lngDictCodeIsExist(IPrincipal p_objPrincipal, string p_strDictCode, out bool p_blnExist)
        {
            // False holds on every path except a successful query that finds a row, so a refused
            // call or a failed query also reads as not existing.
            p_blnExist = false;
            long lngRes = 0;

            // A null or empty code returns 0 before the privilege check, with p_blnExist still
            // false.
            if (string.IsNullOrEmpty( p_strDictCode))
                return lngRes;

            try
            {
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngDictCodeIsExist");
                if (lngRes <= 0)
                    return lngRes;

                // Any active row with this code counts, whatever its hjalriria.
                string strSQL = "select t.dictseqid_chr from t_cs_dict t where t.dictcode_vchr = ? and t.status_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strDictCode;
                DataTable objDt = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref objDt, objParams);

                objHRPServ = null;
                strSQL = null;
                objParams = null;

                if (lngRes <= 0 || objDt == null || objDt.Rows.Count <= 0)
                    return lngRes;

                // One matching row is enough to report true; how many rows match is not passed
                // back.
                p_blnExist = true;
                objDt = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据字典类别查询子节点
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_intDictKind">字典类别</param>
        /// <param name="p_dtbResult">返回结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDictSubNode(IPrincipal p_objPrincipal, int p_intDictKind, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            try
            {
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal,
                   "clsCommunityDictSVC", "m_lngGetDictSubNode");
                // Clearing the parameter only drops the local reference; the caller's principal is
                // unaffected.
                p_objPrincipal = null;
                if (lngRes <= 0) return lngRes;

                // This walk has nocycle and no hjalriria filter, and there is no guard on 0, so a
                // kind of 0 starts from every top-level entry and covers the whole active tree.
                // The order by re-sorts rows by parent id: for start kind 5 with child 7 and
                // grandchild 12, row 7 (kind 5) comes before row 12 (kind 7), and rows that share
                // a parent come in no fixed order.
                string strSQL =
                    @"select t.dictseqid_chr, t.dictname_vchr, t.dictkind_chr
  from t_cs_dict t
 where t.status_int = 1
connect by nocycle prior t.dictseqid_chr = t.dictkind_chr
 start with t.dictkind_chr = ?
 order by t.dictkind_chr asc";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_intDictKind;
                p_dtbResult = null;
                // The table is handed back as the query produced it, holding only the id, name and
                // kind columns, with no mapping to value objects.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objParams);
                objHRPServ = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                objLogText = null;
            }
            return lngRes;
        }


    }
}
