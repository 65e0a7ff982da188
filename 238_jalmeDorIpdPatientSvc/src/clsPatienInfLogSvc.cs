/*
 * Writes to and reads from the patient-information change log: single inserts, bulk inserts and a
 * browse over a range of operation dates. Inserts take the key from the sequence
 * seq_patientinf_log and the time from the database's sysdate, so callers supply only register,
 * operator, detail and description. The class is pooled and requires a COM+ transaction. Errors
 * are logged and turned into return values instead of being thrown.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class clsPatienInfLogSvc : clsMiddleTierBase
    {
        #region 增加病历数据库PatienInfLog信息记录
        /// <summary>
        /// 增加病历数据库PatienInfLog信息记录

        /// </summary>
        /// <param name="p_objPrincipal">权限</param>
        /// <param name="p_objRecord">PatienInfLog数据</param>
        /// <returns>操作结果，小于0表示失败，大于0表示成功</returns>
        [System.EnterpriseServices.AutoComplete]
        public long AddPatienInfLog(IPrincipal p_objPrincipal, clsPatientInfLog p_objRecord, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Only a negative privilege result stops this insert.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsPatienInfLogSvc", "AddPatienInfLog");
            if (lngRes < 0)
            {
                return -1;
            }
            // The service is created before the try. It is disposed only when the insert completes
            // without throwing.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // lngRes is reset to 0 here and later receives the affected-row count through the out
            // argument. A failed insert therefore normally returns 0.
            lngRes = 0;
            string strSql = @"insert into t_opr_bih_patientinf_log
  (seq_int,
   operate_date,
   registerid_chr,
   operatorid_chr,
   detail_vchr,
   desc_vchr)
values
  (seq_patientinf_log.nextval, sysdate, ?, ?, ?, ?)";
            try
            {
                IDataParameter[] objMedRecParameter = null;
                objHRPSvc.CreateDatabaseParameter(4, out objMedRecParameter);

                // A null p_objRecord throws here inside the try. It is logged and the method
                // returns 0.
                objMedRecParameter[0].Value = p_objRecord.registerId;
                objMedRecParameter[1].Value = p_objRecord.operatorId;
                objMedRecParameter[2].Value = p_objRecord.detail;
                objMedRecParameter[3].Value = p_objRecord.desc;



                // The call's own return value is discarded; the method reports the out count.
                objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes, objMedRecParameter);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string excepStr = ex.Message;//病历复数据异常问题

                clsLogText objLogFile = new clsLogText();

                objLogFile.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 批量插入记录

        /// <summary>
        /// 批量插入记录

        /// </summary>
        /// <param name="p_objRecord"></param>

        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngAddPatientInfLog(IPrincipal p_objPrincipal, clsPatientInfLog[] p_objRecordArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            // A null or empty array returns 0 before the privilege check runs.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0) return lngRes;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsPatienInfLogSvc", "m_lngAddPatientInfLog");
            // Unlike the single insert, any privilege result that is not positive is returned
            // unchanged, so 0 stops the call as well as negative values.
            if (lngRes <= 0) return lngRes;
            clsHRPTableService objHRPSvc = null;
            try
            {
                string strSql = @"insert into t_opr_bih_patientinf_log
  (seq_int,
   operate_date,
   registerid_chr,
   operatorid_chr,
   detail_vchr,
   desc_vchr)
values
  (seq_patientinf_log.nextval, sysdate, ?, ?, ?, ?)";

                // There is one DbType per "?" in the insert, all strings, in column order.
                System.Data.DbType[] dbTypesData = new System.Data.DbType[]
           { 
                System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.String
           };

                // The data is column-major, laid out as inParameters[column][record]. For three
                // records there are four arrays of length 3, and the second record's operator sits
                // at inParameters[1][1].
                object[][] inParameters = new object[][] { 
        new object[p_objRecordArr.Length], new object[p_objRecordArr.Length], new object[p_objRecordArr.Length], new object[p_objRecordArr.Length]
        };
                int ivballlen = p_objRecordArr.Length;
                clsPatientInfLog objRecord = null;
                for (int i = 0; i < ivballlen; i++)
                {
                    // A null element throws on the next line, inside the try.
                    objRecord = p_objRecordArr[i];
                    inParameters[0][i] = objRecord.registerId;
                    inParameters[1][i] = objRecord.operatorId;
                    inParameters[2][i] = objRecord.detail;
                    inParameters[3][i] = objRecord.desc;
                }

                objHRPSvc = new clsHRPTableService();

                // The whole set goes to one array-bound save, and its result is returned as is.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, inParameters, dbTypesData);

                objHRPSvc.Dispose();

            }
            catch (Exception ex)
            {

                clsLogText objLogText = new clsLogText();

                objLogText.LogDetailError(ex, true);
                // Any exception is logged with detail and returns 0.
                lngRes = 0;
            }
            finally
            {

                objHRPSvc = null;
                p_objRecordArr = null;
            }
            return lngRes;
        }
        #endregion

        #region 在线浏览病人信息修改记录时按修改日期查询
        [System.EnterpriseServices.AutoComplete]
        public long GetLogByDate(IPrincipal p_objPrincipal, DateTime p_dtStartDate, DateTime p_dtEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // p_dtResult starts as an empty table, so a failed privilege check returns -1 with an
            // empty, non-null table.
            p_dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsPatienInfLogSvc", "GetLogByDate");
            if (lngRes < 0)
            {
                return -1;
            }
            // All joins are inner, so a log row appears only when its register has a detail row
            // and a department row for its area and its operator exists in the employee table. Two
            // lastname_vchr columns come back: the patient's from b and the employee's from d.
            // Rows are sorted by area, then by inpatient number.
            string strSql = @"select a.registerid_chr,
       a.inpatientid_chr,
       a.areaid_chr,
       b.lastname_vchr,
       c.deptname_vchr,
       d.lastname_vchr,
       d.empno_chr,
       e.operatorid_chr,
       e.operate_date,
       e.detail_vchr,
       e.desc_vchr
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_bse_deptdesc           c,
       t_bse_employee           d,
       t_opr_bih_patientinf_log e
 where a.registerid_chr = b.registerid_chr
   and a.areaid_chr = c.deptid_chr
   and a.registerid_chr = e.registerid_chr
   and e.operatorid_chr = d.empid_chr
   and (e.operate_date between ? and ?)
 order by a.areaid_chr, a.inpatientid_chr";
            IDataParameter[] objInParam = null;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(2, out objInParam);
                // BETWEEN includes both bounds with their time of day, so an end date at midnight
                // excludes changes made later that day.
                objInParam[0].Value = p_dtStartDate;
                objInParam[1].Value = p_dtEndDate;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtResult, objInParam);
            }
            catch (Exception objEx)
            {
                string exstr = objEx.Message;

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(objEx);
                // An exception returns 0, and the finally block disposes the service either way.
                lngRes = 0;
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                }
            }
            return lngRes;
        }
        #endregion
    }
}
