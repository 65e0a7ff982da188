/*
 * Read-only COM+ middle-tier queries that each fill one DataTable: case summaries and orders keyed
 * by register id, and diagnosis and sensitivity text from the main record content keyed by patient
 * id, all also filtered by hjalriria id. Each method follows the same shape. It creates a table
 * service, binds two positional parameters, runs one SELECT and returns the service's result code.
 * It logs any exception and returns 0, and it disposes the service in finally. The classes share
 * no state.
 */
namespace WpfContronLibSvc
{
    using System;
    using System.Data;
    using System.EnterpriseServices;
    using jalmeDor;
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Pub.Utility;

    /// <summary>
    /// 门诊预览
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsOrderSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the lngGetDataTableWithParameters result unchanged, including any negative
        /// value, with the rows in p_dtbCaseSimples sorted by simpleid_int ascending.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseSimples(string p_strHjalririaID, string p_strRegisterid, out DataTable p_dtbCaseSimples)
        {
            long returnValue = 0;
            // A new service is created for each call and disposed in the finally block, so the
            // pooled object keeps no service between calls.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            p_dtbCaseSimples = null;
         
            IDataParameter[] objParams = null;

            try
            {
                string strSql = @" select c.simpleid_int,c.maindescription_chr,c.currentstatus_chr,c.diagnosenor_chr,c.registerid_chr
  from t_emr_case_simple c where c.registerid_chr=? and  c.hjalririaid_chr=? order by c.simpleid_int ";
                // The placeholders are positional. Parameter 0 must bind the register id and
                // parameter 1 the hjalriria id, in the order they appear in the SQL.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value =  p_strRegisterid;
                objParams[1].Value = p_strHjalririaID;
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbCaseSimples, objParams);
                // Returning here still runs the finally block, so the service is disposed before
                // the caller gets the code.
                return returnValue;
               
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. Control falls through to the final return
                // with returnValue still 0, so callers see 0 rather than an exception, and
                // AutoComplete treats the call as having completed normally.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
              
            }
            // Reached only after a caught exception.
            return returnValue;
        }

        /// <summary>
        /// Reads only the Diagnosis column of rows with status 1 for the given patient id; the out
        /// table shares its parameter name with the case-summary method but holds diagnosis text.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnosis(string p_strHjalririaID,  string p_strPatentid,out DataTable p_dtbCaseSimples)
        {
            long returnValue = 0;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            p_dtbCaseSimples = null;
          
            IDataParameter[] objParams = null;

            try
            {
                // The status = 1 condition limits results to rows with that status;
                // hjalririaid_chr is unqualified and resolves against the only table in the query.
                string strSql = @"select Inhjalririamainrecord_Content.Diagnosis   from Inhjalririamainrecord_Content 
                   where Inhjalririamainrecord_Content.Inpatientid = ? and status =1 and hjalririaid_chr=? ";

                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                // Parameter 0 is the patient id and parameter 1 the hjalriria id, matching the
                // placeholder order.
                objParams[0].Value = p_strPatentid;
                objParams[1].Value = p_strHjalririaID;
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbCaseSimples, objParams);
                return returnValue;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }
            // As in the other methods, reaching this line means an exception was logged and 0 is
            // returned.
            return returnValue;
        }
    }

    /// <summary>
    /// 病历类
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsCaseOrderSimpleSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Orders for one register id and hjalriria. The query has no ORDER BY, so row order is not
        /// guaranteed.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseOrderSimples(string p_strHjalririaID, string p_strRegisterid, out DataTable p_dtbCaseOrderSimples)
        {
            long returnValue = 0;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            p_dtbCaseOrderSimples = null;
          
            IDataParameter[] objParams = null;

            try
            {
                string strSql = @"select a.orderid,a.executetype_int,a.ordercontent_chr,a.status_int,a.executestartdat_dat,a.registerid_chr
 from t_emr_order a where a.registerid_chr=? and a.hjalririaid_chr=?  ";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value =  p_strRegisterid;
                objParams[1].Value = p_strHjalririaID;
                // A negative code from the service is passed back as is; unlike the lab queries,
                // this method does not map it to -1.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbCaseOrderSimples, objParams);
                return returnValue;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
               
            }
            return returnValue;
        }
    }

    /// <summary>
    /// 病历类
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsCaseAllergicSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Produces one row per matching record with status 1, each pairing the same fixed literal
        /// label with that record's Sensitive text.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseAllergic(string p_strHjalririaID, string p_strPatentid, out DataTable p_dtbCaseAllergics)
        {
            long returnValue = 0;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            p_dtbCaseAllergics = null;
            
            IDataParameter[] objParams = null;
            try
            {
                string strSql = @" select '药物过敏' as allergicmed_vchr,
                 Inhjalririamainrecord_Content.Sensitive  as allergicdesc_vchr  from Inhjalririamainrecord_Content 
                   where Inhjalririamainrecord_Content.Inpatientid =? and status =1 and hjalririaid_chr =?";


                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                // The patient id goes to Inpatientid in slot 0 and the hjalriria id in slot 1, in
                // placeholder order.
                objParams[0].Value =  p_strPatentid;
                objParams[1].Value = p_strHjalririaID;
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbCaseAllergics, objParams);
                return returnValue;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
               
            }
            // Reached only after a logged exception, so the result here is 0.
            return returnValue;
        }
    }
}
