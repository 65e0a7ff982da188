/*
 * Lists and clears the t_sys_errorlog rows of one hjalriria. The listing joins in department,
 * employee and module names, and the clear deletes every log row of that hjalriria. Both methods
 * use a fresh clsHRPTableService and log any exception without rethrowing it. They return the
 * service's status, or 0 if the call threw.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// Required makes every call run inside a COM+ transaction, and one is created when the caller
    /// has none.
    /// </summary>
    [ObjectPooling(true), Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class clsErrorLogSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// dtbResult is set to an empty DataTable before the query runs, so callers get a non-null
        /// table even when the query throws and 0 is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngFindErrorLogList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbResult)
        {
            long num = 0L;
            dtbResult = new DataTable();
            // The hjalriria ID is bound once for each joined table and once in the where clause, so
            // department, employee and module names are looked up only within the same hjalriria.
            // With left joins, log rows whose department, user or module has no match are still
            // returned, with null in those name columns.
            string p_strSql = "select logid_chr,\r\n                                   errmodule_vchr,\r\n                                   errevent_vchr,\r\n                                   errlineno_int,\r\n                                   errmessage_vchr,\r\n                                   errclass_vchr,\r\n                                   firstname_vchr,\r\n                                   lastname_vchr,\r\n                                   deptname_vchr,\r\n                                   errtime_dtm,\r\n                                   errcomputer_chr,\r\n                                   errip_chr,\r\n                                   t_sys_module.name_vchr\r\n                              from t_sys_errorlog\r\n                              left join t_bse_deptdesc\r\n                                on deptid_chr = errdeptid_chr\r\n                               and t_bse_deptdesc.hjalririaid_chr = ?\r\n                              left join t_bse_employee\r\n                                on empid_chr = erruserid_chr\r\n                               and t_bse_employee.hjalririaid_chr = ?\r\n                              left join t_sys_module\r\n                                on t_sys_module.moduleid_chr = t_sys_errorlog.moduleid_chr\r\n                               and t_sys_module.hjalririaid_chr = ?\r\n                             where t_sys_errorlog.hjalririaid_chr = ?\r\n                             order by logid_chr";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                // Four parameters are needed because the same hjalriria ID fills each ? marker
                // separately, in the order the markers appear.
                service.CreateDatabaseParameter(4, ref paramSource);
                paramSource[0].Value = p_strHjalririaID;
                paramSource[1].Value = p_strHjalririaID;
                paramSource[2].Value = p_strHjalririaID;
                paramSource[3].Value = p_strHjalririaID;
                num = service.lngGetDataTableWithParameters(p_strSql, ref dtbResult, paramSource);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        /// <summary>
        /// Deletes all error log rows for the given hjalriria and returns what lngExecuteProc
        /// reports, or 0 if it threw.
        /// </summary>
        [AutoComplete]
        public long m_lngDelAllErrorLog(IPrincipal p_objPrincipal, string p_strHjalririaID)
        {
            long num = 0L;
            // Removes every error log row of this hjalriria only; logs of other hjalririas are kept.
            string p_strSql = "delete from t_sys_errorlog where hjalririaid_chr=? ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(1, ref paramSource);
                paramSource[0].Value = p_strHjalririaID;
                // The delete statement is sent through lngExecuteProc with its one bound
                // parameter, not through lngExecuteParameterSQL as in the other writes.
                num = service.lngExecuteProc(p_strSql, paramSource);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }
    }
}
