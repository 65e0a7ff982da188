/*
 * Resolves the community system's root module by a fixed name, builds role-filtered menu trees
 * from the module table, maintains form metadata and form control rows, and queries
 * infectious-disease reports over a date range. Each menu method first calls m_lngGetRootMoudleID,
 * then runs a hierarchical query keyed by employee ID and root ID, then passes the rows to a
 * recursive builder that links nodes through parentid_chr. Every database call creates its own
 * clsHRPTableService and binds values to positional ? placeholders. Exceptions are logged through
 * clsLogText and a long status is returned. The class declares no fields, so calls share no state
 * beyond the database.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject.SystemModule;

namespace jalmeDor.CommunitySystem_MainServer
{
    /// <summary>
    /// ObjectPooling lets COM+ reuse instances between callers, and Transaction Required runs each
    /// call inside a COM+ transaction. The [AutoComplete] methods vote to commit when they return
    /// normally and to abort when an exception escapes. Because these methods catch exceptions
    /// inside, a caught failure does not by itself produce an abort vote from the method.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsCommunitySystem_MainServ : clsMiddleTierBase
    {

        /// <summary>
        /// 说明:取Root的ModuleID
        /// 入参:
        ///		IPrincipal 当前登录用户的Principal
        /// 出参:
        ///      (1)string				Root的ModuleID
        /// 返回:
        ///      (1)long				表示返回的函数值，如果为－1表示平台级函数执行出现异常。
        /// </summary>
        [AutoComplete]
        public long m_lngGetRootMoudleID(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strRootID)
        {
            // The out ID starts empty. An exception, or a result without exactly one row,
            // therefore hands callers an empty string, which the menu methods treat as failure.
            p_strRootID = string.Empty;
            long lngRes = -1;
            try
            {
                string strSql = string.Empty;
                // Both branches select the lowest moduleid_chr among modules whose name matches
                // the parameter. One wraps an ordered subquery and keeps its first row by rownum;
                // the other uses TOP 1 over the same ordering. The selector is read from
                // clsHRPTableService, not from this call's arguments.
                if (clsHRPTableService.bytDatabase_Selector == 2)
                {
                    strSql = @"select moduleid_chr
  from (select t.moduleid_chr
          from t_sys_module t
         where t.name_vchr = ?
         order by t.moduleid_chr)
 where rownum = 1";
                }
                else
                {
                    strSql = @"select top 1 t.moduleid_chr
  from t_sys_module t
 where t.name_vchr = ?
 order by t.moduleid_chr";
                }
                DataTable dtResult = null;
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One positional parameter is created for the single placeholder, and its value is
                // a fixed literal rather than an argument, so the root is chosen by module name
                // alone.
                objService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = "社区管理系统";
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                // Both query forms return at most one row, so in practice an empty table, meaning
                // no module of that name, is what leaves the ID empty.
                if (dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_strRootID = dtResult.Rows[0][0].ToString();
                }
                // The service status is returned unchanged. A successful query that found nothing
                // still returns that status with an empty ID, so callers must check the ID rather
                // than the return value.
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:取Navigation的菜单。
        /// 入参:
        ///      (1)IPrincipal p_objPrincipal
        ///			当前登录用户的Principal
        /// 出参:
        ///      (1)clsEmrModuleNode_VO
        ///			菜单的树形结构
        /// 返回:
        ///      (1)long	
        ///			表示返回的函数值，如果为－1表示平台级函数执行出现异常。
        /// </summary>
        [AutoComplete]
        public long m_lngGetNavigationOutLookBarMoudleNodes(System.Security.Principal.IPrincipal p_objPrincipal, string p_strLoginID, out jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objModuleNode)
        {
            // The out node starts null and is replaced only when the query returns rows. Callers
            // therefore get null when there are no permitted modules, when the query fails and
            // when an exception occurs.
            p_objModuleNode = null;
            // The status starts at 0, so an exception thrown before the menu query finishes is
            // logged and 0 is returned, not -1.
            long lngRes = 0;
            string strRootId = string.Empty;
            try
            {
                // The returned status is not kept. Success is decided only by whether a root ID
                // came back, and an empty ID returns -1 before any menu query runs.
                m_lngGetRootMoudleID(p_objPrincipal, out strRootId);
                if (string.IsNullOrEmpty(strRootId))
                {
                    return -1;
                }
                // Each module is joined to the role-module map and kept when it is mapped to any
                // role of the employee; distinct removes the repeats when several roles grant the
                // same module. The (+) marks an outer join to the image table, so modules without
                // an image row still appear with a null imageindex_int. start with/connect by
                // walks down from the root's direct children through parentid_chr links.
                string strSQL = @"select distinct t.moduleid_chr,
       t.name_vchr,
       t.dllname_vchr,
       t.classname_vchr,
       t.oprname_vchr,
       t.oprtype_int,
       t.isshowshortcut_int,
       t.isframe_int,
       t.ordernum_int,
       t.parentid_chr,
       t.isvisual_int,
       t.isdynamic,
       t.desc_vchr,
       b.imageindex_int
  from t_sys_module t, t_cs_communityformimage b, t_sys_rolemodulemap c
 where t.moduleid_chr = c.moduleid_chr
   and t.moduleid_chr = b.moduleid_chr(+)
   and c.roleid_chr in
       (select roleid_chr from t_sys_emprolemap where empid_chr = ? )
 start with t.parentid_chr = ?
connect by prior t.moduleid_chr = t.parentid_chr";
                DataTable dtResult = null;
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                // Two parameters, in placeholder order: the employee ID for the role subquery,
                // then the root ID for start with.
                objService.CreateDatabaseParameter(2, ref objParmArr);
                objParmArr[0].Value = p_strLoginID;
                objParmArr[1].Value = strRootId;

                dtResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref dtResult, objParmArr);
                // The tree is built only when the service reports a positive status and at least
                // one row came back. Otherwise the status is returned and the out node stays null.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // The returned node is a container: its m_ObjCurrentModuleNode is null and the
                    // modules hang below it in m_ArlChilds. The recursive builder fills them,
                    // starting from the root ID.
                    p_objModuleNode = new jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO();
                    p_objModuleNode.m_ObjCurrentModuleNode = null;
                    m_mthSetNavigationModuleNodes(dtResult, strRootId, ref p_objModuleNode);
                }
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:将DataTable内容设置到树形菜单中去
        /// 入参:
        ///		DataTable p_dtResult	：待设置的数据
        ///		string p_strParentID	：顶层的父ID
        ///		ref clsEmrModuleNode_VO p_objValue	：输出的菜单树形结构
        /// 出参:
        ///
        /// </summary>
        [AutoComplete]
        private void m_mthSetNavigationModuleNodes(DataTable p_dtResult, string p_strParentID, ref jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objValue)
        {
            // Picks the rows whose parentid_chr equals the given ID, sorted by ORDERNUM_INT, so
            // siblings keep their configured order. Example: rows A (parent R, order 2), B (parent
            // R, order 1) and C (parent B). A call with R takes B, then A; B's own call adds C
            // under B, giving R -> [B -> [C], A]. An ID with no matching rows ends the recursion.
            DataRow[] rows = p_dtResult.Select("parentid_chr='" + p_strParentID + "'", "ORDERNUM_INT");
            if (rows.Length > 0)
            {
                DataRow row = null;
                for (int i = 0; i < rows.Length; i++)
                {
                    row = rows[i];
                    jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO objModuleNode = new jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO();
                    objModuleNode.m_ObjCurrentModuleNode = new jalmeDor.CommunitySystemVO.clsEmrModule_VO();
                    // Each row becomes one module node. ToString on a null column gives an empty
                    // string, so missing values become "" rather than failing.
                    objModuleNode.m_ObjCurrentModuleNode.m_StrModuleId = row["MODULEID_CHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrModuleName = row["NAME_VCHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrDescription = row["NAME_VCHR"].ToString();
                    // Display type, power code and status are fixed at "1" for every node, not
                    // read from the row.
                    objModuleNode.m_ObjCurrentModuleNode.m_StrDisplayType = "1";
                    objModuleNode.m_ObjCurrentModuleNode.m_StrImageindex = row["imageindex_int"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrParentId = row["parentid_chr"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrPowerCode = "1";
                    // The form ID is taken from classname_vchr. Its emptiness decides below
                    // whether the node gets form information, so a module with a null or empty
                    // class name gets none.
                    objModuleNode.m_ObjCurrentModuleNode.m_StrFormId = row["CLASSNAME_VCHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrTstatus = "1";
                    objModuleNode.m_ObjCurrentModuleNode.m_StrIndex = row["ORDERNUM_INT"].ToString();
                    if (!string.IsNullOrEmpty(objModuleNode.m_ObjCurrentModuleNode.m_StrFormId))
                    {
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo = new jalmeDor.CommunitySystemVO.clsEmrFormInfo_VO();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrDLLName = row["DLLNAME_VCHR"].ToString();
                        // Every node's form info names the same fixed form class and namespace.
                        // The module-specific class and method names go into m_StrOpraClassName
                        // and m_StrOpraMethodName instead.
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormClassName = "frmCommunitySystem_Main";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormDesc = row["NAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormId = string.Empty;
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormnameSpace = "com.obsania.jalmeDor.CommunitySystem";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrIsSubForm = "0";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrModuleName = row["NAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrOpraClassName = row["CLASSNAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrOpraMethodName = row["OPRNAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrSignFlag = "0";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrUsageFlag = "0";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_IntIsDeactive = 0;
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_IntFormState = 0;
                    }
                    // The child's subtree is filled by recursion before the child is added to its
                    // parent, so each node is complete when attached. The walk is depth-first over
                    // the same table.
                    m_mthSetNavigationModuleNodes(p_dtResult, objModuleNode.m_ObjCurrentModuleNode.m_StrModuleId, ref objModuleNode);
                    p_objValue.m_ArlChilds.Add(objModuleNode);
                }
            }
        }

        /// <summary>
        /// 说明:取树形菜单。
        /// 入参:
        ///		IPrincipal p_objPrincipal	：当前用户身份
        ///		string p_strLoginID	：当前登录的用户id
        /// 出参:
        ///		clsEmrModuleNode_VO p_objModuleNode	：菜单树
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutLookBarMoudleNodes(System.Security.Principal.IPrincipal p_objPrincipal, string p_strLoginID, out clsEmrModuleNode_VO p_objModuleNode)
        {
            p_objModuleNode = null;
            long lngRes = 0;
            string strRootId = string.Empty;
            try
            {
                m_lngGetRootMoudleID(p_objPrincipal, out strRootId);
                if (string.IsNullOrEmpty(strRootId))
                {
                    return -1;
                }
                // Unlike the navigation query, the role filter and image join run inside the
                // inline view tt, and the hierarchy is walked over that filtered set with module
                // '1003432' removed. Because connect by only follows rows present in tt, the
                // descendants of the excluded module are not reached either.
                string strSQL = @"select 
                 moduleid_chr,
       name_vchr,
       dllname_vchr,
       classname_vchr,
       oprname_vchr,
       oprtype_int,
       isshowshortcut_int,
       isframe_int,
       ordernum_int,
       parentid_chr,
       isvisual_int,
       isdynamic,
       desc_vchr,
       imageindex_int         
       from (select distinct t.moduleid_chr,
       t.name_vchr,
       t.dllname_vchr,
       t.classname_vchr,
       t.oprname_vchr,
       t.oprtype_int,
       t.isshowshortcut_int,
       t.isframe_int,
       t.ordernum_int,
       t.parentid_chr,
       t.isvisual_int,
       t.isdynamic,
       t.desc_vchr,
       b.imageindex_int
  from t_sys_module t, t_cs_communityformimage b, t_sys_rolemodulemap c
 where t.moduleid_chr = c.moduleid_chr
    and t.moduleid_chr <> '1003432'
   and t.moduleid_chr = b.moduleid_chr(+)
   and c.roleid_chr in
       (select roleid_chr from t_sys_emprolemap where empid_chr = ?)
      ) tt
start with tt.parentid_chr = ?
connect by prior tt.moduleid_chr = tt.parentid_chr";
                DataTable dtResult = null;
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(2, ref objParmArr);
                objParmArr[0].Value = p_strLoginID;
                objParmArr[1].Value = strRootId;

                dtResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref dtResult, objParmArr);
                // As in the navigation method, the builder runs only for a positive status with
                // rows; here it fills the SystemModule value-object types.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objModuleNode = new clsEmrModuleNode_VO();
                    p_objModuleNode.m_ObjCurrentModuleNode = null;
                    m_mthSetModuleNodes(dtResult, strRootId, ref p_objModuleNode);
                }
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        //根据医院ID
        [AutoComplete]
        public long m_lngGetOutLookBarMoudleNodes_H(System.Security.Principal.IPrincipal p_objPrincipal, string p_strLoginID,
            out clsEmrModuleNode_VO p_objModuleNode, string p_strHjalririaId)
        {
            p_objModuleNode = null;
            long lngRes = 0;
            string strRootId = string.Empty;
            try
            {
                m_lngGetRootMoudleID(p_objPrincipal, out strRootId);
                if (string.IsNullOrEmpty(strRootId))
                {
                    return -1;
                }
                // Adds a hjalririaid_chr equality filter inside tt, so only modules carrying the
                // given ID are walked. A parent without that ID cuts off its whole subtree, even
                // when its children carry it, because connect by needs the parent row in tt.
                string strSQL = @"select 
                 moduleid_chr,
       name_vchr,
       dllname_vchr,
       classname_vchr,
       oprname_vchr,
       oprtype_int,
       isshowshortcut_int,
       isframe_int,
       ordernum_int,
       parentid_chr,
       isvisual_int,
       isdynamic,
       desc_vchr,
       imageindex_int         
       from (select distinct t.moduleid_chr,
       t.name_vchr,
       t.dllname_vchr,
       t.classname_vchr,
       t.oprname_vchr,
       t.oprtype_int,
       t.isshowshortcut_int,
       t.isframe_int,
       t.ordernum_int,
       t.parentid_chr,
       t.isvisual_int,
       t.isdynamic,
       t.desc_vchr,
       b.imageindex_int
  from t_sys_module t, t_cs_communityformimage b, t_sys_rolemodulemap c
 where t.moduleid_chr = c.moduleid_chr
    and t.hjalririaid_chr = ?
    and t.moduleid_chr <> '1003432'
   and t.moduleid_chr = b.moduleid_chr(+)
   and c.roleid_chr in
       (select roleid_chr from t_sys_emprolemap where empid_chr = ?)
      ) tt
start with tt.parentid_chr = ?
connect by prior tt.moduleid_chr = tt.parentid_chr";
                DataTable dtResult = null;
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                // Placeholders are positional, so the parameters must follow their order in the
                // SQL: hjalriria, employee, root ID.
                objService.CreateDatabaseParameter(3, ref objParmArr);
                objParmArr[0].Value = p_strHjalririaId;
                objParmArr[1].Value = p_strLoginID;
                objParmArr[2].Value = strRootId;

                dtResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref dtResult, objParmArr);
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objModuleNode = new clsEmrModuleNode_VO();
                    p_objModuleNode.m_ObjCurrentModuleNode = null;
                    m_mthSetModuleNodes(dtResult, strRootId, ref p_objModuleNode);
                }
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// This builder is private and is reached from m_lngGetOutLookBarMoudleNodes,
        /// m_lngGetOutLookBarMoudleNodes_H and its own recursion. It keeps the same sibling
        /// ordering and null-to-empty behavior as the navigation builder.
        /// </summary>
        [AutoComplete]
        private void m_mthSetModuleNodes(DataTable p_dtResult, string p_strParentID, ref clsEmrModuleNode_VO p_objValue)
        {
            // Same tree building as m_mthSetNavigationModuleNodes, but it fills the value-object
            // types from jalmeDor.Base.ValueObject.SystemModule instead of the CommunitySystemVO
            // ones.
            DataRow[] rows = p_dtResult.Select("parentid_chr='" + p_strParentID + "'", "ORDERNUM_INT");
            if (rows.Length > 0)
            {
                DataRow row = null;
                for (int i = 0; i < rows.Length; i++)
                {
                    row = rows[i];
                    clsEmrModuleNode_VO objModuleNode = new clsEmrModuleNode_VO();
                    objModuleNode.m_ObjCurrentModuleNode = new clsEmrModule_VO();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrModuleId = row["MODULEID_CHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrModuleName = row["NAME_VCHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrDescription = row["NAME_VCHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrDisplayType = "1";
                    objModuleNode.m_ObjCurrentModuleNode.m_StrImageindex = row["imageindex_int"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrParentId = row["parentid_chr"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrPowerCode = "1";
                    objModuleNode.m_ObjCurrentModuleNode.m_StrFormId = row["CLASSNAME_VCHR"].ToString();
                    objModuleNode.m_ObjCurrentModuleNode.m_StrTstatus = "1";
                    objModuleNode.m_ObjCurrentModuleNode.m_StrIndex = row["ORDERNUM_INT"].ToString();
                    if (!string.IsNullOrEmpty(objModuleNode.m_ObjCurrentModuleNode.m_StrFormId))
                    {
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo = new clsEmrFormInfo_VO();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrDLLName = row["DLLNAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormClassName = "frmCommunitySystem_Main";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormDesc = row["NAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormId = string.Empty;
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormnameSpace = "com.obsania.jalmeDor.CommunitySystem";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrIsSubForm = "0";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrModuleName = row["NAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrOpraClassName = row["CLASSNAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrOpraMethodName = row["OPRNAME_VCHR"].ToString();
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrSignFlag = "0";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrUsageFlag = "0";
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_IntIsDeactive = 0;
                        objModuleNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_IntFormState = 0;
                    }
                    m_mthSetModuleNodes(p_dtResult, objModuleNode.m_ObjCurrentModuleNode.m_StrModuleId, ref objModuleNode);
                    p_objValue.m_ArlChilds.Add(objModuleNode);
                }
            }
        }

        /// <summary>
        /// 说明:读取form元数据。
        /// 入参:
        /// 出参:
        ///		DataTable p_dtResult	：form元数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetFormInfo(out DataTable p_dtResult)
        {
            // Starts as an empty table, so the out value is not null if the query throws before
            // filling it.
            p_dtResult = new DataTable();
            long lngRes = -1;
            try
            {
                // Only rows with status_int = 1 are read. m_lngDelFormInfo sets status_int to 0,
                // so deleted forms drop out here while their rows stay in t_cs_form.
                string strSQL = @"select seqid_int,formname_vchr,namespace_vchr,classname_vchr,dllname_vchr from t_cs_form
                    where status_int = 1";
                clsHRPTableService objService = new clsHRPTableService();
                lngRes = objService.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);
                objService.Dispose();
                objService = null;
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:保存form元数据。
        /// 入参:
        /// 出参:
        /// </summary>
        [AutoComplete]
        public long m_lngAddFormInfo(jalmeDor.CommunitySystemVO.clsTemplateRelation_VO p_objVO, out long p_lngSeqID)
        {
            // The out sequence ID is -1 for null input. m_lngGetSequences assigns it before the
            // insert runs, so it can hold a sequence value even when the insert then fails.
            p_lngSeqID = -1;
            if (p_objVO == null)
            {
                return -1;
            }
            long lngRes = -1;
            try
            {
                // status_int is written as 1 and operatetime_dat as the database's sysdate. Only
                // the six ? values come from the caller, and they are bound in column order.
                string strSQL = @"insert into t_cs_form(seqid_int,formname_vchr,namespace_vchr,classname_vchr,dllname_vchr,status_int,operatorid_chr,operatetime_dat) 
                                                values (?,?,?,?,?,1,?,sysdate)";
                clsHRPTableService objService = new clsHRPTableService();
                // The next value of seq_cs_form becomes the new row's seqid_int. A non-positive
                // status from the sequence call returns -1 and nothing is inserted.
                long lngSeqID = objService.m_lngGetSequences("seq_cs_form", ref p_lngSeqID);
                if (lngSeqID <= 0)
                {
                    return -1;
                }
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(6, ref objParmArr);
                objParmArr[0].Value = p_lngSeqID;
                objParmArr[1].Value = p_objVO.m_strFormName;
                objParmArr[2].Value = p_objVO.m_strNameSpace;
                objParmArr[3].Value = p_objVO.m_strClassName;
                objParmArr[4].Value = p_objVO.m_strDLLName;
                objParmArr[5].Value = p_objVO.m_strOperatorID;
                long lngAffectRows = -1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objParmArr);
                objService.Dispose();
                objService = null;
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:修改form元数据。
        /// 入参:
        /// 出参:
        /// </summary>
        [AutoComplete]
        public long m_lngModifyFormInfo(jalmeDor.CommunitySystemVO.clsTemplateRelation_VO p_objVO)
        {
            // Null input and non-positive sequence IDs are rejected before any SQL runs, since the
            // update is keyed by seqid_int.
            if (p_objVO == null || p_objVO.m_lngSeqID <= 0)
            {
                return -1;
            }
            long lngRes = -1;
            try
            {
                // Parameters follow placeholder order: the four form fields and the operator in
                // SET order, then seqid_int last for WHERE. status_int is not touched, so
                // modifying a soft-deleted form keeps it hidden from m_lngGetFormInfo.
                string strSQL = @"update t_cs_form set formname_vchr = ?,namespace_vchr = ?,classname_vchr = ?,dllname_vchr = ?,operatorid_chr = ?,operatetime_dat = sysdate
                    where seqid_int = ?";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(6, ref objParmArr);
                objParmArr[0].Value = p_objVO.m_strFormName;
                objParmArr[1].Value = p_objVO.m_strNameSpace;
                objParmArr[2].Value = p_objVO.m_strClassName;
                objParmArr[3].Value = p_objVO.m_strDLLName;
                objParmArr[4].Value = p_objVO.m_strOperatorID;
                objParmArr[5].Value = p_objVO.m_lngSeqID;
                long lngAffectRows = -1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objParmArr);
                objService.Dispose();
                objService = null;
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:删除form元数据。
        /// 入参:
        /// 出参:
        /// </summary>
        [AutoComplete]
        public long m_lngDelFormInfo(long p_lngSeqID,string p_strOperatorID)
        {
            if (p_lngSeqID <= 0)
            {
                return -1;
            }
            long lngRes = -1;
            try
            {
                // Soft delete: the row is kept and status_int is set to 0, with the operator and
                // time recorded. m_lngGetFormInfo then no longer returns it. Repeating the call on
                // the same ID only rewrites the operator and time.
                string strSQL = @"update t_cs_form set status_int = 0,operatorid_chr = ?,operatetime_dat = sysdate
                    where seqid_int = ?";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(2, ref objParmArr);
                objParmArr[0].Value = p_strOperatorID;
                objParmArr[1].Value = p_lngSeqID;
                long lngAffectRows = -1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objParmArr);
                objService.Dispose();
                objService = null;
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:保存form元素。
        /// 入参:
        /// 出参:
        /// </summary>
        [AutoComplete]
        public long m_lngSaveFormElement(jalmeDor.CommunitySystemVO.clsTemplateControlInfo_VO[] p_objItems)
        {
            // A null or empty array returns -1 before the delete runs, so an empty save leaves
            // existing control rows in place.
            if (p_objItems == null || p_objItems.Length <= 0)
            {
                return -1;
            }
            long lngRes = 0;
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                // Replaces the form's controls. All gui_control rows whose form_id equals the
                // first item's form name are deleted first, and inserts run only if that delete
                // reports a positive status. The delete uses only the first item's form name,
                // while each insert takes the form name from its own item.
                lngRes = m_lngDeleteFormElement(p_objItems[0].m_strFormName);
                if (lngRes > 0)
                {
                    string strSQL = @"insert into gui_control (control_id,form_id,control_desc,order_no) values (?,?,?,?)";
                    DbType[] objDbTypes = new DbType[4]{DbType.String,DbType.String,DbType.String,DbType.Int32};
                    // Values are held column-major: objValues[c][r] is column c of row r, matching
                    // objDbTypes and the four placeholders. Example: five items of which three are
                    // templatable give four arrays of length three.
                    object[][] objValues = new object[4][];
                    System.Collections.ArrayList arlItems = new System.Collections.ArrayList();
                    for (int i = 0; i < p_objItems.Length; i++)
                    {
                        // Only items with m_blnCanTemplate set are saved. If none are, nothing is
                        // inserted and the delete's status is returned, leaving the form with no
                        // control rows.
                        if (p_objItems[i].m_blnCanTemplate)
                        {
                            arlItems.Add(p_objItems[i]);
                        }
                    }
                    if (arlItems.Count > 0)
                    {
                        for (int i = 0; i < objValues.Length; i++)
                        {
                            objValues[i] = new object[arlItems.Count];
                        }
                        for (int i = 0; i < arlItems.Count; i++)
                        {
                            objValues[0][i] = ((jalmeDor.CommunitySystemVO.clsTemplateControlInfo_VO)arlItems[i]).m_strControlName;
                        }
                        for (int i = 0; i < arlItems.Count; i++)
                        {
                            objValues[1][i] = ((jalmeDor.CommunitySystemVO.clsTemplateControlInfo_VO)arlItems[i]).m_strFormName;
                        }
                        for (int i = 0; i < arlItems.Count; i++)
                        {
                            objValues[2][i] = ((jalmeDor.CommunitySystemVO.clsTemplateControlInfo_VO)arlItems[i]).m_strControlDesc;
                        }
                        for (int i = 0; i < arlItems.Count; i++)
                        {
                            objValues[3][i] = ((jalmeDor.CommunitySystemVO.clsTemplateControlInfo_VO)arlItems[i]).m_intOrderNO;
                        }
                        // All collected rows go to m_lngSaveArrayWithParameters in one call with
                        // the declared DbTypes; order_no is bound as Int32, the other three
                        // columns as strings.
                        lngRes = objService.m_lngSaveArrayWithParameters(strSQL, objValues, objDbTypes);
                        objService.Dispose();
                        objService = null;
                        
                    }
                }
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
                lngRes = -1;
                // The exception is caught, so [AutoComplete] alone would vote to commit. SetAbort
                // makes the COM+ transaction roll back, including the delete that
                // m_lngDeleteFormElement ran in this same call, and -1 is returned.
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// 说明:删除form元素。
        /// 入参:p_strFormID 表单ID
        /// 出参:
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteFormElement(string p_strFormID)
        {
            // An empty or null form ID returns -1 without touching gui_control.
            if (string.IsNullOrEmpty(p_strFormID))
            {
                return -1;
            }
            long lngRes = 0;
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                long lngAffectedRows = 0;
                string strSQL = @"delete from gui_control where form_id = ?";
                IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strFormID;
                // The affected-row count goes into lngAffectedRows, but only the service status is
                // returned, so callers cannot tell how many rows were removed.
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngAffectedRows, objParams);
                objService.Dispose();
                objService = null;
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得传染病列表
        /// </summary>
        [AutoComplete]
        public long m_lngGetGetInfectious(DateTime BeginDate, DateTime EndDate, bool MonitorFlag, string p_strBZ, out DataTable p_dtResult)
        {
            // Starts as an empty table, so callers receive a non-null table if the query throws
            // before filling it.
            p_dtResult = new DataTable();
            long lngRes = -1;
            string Patientsource = "";
            // MonitorFlag picks the inoutpatient code: true filters on '1' and false on '2'. No
            // value of the flag selects both.
            if (MonitorFlag)
            {
                Patientsource = " and t.inoutpatient= '1' ";
            }
            else
            {
                Patientsource = " and t.inoutpatient= '2' ";
            }

            // A non-empty p_strBZ adds a filter on the infection-content dictionary name (alias d)
            // and one more positional parameter. A null or empty value leaves that filter out.
            if (!string.IsNullOrEmpty(p_strBZ))
            {
                Patientsource += " and d.dictname_vchr = ? ";
            }
            try
            {
                // Inner joins to t_cs_infectioncon and t_bse_employee drop reports that lack a
                // matching condition row or reporting doctor. The left joins keep reports whose
                // patient, card or dictionary rows are missing, with nulls in those columns. A
                // report with several t_cs_infectioncon rows appears once per row. birthdate_dat
                // is returned under the alias patientage, so callers get a date, not an age.
                string strSQL = @"select t.seqid_int,
       t.reportcode_chr,
       t.reporttype_int,
       t.patientname_vchr,
       t.patientparentname_vchr,
       t.idcard_vchr,
       t.birthdate_dat patientage,
       t.workplace_vchr,
       t.patientlinkphone_vchr,
       t.patientbeyond_int,
       t.illtype1_int,
       t.illtype2_int,
       t.illdate_dat,
       t.examinedate_dat,
       t.diedate_dat,
       t.illname_vchr,
       t.backcard_vchr,
       t.repordorganize_vchr,
       t.hosptiallinkphone_vchar,
       t.reportdate_dat,
       t.remark_vchr,
       t.status_int,
       t.patientid_chr,
       t.reporthaschecked_int,
       t.recorddate_dat,
       t.deseaseicd_vchr,
       t.patientaddressprovice_vchr,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.patientaddressroad_vchr,
       t.correctreportid_int,
       t.correctdate_dat,
       t.deptid,
       t.deptname,
       t2.inpatientid_chr,
       t3.patientcardid_chr,
       a.dictseqid_chr patientsexid,
       a.dictname_vchr patientsexname,
       b.dictseqid_chr patientcareerid,
       b.dictname_vchr patientcareername,
       c.dictseqid_chr infectiontypeid,
       c.dictname_vchr infectiontypename,
       d.dictseqid_chr infectioncontentid,
       d.dictname_vchr infectioncontentname,
       e.dictseqid_chr infectionnodeid,
       e.dictname_vchr infectionnodename,
       f.empid_chr reportdoctorid,
       f.lastname_vchr reportdoctorname
  from t_cs_infectionreport t
 inner join t_cs_infectioncon t1 on t.seqid_int = t1.bacseqid_int
  left outer join t_bse_patient t2 on t.patientid_chr = t2.patientid_chr
                                  and (t2.status_int = 1 or t2.status_int = -1)
  left outer join t_bse_patientcard t3 on t.patientid_chr =
                                          t3.patientid_chr
                                      and t3.status_int = 1
  left outer join t_cs_dict a on t.patientsex_int = a.dictseqid_chr
  left outer join t_cs_dict b on t.patientcareer_int = b.dictseqid_chr
  left outer join t_cs_dict c on t.infectiontype_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.infectioncontent_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.infectionnode_int = e.dictseqid_chr
 inner join t_bse_employee f on t.reportdoctor_chr = f.empid_chr

 where t.status_int != 0
   and t.reportdate_dat between ? and ? [conditions]
 order by t.seqid_int desc";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                int paramCount = 0;
                if (!string.IsNullOrEmpty(p_strBZ))
                {
                    paramCount = 1;
                }
                // Placeholder order is begin date, end date, then the optional name. This matches
                // the SQL because [conditions] sits after the between clause. Example: MonitorFlag
                // false with p_strBZ set yields " and t.inoutpatient= '2'  and d.dictname_vchr = ?
                // " and three parameters.
                objService.CreateDatabaseParameter(2 + paramCount, ref objParmArr);
                // The dates are typed DateTime explicitly. between includes both ends, so a report
                // dated exactly EndDate is returned, but an EndDate at midnight excludes later
                // times that day.
                objParmArr[0].DbType = DbType.DateTime;
                objParmArr[0].Value = BeginDate;
                objParmArr[1].DbType = DbType.DateTime;
                objParmArr[1].Value = EndDate;
                if (paramCount > 0)
                {
                    objParmArr[2].Value = p_strBZ;
                }
                if (Patientsource.Trim() == "")
                    return 1;

                // The text that replaces [conditions] is built only from fixed fragments; the
                // caller's name value stays a bound parameter.
                strSQL = strSQL.Replace("[conditions]", Patientsource);

                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref p_dtResult, objParmArr);
                objService.Dispose();
                objService = null;
                return lngRes;
            }
            catch (Exception objErr)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objErr);
            }
            return lngRes;
        }
    }
}
