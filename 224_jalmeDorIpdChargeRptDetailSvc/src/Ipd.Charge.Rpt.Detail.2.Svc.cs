/*
 * Maintains the department-group tables used by the charge reports, rebuilds three daily income
 * report tables from charge records, and serves a few lookups and updates for staff confirmations,
 * operator checkout and prepayments. Every public method follows the same path: check the caller's
 * privilege through the base class and return -1 on a negative result, run parameterized SQL
 * through a new clsHRPTableService, log any exception with clsLogText, and return the last status
 * held in lngRes. Every statement filters or stamps rows with p_strHjalririaID. The report
 * builders delete their date range first and insert recomputed rows only when that delete returns
 * a positive status.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using System.Security.Principal;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// Runs as a COM+ serviced component. Transaction(Required) runs each call in a COM+
    /// transaction, joining the caller's if there is one, and ObjectPooling lets COM+ reuse
    /// instances between calls. AutoComplete on each method commits when the method returns and
    /// aborts when an exception escapes it; the catch blocks below stop exceptions from escaping,
    /// so a logged failure still ends in a normal return. The class declares no fields, so a pooled
    /// instance carries no state from one call into the next.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsStatCollectRequiredSvc : clsMiddleTierBase
    {
        /// <summary>
        /// COM+ creates pooled instances through this public parameterless constructor; all setup
        /// is left to clsMiddleTierBase.
        /// </summary>
        public clsStatCollectRequiredSvc()
            : base()
        {
        }
        #region 1.修改

        /// <summary>
        /// Deletes one department group of the hjalriria. Only t_aid_deptgroup is touched, and
        /// t_aid_deptmapping is not changed here.
        /// </summary>
        [AutoComplete]
        public long m_lngDelDeptGroupRecord(IPrincipal p_objPrincipal, string p_strGroupID, string p_strHjalririaID)
        {

            long lngRes = 0;

            // The check is keyed by the full class name and this method's name. Any negative
            // result returns -1 before the database is touched; a non-negative result stays in
            // lngRes and is returned as-is when the group id is blank or the delete throws.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngDelDeptGroupRecord");
            if (lngRes < 0)
            {
                return -1;
            }
            // A group id that is empty or only whitespace skips the delete. The trimmed form is
            // used only for this test; the untrimmed id is what gets bound.
            if (p_strGroupID.Trim() != string.Empty)
            {
                // Both ids must match, so a group with the same id under another hjalriria is left
                // alone.
                string strSql = "delete from t_aid_deptgroup where groupid_chr = ? and hjalririaid_chr=? ";
                try
                {
                    clsHRPTableService objHRPSvc = new clsHRPTableService();

                    IDataParameter[] objvParam = null;
                    // Two positional parameters, bound in the order of the ? marks: group id
                    // first, then the hjalriria id.
                    objHRPSvc.CreateDatabaseParameter(2, out objvParam);
                    objvParam[0].Value = p_strGroupID;
                    objvParam[1].Value = p_strHjalririaID;
                    long lngAffectedRow = -1;

                    // lngRes takes the status returned by the service, not the number of rows
                    // deleted, which is written to lngAffectedRow instead.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
                }

                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    // The error is logged and swallowed, so the caller only sees lngRes as it
                    // stood before the failing call.
                    objLogText.LogError(objEx);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts one department group of the hjalriria from the VO fields.
        /// </summary>
        [AutoComplete]
        public long m_lngAddDeptGroup(IPrincipal p_objPrincipal, clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID)
        {
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngAddDeptGroup");
            if (lngRes < 0)
            {
                return -1;
            }
            // The column order here fixes the parameter order below: code, name, page count, type,
            // then the hjalriria id.
            string strSql = @"insert into t_aid_deptgroup
  (groupid_chr, groupname_chr, pagecount_int, grouptype_int,hjalririaid_chr)
values
  (?, ?, ?, ?,?)";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objvParam = null;
                // Five parameters, one per ? in strSql, filled in column order from the VO.
                objHRPSvc.CreateDatabaseParameter(5, out objvParam);
                objvParam[0].Value = objDeptgroupVo.m_strDeptGroupCode;
                objvParam[1].Value = objDeptgroupVo.m_strDeptGroupName;
                objvParam[2].Value = objDeptgroupVo.m_strPageCount;
                objvParam[3].Value = objDeptgroupVo.m_intGroupType;
                objvParam[4].Value = p_strHjalririaID;
                long lngAffectedRow = -1;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
            }

            catch (Exception objEx)
            {
                // When the insert throws, lngRes was never reassigned and still holds the
                // privilege check's non-negative value.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Updates one department group, located by its current id p_strGroupID and the hjalriria,
        /// to the code, name, page count and type held in the VO. The VO code may differ from
        /// p_strGroupID, which changes the group's id; rows in t_aid_deptmapping that use the old
        /// id are not touched by this method.
        /// </summary>
        [AutoComplete]
        public long m_lngModifyDeptGroup(IPrincipal p_objPrincipal, string p_strGroupID, clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The first four ? marks take the new values and the last two locate the row, so the
            // old id binds at index 4 and the hjalriria id at index 5.
            string strSql = @"update t_aid_deptgroup
   set groupid_chr = ?, groupname_chr = ?, pagecount_int = ?, grouptype_int = ? 
 where groupid_chr = ? and hjalririaid_chr=?";
            // The SQL text is built before the check, but nothing runs until the check returns a
            // non-negative value.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngModifyDeptGroup");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objvParam = null;
                // Six parameters: four new column values, then the old group id and the hjalriria
                // id.
                objHRPSvc.CreateDatabaseParameter(6, out objvParam);
                objvParam[0].Value = objDeptgroupVo.m_strDeptGroupCode;
                objvParam[1].Value = objDeptgroupVo.m_strDeptGroupName;
                objvParam[2].Value = objDeptgroupVo.m_strPageCount;
                objvParam[3].Value = objDeptgroupVo.m_intGroupType;
                objvParam[4].Value = p_strGroupID;
                objvParam[5].Value = p_strHjalririaID;
                long lngAffectedRow = -1;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 2.录入新记录

        /// <summary>
        /// Replaces the mappings of every group named in p_lstDeptGroup. All mapping rows of each
        /// distinct group code are deleted for the hjalriria, then one row per list entry is
        /// inserted. Example: entries (G1,D1), (G1,D2), (G2,D3) run the delete once for G1 and once
        /// for G2, then insert three rows. Groups absent from the list keep their mappings. An
        /// empty list runs nothing and returns the privilege check's value.
        /// </summary>
        [AutoComplete]
        public long m_lngAddDeptEntry(IPrincipal p_objPrincipal, List<clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID)
        {
            long lngRes = 0;

            // Removes every department of a group, not only the ones being re-added, so a
            // department left out of the list for that group has no mapping afterwards.
            String strDelAreaSql = "delete from t_aid_deptmapping where groupid_chr = ? and hjalririaid_chr=?";

            string strSql = @"insert into t_aid_deptmapping (groupid_chr, deptid_chr,hjalririaid_chr) values (?, ?,?)";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngAddDeptEntry");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                // Batch calls take one DbType per ? mark and, in objSql, one array per ? mark
                // whose elements are the values for successive rows.
                DbType[] bytParameterType = null;

                object[][] objSql = null;
                // With an empty list neither statement is sent.
                if (p_lstDeptGroup.Count > 0)
                {
                    bytParameterType = new DbType[2] { DbType.String, DbType.String };
                    objSql = new object[2][];
                    // Collects distinct group codes in first-seen order under int keys, so the
                    // delete runs once per group however many entries share it. ContainsValue
                    // scans every stored value on each check.
                    Hashtable GroupIDTable = new Hashtable();

                    int intKey = 0;
                    for (int i = 0; i < p_lstDeptGroup.Count; i++)
                    {
                        if (!GroupIDTable.ContainsValue(p_lstDeptGroup[i].m_strDeptGroupCode))
                        {
                            // intKey only advances on Add, so the keys stay contiguous from 0 with
                            // no gaps; the read-back loop below depends on that.
                            GroupIDTable.Add(intKey++, p_lstDeptGroup[i].m_strDeptGroupCode);
                        }
                    }

                    // Both delete columns are sized to the number of distinct groups, not to the
                    // number of list entries.
                    objSql[0] = new object[GroupIDTable.Count];
                    objSql[1] = new object[GroupIDTable.Count];

                    // Looks codes up by the keys 0 to Count-1; the hjalriria id is repeated once
                    // for every group.
                    for (int i = 0; i < GroupIDTable.Count; i++)
                    {
                        objSql[0][i] = GroupIDTable[i].ToString();
                        objSql[1][i] = p_strHjalririaID;
                    }

                    // This status is overwritten by the insert below, and the insert runs whatever
                    // the delete returned.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strDelAreaSql, objSql, bytParameterType);

                    // Three string columns per row: group code, department id, hjalriria id,
                    // matching the ? order in strSql.
                    bytParameterType = new DbType[3] { DbType.String, DbType.String, DbType.String };
                    // Insert columns are sized to the whole list, one row per entry, repeated
                    // groups included.
                    objSql = new object[3][];
                    for (int i = 0; i < objSql.Length; i++)
                    {
                        objSql[i] = new object[p_lstDeptGroup.Count];
                    }

                    // Row i of every column array comes from list entry i; k walks the three
                    // columns and restarts at 0 for each row.
                    for (int i = 0; i < p_lstDeptGroup.Count; i++)
                    {
                        int k = 0;
                        objSql[k++][i] = p_lstDeptGroup[i].m_strDeptGroupCode;
                        objSql[k++][i] = p_lstDeptGroup[i].m_strDeptID;
                        objSql[k++][i] = p_strHjalririaID;
                    }

                    // The method's result is the insert batch's status.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, bytParameterType);
                }
            }
            catch (Exception objEx)
            {
                // A failure in either batch is logged here. If the insert throws after the delete
                // ran, lngRes holds the delete's status when the method returns.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            return lngRes;
        }
        #endregion

        #region 3.添加单条科室对用

        /// <summary>
        /// Inserts one group and department pair for the hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertSingelEntry(IPrincipal p_objPrincipal, clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Same statement as the batch insert in m_lngAddDeptEntry, but no existing mapping is
            // deleted first, so the group's other departments stay mapped.
            string strSql = @"insert into t_aid_deptmapping (groupid_chr, deptid_chr,hjalririaid_chr) values (?, ?,?)";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngInsertSingelEntry");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objvParam = null;
                // Three parameters in ? order: group code, department id, hjalriria id.
                objHRPSvc.CreateDatabaseParameter(3, out objvParam);
                objvParam[0].Value = objDeptgroupVo.m_strDeptGroupCode;
                objvParam[1].Value = objDeptgroupVo.m_strDeptID;
                objvParam[2].Value = p_strHjalririaID;
                long lngAffectedRow = -1;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 4.批量删除科室对应

        /// <summary>
        /// Deletes each exact group and department pair in the list for the hjalriria. An empty list
        /// does nothing and returns 0.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteEntryBatch(IPrincipal p_objPrincipal, List<clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Only rows matching all three values are removed; other departments of the same group
            // keep their mappings.
            string strSql = @"delete from t_aid_deptmapping
 where groupid_chr = ?
   and deptid_chr = ? and hjalririaid_chr=?";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngDeleteEntryBatch");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                DbType[] bytParameterType = null;

                object[][] objSql = null;
                // When the list is empty no batch is sent and lngRes keeps the value the privilege
                // check returned.
                if (p_lstDeptGroup.Count > 0)
                {
                    // Column-major layout as in m_lngAddDeptEntry: objSql[0] holds every group
                    // code, objSql[1] every department id and objSql[2] the hjalriria id repeated.
                    bytParameterType = new DbType[3] { DbType.String, DbType.String, DbType.String };
                    objSql = new object[3][];
                    for (int i = 0; i < objSql.Length; i++)
                    {
                        objSql[i] = new object[p_lstDeptGroup.Count];
                    }

                    for (int i = 0; i < p_lstDeptGroup.Count; i++)
                    {
                        int k = 0;
                        objSql[k++][i] = p_lstDeptGroup[i].m_strDeptGroupCode;
                        objSql[k++][i] = p_lstDeptGroup[i].m_strDeptID;
                        objSql[k++][i] = p_strHjalririaID;
                    }

                    // One batch call covers all pairs; its status is the method's result.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, bytParameterType);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 5.统计 >ECO收入报表<
        /// <summary>
        /// Rebuilds his_rpt_deptgroup for the hjalriria over the inclusive day range strBeginDate
        /// to strEndDate, both in yyyy-mm-dd form. Existing rows of the range are deleted, then
        /// fees of charges with status_int 1 are summed per day, per group of the charging doctor
        /// and per department group of type 0 and inserted. The insert runs only when the delete
        /// call returns a positive status; otherwise no rows are inserted and the delete's status
        /// is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveEcoIncomeReport(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngSaveEcoIncomeReport");
            if (lngRes < 0)
            {
                return -1;
            }
            // The range is compared at day precision. Rows inserted below store recdate_dat as a
            // date with no time part, so bounds that parse to midnight still take in the whole end
            // day.
            string strDelSql = @"delete from his_rpt_deptgroup a
 where a.recdate_dat between
       to_date(?, 'yyyy-mm-dd') and
       to_date(?, 'yyyy-mm-dd') and a.hjalririaid_chr=?";

            // The insert has no column list, so the eight selected columns must stay in the order
            // of his_rpt_deptgroup's columns. Block aa sums fees per doctor, day and department
            // group, a department reaching its group through t_aid_deptmapping; fees of unmapped
            // departments stay in with a null group and the fallback name. The doctor's group is
            // the first t_bse_groupemp row with no end_dat, else '0000'. The outer select adds
            // names and sort from t_bse_groupdesc and sums again, folding each group's doctors
            // together.
            string strSql = @"insert into his_rpt_deptgroup
  select tx.recdate_dat,
         sum(tx.tolfee_mny) as tolfee_mny,
         tx.diaggroupid_chr,
         tx.group_name as diaggroupname_vchr,
         tx.sort as sort_int,
         tx.groupid_chr,
         tx.execdeptgroup as execdeptgroup_vchr,
         tx. pagecount_int
    from (select to_date(aa.balance_dat, 'yyyy-mm-dd') as recdate_dat,
                 aa.tolfee_mny,
                 nvl(aa.groupid_vchr,'0000') diaggroupid_chr,
                 nvl(cc.groupname_vchr, '充公x') group_name,
                 nvl(cc.sort_int, 0) sort,
                 aa.groupid_chr,
                 nvl(aa.groupname_chr, '充公') execdeptgroup,
                 aa.pagecount_int
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         sum(b.tolfee_mny) as tolfee_mny,
                         (select f.groupid_chr
                            from t_bse_groupemp f
                           where a.doctorid_chr = f.empid_chr(+)
                             and f.end_dat is null
                             and rownum = 1 and f.hjalririaid_chr(+)=? ) as groupid_vchr,
                         dd.groupid_chr,
                         dd.groupname_chr,
                         dd.pagecount_int
                    from t_opr_charge                a,
                         t_opr_outpatientrecipesumde b,                        
                         (select k.groupid_chr, k.groupname_chr, k.pagecount_int,
                        k.grouptype_int, d.deptid_chr
                   from t_aid_deptgroup k, t_aid_deptmapping d
                  where k.groupid_chr = d.groupid_chr
                    and k.grouptype_int = 0 and k.hjalririaid_chr=? and d.hjalririaid_chr(+)=? ) dd                   
                   where a.chargeno_chr = b.chargeno_chr
                     and a.status_int = 1 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                     and b.deptid_chr = dd.deptid_chr(+)
                   group by a.doctorid_chr,                            
                            to_char(a.recdate_dat, 'yyyy-mm-dd'),
                            dd.groupid_chr,
                            dd.groupname_chr,
                            dd.pagecount_int) aa,
                 t_bse_groupdesc cc
           where aa.groupid_vchr = cc.groupid_chr(+)) tx
   group by tx.recdate_dat,
            tx.diaggroupid_chr,
            tx.group_name,
            tx.sort,
            tx.groupid_chr,
            tx.execdeptgroup,
            tx. pagecount_int";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objvParam = null;
                // Three parameters for the delete: begin day, end day, hjalriria id.
                objHRPSvc.CreateDatabaseParameter(3, out objvParam);
                objvParam[0].Value = strBeginDate;
                objvParam[1].Value = strEndDate;
                objvParam[2].Value = p_strHjalririaID;

                long lngAffectedRow = -1;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strDelSql, out lngAffectedRow, objvParam);
                // The insert is gated on the delete's status, not on how many rows it removed.
                if (lngRes > 0)
                {
                    // The delete's parameter array is dropped and a fresh one of the insert's size
                    // is created.
                    objvParam = null;
                    // Seven bind values in the order of the ? marks: the hjalriria id five times,
                    // then the two time bounds.
                    objHRPSvc.CreateDatabaseParameter(7, out objvParam);
                    objvParam[0].Value = p_strHjalririaID;
                    objvParam[1].Value = p_strHjalririaID;
                    objvParam[2].Value = p_strHjalririaID;
                    objvParam[3].Value = p_strHjalririaID;
                    objvParam[4].Value = p_strHjalririaID;
                    // The time bounds widen the day strings to whole days, inclusive. For begin
                    // day B and end day E, charges from B 00:00:00 through E 23:59:59 are read.
                    objvParam[5].Value = strBeginDate + " 00:00:00";
                    objvParam[6].Value = strEndDate + " 23:59:59";
                    lngAffectedRow = -1;

                    // The method returns the insert's status when it runs, otherwise the delete's.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
                }
            }
            catch (Exception objEx)
            {
                // If the insert throws after the delete ran, lngRes still holds the delete's
                // positive status when the method returns.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 6.统计 >分组收入报表<
        /// <summary>
        /// Rebuilds his_rpt_groupincome for the hjalriria over the day range and report
        /// strReportID. Each row is one day, one doctor group and one report group, and carries the
        /// group's visit count, its total charges, its fees in the report groups listed in
        /// strSumGroupID, and its fees in that report group. As in the other report builders, rows
        /// of the range are deleted first and the insert runs only on a positive delete status.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveGroupIncomeReport(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string strReportID, string strSumGroupID, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngSaveGroupIncomeReport");
            if (lngRes < 0)
            {
                return -1;
            }
            // Day-precision delete of the range for the hjalriria, as in m_lngSaveEcoIncomeReport.
            string strDelSql = @"delete from his_rpt_groupincome a
 where a.recdate_dat between
       to_date(?, 'yyyy-mm-dd') and
       to_date(?, 'yyyy-mm-dd') and a.hjalririaid_chr=?";

            // strSumGroupID is a comma list whose items may be quoted; spaces and single quotes
            // are trimmed off each item. Example: "'01', '02'" gives 01 and 02. A null or empty
            // string yields one empty item, so the IN list below still gets one ? bound to an
            // empty string.
            List<string> lstSumGroupID = new List<string>();
            foreach (string strTemp in (strSumGroupID ?? string.Empty).Split(','))
            {
                lstSumGroupID.Add(strTemp.Trim().Trim('\''));
            }
            string strSumIn = string.Empty;
            // Builds one ? per item joined by commas; two items give "?,?". The ids are bound as
            // parameters instead of being pasted into the SQL text.
            for (int i = 0; i < lstSumGroupID.Count; i++)
            {
                strSumIn += (i == 0 ? "?" : ",?");
            }

            // Block bb drives the result: the others are outer-joined to it, so only day and
            // doctor-group pairs with fees in the report's groups yield rows. bb sums fees per
            // day, doctor group and report group, matching a fee to a group through
            // t_aid_rpt_gop_rla on item category. aa counts charges, +1 when type_int is 1 and -1
            // otherwise; cc sums totalsum_mny; dd sums fees of the groups in the IN list; ee gives
            // name and sort. A doctor's group is the first active t_bse_groupemp row, else '0000'.
            string strSql = @"insert into his_rpt_groupincome
  (recdate_dat,
   diaggroupid_chr,
   diaggroupname_vchr,
   diagtimes,
   grouptol_mny,
   medicine_mny,
   typeid_chr,
   typename_vchr,
   tolfee_mny,
   sort_int)
  select to_date(bb.balance_dat, 'yyyy-mm-dd') as recdate_dat,
         aa.kd_groupid_chr,
         nvl(ee.groupname_vchr, '充公') as diaggroupname_vchr,
         aa.zfs,
         cc.alltotalsum_mny,
         nvl(dd.yptolfee_mny, 0) as medicine_mny,
         bb.groupid_chr,
         bb.groupname_chr,
         bb.tolfee_mny,
         nvl(ee.sort_int, '0') as sort_int
    from (select a.balance_dat, a.kd_groupid_chr, sum(a.zfs) zfs
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         nvl((select g.groupid_chr
                               from t_bse_groupemp g
                              where g.empid_chr = a.doctorid_chr
                                and g.end_dat is null
                                and rownum = 1 and g.hjalririaid_chr=? ),
                             '0000') as kd_groupid_chr,
                         decode(a.type_int, 1, 1, -1) as zfs
                    from t_opr_charge           a,
                         t_opr_reciperelation   f,
                         t_opr_outpatientrecipe c
                   where a.chargeno_chr = f.chargeno_chr
                     and a.status_int = 1
                     and c.outpatrecipeid_chr = f.outpatrecipeid_chr 
 and a.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')) a
           group by a.kd_groupid_chr, a.balance_dat) aa,
         (select balance_dat,
                 kd_groupid_chr,
                 groupname_chr,
                 groupid_chr,
                 sum(tolfee_mny) tolfee_mny
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         nvl((select g.groupid_chr
                               from t_bse_groupemp g
                              where g.empid_chr = a.doctorid_chr
                                and g.end_dat is null
                                and rownum = 1 and g.hjalririaid_chr=?),
                             '0000') as kd_groupid_chr,
                         c.groupid_chr,
                         rtrim(c.groupname_chr) groupname_chr,
                         b.tolfee_mny tolfee_mny
                    from t_opr_charge                a,
                         t_opr_outpatientrecipesumde b,
                         t_aid_rpt_gop_def           c,
                         t_aid_rpt_gop_rla           d
                   where a.chargeno_chr = b.chargeno_chr
                     and a.status_int = 1
                     and c.rptid_chr = d.rptid_chr
                     and c.groupid_chr = d.groupid_chr
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=?
                     and c.rptid_chr = ?
                     and d.typeid_chr = b.itemcatid_chr
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
           group by balance_dat, groupid_chr, kd_groupid_chr, groupname_chr) bb,
         (select balance_dat,
                 kd_groupid_chr,
                 sum(totalsum_mny) alltotalsum_mny
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         nvl((select g.groupid_chr
                               from t_bse_groupemp g
                              where g.empid_chr = a.doctorid_chr
                                and g.end_dat is null
                                and rownum = 1 and g.hjalririaid_chr(+)=? ),
                             '0000') as kd_groupid_chr,
                         a.totalsum_mny
                    from t_opr_charge a
                   where a.status_int = 1 and a.hjalririaid_chr(+)=?
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
           group by balance_dat, kd_groupid_chr) cc,
         (select balance_dat, kd_groupid_chr, sum(tolfee_mny) yptolfee_mny
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         nvl((select g.groupid_chr
                               from t_bse_groupemp g
                              where g.empid_chr = a.doctorid_chr
                                and g.end_dat is null
                                and rownum = 1 and g.hjalririaid_chr(+)=? ),
                             '0000') as kd_groupid_chr,
                         b.tolfee_mny tolfee_mny
                    from t_opr_charge                a,
                         t_opr_outpatientrecipesumde b,
                         t_aid_rpt_gop_def           c,
                         t_aid_rpt_gop_rla           d
                   where a.chargeno_chr = b.chargeno_chr
                     and a.status_int = 1
                     and c.rptid_chr = d.rptid_chr
                     and c.groupid_chr = d.groupid_chr
 and a.hjalririaid_chr(+)=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=?
                     and c.rptid_chr = ?
                     and c.groupid_chr in (" + strSumIn + @")
                     and d.typeid_chr = b.itemcatid_chr
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
           group by balance_dat, kd_groupid_chr) dd,
         t_bse_groupdesc ee
   where bb.kd_groupid_chr = aa.kd_groupid_chr(+)
     and bb.balance_dat = aa.balance_dat(+)
     and bb.kd_groupid_chr = cc.kd_groupid_chr(+)
     and bb.balance_dat = cc.balance_dat(+)
     and bb.kd_groupid_chr = dd.kd_groupid_chr(+)
     and bb.balance_dat = dd.balance_dat(+)
     and bb.kd_groupid_chr = ee.groupid_chr(+)
 and ee.hjalririaid_chr(+)=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objvParam = null;
                // Three parameters for the delete: begin day, end day, hjalriria id.
                objHRPSvc.CreateDatabaseParameter(3, out objvParam);
                objvParam[0].Value = strBeginDate;
                objvParam[1].Value = strEndDate;
                objvParam[2].Value = p_strHjalririaID;
                long lngAffectedRow = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strDelSql, out lngAffectedRow, objvParam);
                // The insert runs only on a positive status from the delete.
                if (lngRes > 0)
                {
                    objvParam = null;
                    // 27 fixed marks plus one per sum-group id. With two ids the array has 29
                    // slots: the ids at 24 and 25, dd's time bounds at 26 and 27, and the ee
                    // hjalriria id at 28.
                    objHRPSvc.CreateDatabaseParameter(27 + lstSumGroupID.Count, out objvParam);
                    // Indexes 0 to 5 serve block aa: the group lookup, the three tables, then the
                    // two time bounds.
                    objvParam[0].Value = p_strHjalririaID;
                    objvParam[1].Value = p_strHjalririaID;
                    objvParam[2].Value = p_strHjalririaID;
                    objvParam[3].Value = p_strHjalririaID;
                    objvParam[4].Value = strBeginDate + " 00:00:00";
                    objvParam[5].Value = strEndDate + " 23:59:59";
                    // Indexes 6 to 13 serve block bb: the group lookup, four tables, the report
                    // id, then the two time bounds.
                    objvParam[6].Value = p_strHjalririaID;
                    objvParam[7].Value = p_strHjalririaID;
                    objvParam[8].Value = p_strHjalririaID;
                    objvParam[9].Value = p_strHjalririaID;
                    objvParam[10].Value = p_strHjalririaID;
                    objvParam[11].Value = strReportID;
                    objvParam[12].Value = strBeginDate + " 00:00:00";
                    objvParam[13].Value = strEndDate + " 23:59:59";
                    // Indexes 14 to 17 serve block cc: the group lookup, the charge table, then
                    // the two time bounds.
                    objvParam[14].Value = p_strHjalririaID;
                    objvParam[15].Value = p_strHjalririaID;
                    objvParam[16].Value = strBeginDate + " 00:00:00";
                    objvParam[17].Value = strEndDate + " 23:59:59";
                    // Indexes 18 to 23 open block dd: the group lookup, four tables, then the
                    // report id.
                    objvParam[18].Value = p_strHjalririaID;
                    objvParam[19].Value = p_strHjalririaID;
                    objvParam[20].Value = p_strHjalririaID;
                    objvParam[21].Value = p_strHjalririaID;
                    objvParam[22].Value = p_strHjalririaID;
                    objvParam[23].Value = strReportID;
                    // Bind values follow the order of the ? marks in strSql. Indexes 0 to 23 cover
                    // blocks aa, bb and cc and the start of dd, up to its report id. The sum-group
                    // ids follow from 24, then the two dd date bounds, then the hjalriria id for
                    // ee.
                    int intIdx = 24;
                    for (int i = 0; i < lstSumGroupID.Count; i++)
                    {
                        objvParam[intIdx++].Value = lstSumGroupID[i];
                    }
                    objvParam[intIdx++].Value = strBeginDate + " 00:00:00";
                    objvParam[intIdx++].Value = strEndDate + " 23:59:59";
                    // intIdx is not advanced after this last value, so with n ids it stops at 26 +
                    // n, the final slot of the 27 + n array.
                    objvParam[intIdx].Value = p_strHjalririaID;
                    lngAffectedRow = -1;

                    // The method returns the insert's status, which replaces the delete's.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 7.统计 >医生收入<
        /// <summary>
        /// Rebuilds his_rpt_docincome for the hjalriria over the day range and report strReportID,
        /// one row per day, doctor and report group. Each row carries the doctor's group, name and
        /// external-expert flag, the doctor's visit count and charge total for the day, and the
        /// doctor's fees in that report group. The range is deleted first and the insert runs only
        /// on a positive delete status.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDocIncomeReport(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string strReportID, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngSaveDocIncomeReport");
            if (lngRes < 0)
            {
                return -1;
            }
            string strDelSql = @"delete from his_rpt_docincome a
 where a.recdate_dat between
       to_date(?, 'yyyy-mm-dd') and
       to_date(?, 'yyyy-mm-dd') and a.hjalririaid_chr=?";

            // Block bb drives the rows and aa, cc, dd and ee are outer-joined to it. aa counts
            // charges per day and doctor (+1 for type_int 1, -1 otherwise), bb sums report-group
            // fees per day, doctor and report group, and cc sums totalsum_mny per day and doctor.
            // dd is the group description found through the doctor's first active t_bse_groupemp
            // row; ee is the doctor's employee row. Since aa and cc are keyed by doctor and day, a
            // doctor's count and total repeat on each of that doctor's report-group rows for the
            // day.
            string strSql = @"insert into his_rpt_docincome
  (recdate_dat,
   diaggroupid_chr,
   diaggroupname_vchr,
   diagdr_chr,
   doctorname_chr,
   isexternalexpert_chr,
   diagtimes,
   doctol_mny,
   typeid_chr,
   typename_vchr,
   tolfee_mny,
   sort_int)
  select to_date(bb.balance_dat, 'yyyy-mm-dd') as recdate_dat,
         nvl(dd.groupid_chr, '0000') as diaggroupid_chr,
         nvl(dd.groupname_vchr, '充公') as groupname,
         ee.empid_chr,
         ee.lastname_vchr,
         ee.isexternalexpert_chr,
         aa.zfs,
         cc.alltotalsum_mny,
         bb.groupid_chr,
         bb.groupname_chr,
         bb.tolfee_mny,
         nvl(dd.sort_int, 0) as sort_int
    from (select z.balance_dat, z.doctorid_chr, sum(z.zfs) zfs
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         a.doctorid_chr,
                         decode(a.type_int, 1, 1, -1) as zfs
                    from t_opr_charge           a,
                         t_opr_reciperelation   f,
                         t_opr_outpatientrecipe c
                   where a.chargeno_chr = f.chargeno_chr
                     and a.status_int = 1
                     and c.outpatrecipeid_chr = f.outpatrecipeid_chr  and a.hjalririaid_chr(+)=?  and f.hjalririaid_chr(+)=?  and c.hjalririaid_chr(+)=?
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')) z
           group by z.balance_dat, z.doctorid_chr) aa,
         (select balance_dat,
                 kd_groupid_chr,
                 doctorid_chr,
                 groupname_chr,
                 groupid_chr,
                 sum(tolfee_mny) tolfee_mny
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         nvl((select r.groupid_chr
                               from t_bse_groupemp r
                              where r.empid_chr = a.doctorid_chr
                                and r.end_dat is null
                                and rownum = 1 and r.hjalririaid_chr=? ),
                             '0000') as kd_groupid_chr,
                         a.doctorid_chr,
                         rtrim(c.groupname_chr) groupname_chr,
                         c.groupid_chr,
                         b.tolfee_mny tolfee_mny
                    from t_opr_charge                a,
                         t_opr_outpatientrecipesumde b,
                         t_aid_rpt_gop_def           c,
                         t_aid_rpt_gop_rla           d
                   where a.chargeno_chr = b.chargeno_chr
                     and a.status_int = 1
                     and c.rptid_chr = d.rptid_chr
                     and c.groupid_chr = d.groupid_chr
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=?
                     and c.rptid_chr = ?
                     and d.typeid_chr = b.itemcatid_chr
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
           group by balance_dat,
                    kd_groupid_chr,
                    groupid_chr,
                    groupname_chr,
                    doctorid_chr) bb,
         (select balance_dat,
                 doctorid_chr,
                 sum(totalsum_mny) alltotalsum_mny
            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,
                         a.doctorid_chr,
                         a.totalsum_mny
                    from t_opr_charge a
                   where a.status_int = 1 and a.hjalririaid_chr(+)=?
                     and a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
           group by balance_dat, doctorid_chr) cc,
         t_bse_groupdesc dd,
         t_bse_employee ee
   where bb.doctorid_chr = aa.doctorid_chr(+)
     and bb.balance_dat = aa.balance_dat(+)
     and bb.doctorid_chr = cc.doctorid_chr(+)
     and bb.balance_dat = cc.balance_dat(+)
     and bb.kd_groupid_chr = dd.groupid_chr(+)
     and bb.doctorid_chr = ee.empid_chr(+) 
 and dd.hjalririaid_chr(+)=? and ee.hjalririaid_chr(+)=?";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objvParam = null;
                objHRPSvc.CreateDatabaseParameter(3, out objvParam);
                objvParam[0].Value = strBeginDate;
                objvParam[1].Value = strEndDate;
                objvParam[2].Value = p_strHjalririaID;
                long lngAffectedRow = -1;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strDelSql, out lngAffectedRow, objvParam);
                // The insert runs only on a positive status from the delete.
                if (lngRes > 0)
                {
                    objvParam = null;
                    // Eighteen bind values in the order of the ? marks. There are three for block
                    // aa (hjalriria three times, then the two times) and eight for bb (hjalriria
                    // five times, report id, two times). cc takes three (hjalriria, two times), and
                    // the last two are for the dd and ee joins.
                    objHRPSvc.CreateDatabaseParameter(18, out objvParam);
                    objvParam[0].Value = p_strHjalririaID;
                    objvParam[1].Value = p_strHjalririaID;
                    objvParam[2].Value = p_strHjalririaID;
                    objvParam[3].Value = strBeginDate + " 00:00:00";
                    objvParam[4].Value = strEndDate + " 23:59:59";
                    objvParam[5].Value = p_strHjalririaID;
                    objvParam[6].Value = p_strHjalririaID;
                    objvParam[7].Value = p_strHjalririaID;
                    objvParam[8].Value = p_strHjalririaID;
                    objvParam[9].Value = p_strHjalririaID;
                    objvParam[10].Value = strReportID;
                    objvParam[11].Value = strBeginDate + " 00:00:00";
                    objvParam[12].Value = strEndDate + " 23:59:59";
                    objvParam[13].Value = p_strHjalririaID;
                    objvParam[14].Value = strBeginDate + " 00:00:00";
                    objvParam[15].Value = strEndDate + " 23:59:59";
                    objvParam[16].Value = p_strHjalririaID;
                    objvParam[17].Value = p_strHjalririaID;
                    lngAffectedRow = -1;
                    // The method returns the insert's status, which replaces the delete's.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion



        #region 8.医院员工挂号
        /// <summary>
        /// Marks the given charges as confirmed and records one confirmation row per VO for the
        /// hjalriria. The charge update runs only when p_lstChargeNo has items; the inserts run
        /// after it either way, and the method returns the insert batch's status.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveHjalririaEmpConfirmRec(IPrincipal p_objPrincipal, clsOPConfirmHjalririaEmp_VO[] p_objConfrimVO, List<string> p_lstChargeNo, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngSaveHjalririaEmpConfirmRec");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = string.Empty;
            // Checked after the privilege check, so a refused caller gets -1 even with an empty
            // array, and an empty array returns 1 even when charge numbers are supplied.
            if (p_objConfrimVO == null || p_objConfrimVO.Length == 0)
                return 1;
            try
            {
                string strIn = string.Empty;
                // Builds one ? per charge number; three numbers give "?,?,?," and the trailing
                // comma is then cut to leave "?,?,?".
                foreach (string strTemp in p_lstChargeNo)
                {
                    strIn = strIn + "?" + ",";
                }
                // An empty list leaves strIn empty; that statement is never executed because of
                // the count test below.
                if (strIn.Length > 0)
                    strIn = strIn.Substring(0, strIn.Length - 1);

                   // Sets confirmtype_int to 1 on each listed charge of the hjalriria; numbers
                   // with no matching row change nothing.
                   strSql = @"update t_opr_charge t
                           set t.confirmtype_int = 1
                         where t.chargeno_chr in (" + strIn + ") and t.hjalririaid_chr=?";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objvParam = null;
                // One slot per charge number plus one for the hjalriria id; three numbers make
                // four slots, with the id at index 3.
                objHRPSvc.CreateDatabaseParameter(p_lstChargeNo.Count + 1, out objvParam);
                for (int i = 0; i < p_lstChargeNo.Count; i++)
                {
                    objvParam[i].Value = p_lstChargeNo[i];
                }
                // The hjalriria id binds after all the charge numbers, matching its place after the
                // IN list.
                objvParam[p_lstChargeNo.Count].Value = p_strHjalririaID;
                long lngAffectedRow = -1;
                // Skips the update when there are no charge numbers.
                if (p_lstChargeNo.Count > 0)
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRow, objvParam);

                // seqid_chr comes from the sequence seq_hosempconfirmrec and confirmdate_dat from
                // the database clock, so neither is bound; the nine ? marks take the values in
                // bytParameterType order.
                strSql = @"insert into t_opr_hjalririaempconfirmrec
                              (seqid_chr,
                               empno_vchr,
                               empname_vchr,
                               age_vchr,
                               deptname_vchr,
                               medsum_dec,
                               othsum_dec,
                               confirmempid_chr,
                               confirmempname_vchr,
                               confirmdate_dat,hjalririaid_chr)
                            values
                              (seq_hosempconfirmrec.nextval, ?, ?, ?, ?, ?, ?, ?, ?, sysdate,?)";
                // Types per ? mark: four strings, two decimals for the medicine and other sums,
                // then three strings.
                DbType[] bytParameterType = new DbType[9] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal, DbType.String, DbType.String, DbType.String };
                object[][] objSql = new object[9][];
                for (int i = 0; i < objSql.Length; i++)
                {
                    objSql[i] = new object[p_objConfrimVO.Length];
                }
                int k;
                for (int i = 0; i < p_objConfrimVO.Length; i++)
                {
                    // k starts at -1 so the first k += 1 yields 0; each row fills columns 0 to 8
                    // in ? order.
                    k = -1;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_strEmpNO;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_strEmpName;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_strAge;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_strDeptName;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_decMedSum;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_decOthSum;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_strConfirmEmpID;
                    objSql[k += 1][i] = p_objConfrimVO[i].m_strConfirmEmpName;
                    objSql[k += 1][i] = p_strHjalririaID;
                }
                // This status replaces the update's, so the caller sees the insert batch's result.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, bytParameterType);

            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Sets ispay_int to 1 on each confirmation record of the hjalriria whose seqid is in
        /// lstSeqid, in one batch. An empty list returns 1 without touching the database.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateIsPayFlag(IPrincipal p_objPrincipal, List<string> lstSeqid, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngUpdateIsPayFlag");
            if (lngRes < 0)
            {
                return -1;
            }
            if (lstSeqid.Count == 0)
                return 1;
            string strSql = @"update t_opr_hjalririaempconfirmrec set ispay_int = 1 where seqid_chr = ? and hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Column arrays: the seqids in objSql[0] and the hjalriria id repeated in
                // objSql[1], one element per seqid.
                DbType[] bytParameterType = new DbType[2] { DbType.String, DbType.String };
                object[][] objSql = new object[2][];
                for (int i = 0; i < objSql.Length; i++)
                {
                    objSql[i] = new object[lstSeqid.Count];
                }
                for (int i = 0; i < lstSeqid.Count; i++)
                {
                    objSql[0][i] = lstSeqid[i];
                    objSql[1][i] = p_strHjalririaID;
                }

                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, bytParameterType);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 9.医生退出
        /// <summary>
        /// Closes out an operator's open registrations. Every register row of the hjalriria with no
        /// balance_dat, registered at or before p_strRecTime and registered or returned by OperID,
        /// gets the current time as balance_dat and OperID as balanceemp_chr. The stamped time is
        /// handed back in CheckDate.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckOut(IPrincipal p_objPrincipal, string OperID, string p_strRecTime, out string CheckDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            String strSql = "";
            // Set before the privilege check because an out parameter must be assigned on every
            // return path, the -1 one included. The format matches the to_date mask in the SQL,
            // and the time comes from this server's local clock, not the database's.
            CheckDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngCheckOut");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The balance_dat is null test leaves rows already balanced alone, so a second
                // call only stamps registrations added since the first.
                strSql = @"update t_opr_patientregister 
                              set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 
                                  balanceemp_chr = ?
                            where balance_dat is null 
                              and registerdate_dat <= ?
                              and (registeremp_chr = ? or returnemp_chr = ?) and hjalririaid_chr=?";
                IDataParameter[] objvParam = null;
                objHRPSvc.CreateDatabaseParameter(6, out objvParam);
                objvParam[0].Value = CheckDate;
                objvParam[1].Value = OperID;
                // Bound as a DateTime and compared directly with registerdate_dat. A string
                // Convert.ToDateTime cannot parse throws here; the catch logs it and lngRes keeps
                // the privilege check's value.
                objvParam[2].Value = Convert.ToDateTime(p_strRecTime);
                // OperID fills two marks: once for the registering employee and once for the
                // returning one.
                objvParam[3].Value = OperID;
                objvParam[4].Value = OperID;
                objvParam[5].Value = p_strHjalririaID;
                long lngRowAffected = -1;

                // lngRes takes the service status; lngRowAffected receives the number of
                // registrations stamped.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objvParam);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }


        #endregion

        #region (报表)
        /// <summary>
        /// Searches the hjalriria's departments whose name, short number or pycode matches
        /// strPerio, ordered by short number, and returns id, name, short number, pycode and
        /// address for each. objDep starts as an empty array, so a refused check or no match
        /// returns an empty array rather than null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDeptListByDate(IPrincipal p_objPrincipal, string strDate, string strPerio, out clsDepartmentVO[] objDep, string p_strHjalririaID)
        {
            objDep = new clsDepartmentVO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngGetOPDeptListByDate");
            if (lngRes < 0)
            {
                return -1;
            }
            // Both queries keep category_int 0 and the two attributeid values and exclude one
            // fixed department name. strPerio goes as-is into the three LIKE tests, so partial
            // matches need wildcards such as % inside strPerio.
            string strSql = @"select a.deptid_chr,a.modify_dat,a.deptname_vchr,a.category_int,a.inpatientoroutpatient_int,a.operatorid_chr,a.address_vchr,a.pycode_chr,a.attributeid,a.parentid,a.createdate_dat,a.status_int,a.deactivate_dat,a.wbcode_chr,a.code_vchr,a.extendid_vchr,a.shortno_chr,a.stdbed_count_int,a.putmed_int
  from t_bse_deptdesc a
 where category_int = 0
   and (attributeid = '0000002' or attributeid = '0000001')
   and deptname_vchr <> '所有'
   and (deptname_vchr like ? or shortno_chr like ? or pycode_chr like ?) and a.hjalririaid_chr=? order by shortno_chr";
            // A non-blank strDate switches to the query that also requires
            // inpatientoroutpatient_int = 0; both queries take the same four parameters.
            if (strDate.Trim() != "")
            {
                strSql = @"select   a.deptid_chr, a.modify_dat, a.deptname_vchr, a.category_int,
         a.inpatientoroutpatient_int, a.operatorid_chr, a.address_vchr,
         a.pycode_chr, a.attributeid, a.parentid, a.createdate_dat,
         a.status_int, a.deactivate_dat, a.wbcode_chr, a.code_vchr,
         a.extendid_vchr, a.shortno_chr, a.stdbed_count_int, a.putmed_int
    from t_bse_deptdesc a
   where category_int = 0
     and (attributeid = '0000002' or attributeid = '0000001')
     and deptname_vchr <> '所有'
     and (deptname_vchr like ? or shortno_chr like ? or pycode_chr like ?)
     and inpatientoroutpatient_int = 0 and a.hjalririaid_chr=?
order by shortno_chr";
            }
            try
            {
                //<1>获取科室列表
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objvParam = null;
                objHRPSvc.CreateDatabaseParameter(4, out objvParam);
                // The same strPerio binds to all three LIKE marks, and the hjalriria id goes last.
                objvParam[0].Value = strPerio;
                objvParam[1].Value = strPerio;
                objvParam[2].Value = strPerio;
                objvParam[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objvParam);

                // The service is disposed before rows are read; the filled DataTable stays usable
                // on its own.
                objHRPSvc.Dispose();
                // Rows are mapped only on a positive status with at least one row; otherwise
                // objDep stays empty.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    objDep = new clsDepartmentVO[dtbResult.Rows.Count];
                    for (int i = 0; i < objDep.Length; i++)
                    {
                        objDep[i] = new clsDepartmentVO();
                        // Columns are read by name and trimmed; the other selected columns are not
                        // copied into the VO.
                        objDep[i].strDeptID = dtbResult.Rows[i]["DEPTID_CHR"].ToString().Trim();
                        objDep[i].strDeptName = dtbResult.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
                        objDep[i].strShortNo = dtbResult.Rows[i]["SHORTNO_CHR"].ToString().Trim();
                        objDep[i].strPYCode = dtbResult.Rows[i]["PYCODE_CHR"].ToString().Trim();
                        objDep[i].strAddress = dtbResult.Rows[i]["ADDRESS_VCHR"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the hjalriria's register types with isusing_num 1, ordered by registertypeno_vchr.
        /// Each VO gets id, name and number, and m_decRegPay is parsed from the ISDOCTOR_NUM
        /// column. objResult starts empty, so a refused check or no rows returns an empty array.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegType(IPrincipal p_objPrincipal, out clsRegisterType_VO[] objResult, string p_strHjalririaID)
        {
            objResult = new clsRegisterType_VO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngGetRegType");
            if (lngRes < 0)
            {
                return -1;
            }
            // The ORDER BY is appended after a CR LF so it follows the WHERE clause on its own
            // line.
            string strSql = @"select   a.registertypeid_chr, a.registertypename_vchr, a.memo_vchr,
         a.registertypeno_vchr, a.isusing_num, a.isdoctor_num, a.urgency_int
    from t_bse_registertype a
   where a.isusing_num = 1 and a.hjalririaid_chr=?" + "\r\norder by a.registertypeno_vchr";
            try
            {
                //<1>获取挂号类别
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objvParam = null;
                objHRPSvc.CreateDatabaseParameter(1, out objvParam);
                objvParam[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objvParam);

                // Disposed before the rows are mapped; the DataTable is already filled.
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    objResult = new clsRegisterType_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clsRegisterType_VO();
                        objResult[i].m_strRegisterTypeID = dtbResult.Rows[i]["REGISTERTYPEID_CHR"].ToString().Trim();
                        objResult[i].m_strRegisterTypeName = dtbResult.Rows[i]["REGISTERTYPENAME_VCHR"].ToString().Trim();
                        objResult[i].m_strRegisterTypeNo = dtbResult.Rows[i]["REGISTERTYPENo_VCHR"].ToString().Trim();
                        // decimal.Parse needs a numeric string; a null column becomes an empty
                        // string here, which makes it throw, and the catch then logs the error.
                        objResult[i].m_decRegPay = decimal.Parse(dtbResult.Rows[i]["ISDOCTOR_NUM"].ToString().Trim());
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists charge item categories for the hjalriria, ordered by id. Returns an empty array
        /// when none exist or the query fails.
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItemCatList(IPrincipal p_objPrincipal, out clsCharegeItemCat_VO[] objResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            objResult = new clsCharegeItemCat_VO[0];
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "m_lngFindChargeItemCatList");
            if (lngRes < 0)
            {
                return -1;
            }
            // The aliases sID and sName are read back by position, index 0 and 1, so the order of
            // the select list is what matters.
            string strSql = @"Select itemcatid_chr sID,itemcatname_vchr sName  From t_bse_chargeitemcat where hjalririaid_chr=? order by ITEMCATID_CHR";
            try
            {
                //< 1>准备执行参数-查询
                DataTable dtbIteamCat = new DataTable();
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objvParam = null;
                objHRPSvc.CreateDatabaseParameter(1, out objvParam);
                objvParam[0].Value = p_strHjalririaID;
                //< 3> 查询数据
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbIteamCat, objvParam);
                //< 4> 释放对象
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbIteamCat.Rows.Count > 0)
                {
                    objResult = new clsCharegeItemCat_VO[dtbIteamCat.Rows.Count];
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clsCharegeItemCat_VO();
                        objResult[i].m_strItemCatID = dtbIteamCat.Rows[i][0].ToString().Trim();
                        objResult[i].m_strItemCatName = dtbIteamCat.Rows[i][1].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Sets cuycate_int on one prepayment record of the hjalriria.
        /// </summary>
        [AutoComplete]
        public long MondifyCuycate(IPrincipal p_objPrincipal, string p_strCuycate, string p_strPrepayId, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc", "MondifyCuycate");
            if (lngRes < 0)
            {
                return -1;
            }
            // Only the prepayment row matching both the prepay id and the hjalriria id is changed.
            string strSql = @" update t_opr_bih_prepay
                              set cuycate_int = ? where prepayid_chr = ? and hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objvParam = null;
                objHRPSvc.CreateDatabaseParameter(3, out objvParam);

                // A value int.Parse rejects, null included, is stored as 0 instead of failing the
                // call. Example: "2" stores 2, "x" stores 0.
                int cuycate = 0;
                try { cuycate = int.Parse(p_strCuycate); }
                catch { cuycate = 0; }

                objvParam[0].Value = cuycate;
                objvParam[1].Value = p_strPrepayId;
                objvParam[2].Value = p_strHjalririaID;
                // lngRes is passed as the out argument for the affected-row count and is then
                // assigned the call's return value, which C# does after the call returns; the
                // method therefore returns the service's status, not the row count.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes, objvParam);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        #endregion
    }
}
