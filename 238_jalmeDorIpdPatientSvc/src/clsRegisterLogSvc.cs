/*
 * Reads the recorded change history of one inpatient registration. One method returns rows from
 * the registration-detail log table, and the other returns rows from the registration log table
 * joined to its pay-type name. Both methods run the same sequence: create the out table, check the
 * caller's privilege for that method, bind the register id into a one-parameter query, fill the
 * table through a database table service, then release the service. Exceptions from the query are
 * written to a text log instead of being passed to the caller. The class is a pooled COM+
 * component and keeps no fields between calls.
 */
#region using 引用命名空间
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.RecordMark.Utility;
#endregion
namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    ///真实归档日志表
    /// </summary>
    /// 功能描述:实现功能：获取档案日志信息
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
    public class clsRegisterLogSvc:clsMiddleTierBase
    {

        /// <summary>
        /// AutoComplete lets COM+ mark the call complete when the method returns normally. Because
        /// query exceptions are caught inside the method, a failed query still ends as a normal
        /// return.
        /// </summary>
        [AutoComplete]
        public long GetRegisterDetailLogByRegId(IPrincipal p_objPrincipal, string p_strRegisterid,
                                     out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            // The out table is created first so the caller gets a non-null, empty table even when
            // the privilege check fails and the method returns -1 early.
            p_dtbRecord = new DataTable();
            long returnValue = 0;
            //权限检查
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsRegisterLogSvc", "GetRegisterDetailLogByRegId");
            // Only a negative privilege result counts as a refusal; zero or positive values let
            // the query run. The class and method name strings identify this call to the privilege
            // check.
            if (returnValue < 0)
            {
                return (-1);
            }

            // Selects every logged snapshot of the patient-detail record for one registration,
            // including the seq_int, action_type and operation_date columns. Sorting by ascending
            // operation_date returns the entries oldest first.
            string sql = @"select  d.registerid_chr, 
                                    d.lastname_vchr, 
                                    d.idcard_chr, 
                                    d.married_chr, 
                                    d.birthplace_vchr, 
                                    d.homeaddress_vchr, 
                                    d.sex_chr, 
                                    d.nationality_vchr, 
                                    d.firstname_vchr, 
                                    d.birth_dat, 
                                    d.race_vchr, 
                                    d.nativeplace_vchr, 
                                    d.occupation_vchr, 
                                    d.name_vchr, 
                                    d.homephone_vchr, 
                                    d.officephone_vchr, 
                                    d.insuranceid_vchr, 
                                    d.mobile_chr, 
                                    d.officeaddress_vchr, 
                                    d.employer_vchr, 
                                    d.officepc_vchr, 
                                    d.homepc_chr, 
                                    d.email_vchr, 
                                    d.contactpersonfirstname_vchr, 
                                    d.contactpersonlastname_vchr, 
                                    d.contactpersonaddress_vchr, 
                                    d.contactpersonphone_vchr, 
                                    d.contactpersonpc_chr, 
                                    d.patientrelation_vchr, 
                                    d.firstdate_dat, 
                                    d.isemployee_int, 
                                    d.status_int, 
                                    d.deactivate_dat, 
                                    d.operatorid_chr, 
                                    d.modify_dat, 
                                    d.optimes_int, 
                                    d.govcard_chr, 
                                    d.bloodtype_chr, 
                                    d.ifallergic_int, 
                                    d.allergicdesc_vchr, 
                                    d.difficulty_vchr, 
                                    d.insuredtotalmoney_mny, 
                                    d.insuredpaymoney_mny , 
                                    d.insuredpaytime_int, 
                                    d.insuredpayscale_dec, 
                                    d.seq_int, 
                                    d.action_type,
                                    d.operation_date
                                from 
                                     t_opr_bih_registerdetaillog d
                               where   
                                     d.registerid_chr = ?
                                     
                            order by d.operation_date ";

            try
            {
                //数据库服务
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                //根据传入的参数个数创建
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strRegisterid;
                // The service's return code replaces the privilege result, so the caller receives
                // the query's status rather than the privilege check's.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbRecord, objParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;

                // The exception is only logged. p_dtbRecord keeps whatever the service put in it,
                // which may still be the empty table created at the start.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(exp);
            }

            return returnValue;
        }   

        /// <summary>
        /// Follows the same flow as GetRegisterDetailLogByRegId, but reads the registration log and
        /// is checked under its own method name.
        /// </summary>
        [AutoComplete]
        public long GetRegisterLogByRegId(IPrincipal p_objPrincipal, string p_strRegisterid,
                                     out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            // As in the detail method, the out table exists before the possible early -1 return.
            p_dtbRecord = new DataTable();
            long returnValue = 0;
            //权限检查
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsRegisterLogSvc", "GetRegisterLogByRegId");
            if (returnValue < 0)
            {
                return (-1);
            }

            // The (+) is Oracle outer-join syntax on the pay-type side, so log rows whose
            // paytypeid_chr has no match in t_bse_patientpaytype are still returned, with
            // paytypename_vchr null. For example, three log rows for a registration, one with an
            // unmatched pay type, give three rows ordered by operation_date, one of them with a
            // null pay-type name.
            string sql = @"select r.registerid_chr, 
                                    r.modify_dat, 
                                    r.patientid_chr, 
                                    r.isbooking_int, 
                                    r.inpatientid_chr, 
                                    r.inpatient_dat, 
                                    r.deptid_chr, 
                                    r.areaid_chr, 
                                    r.bedid_chr, 
                                    r.type_int, 
                                    r.diagnose_vchr, 
                                    r.limitrate_mny, 
                                    r.inpatientcount_int, 
                                    r.state_int, 
                                    r.status_int, 
                                    r.operatorid_chr, 
                                    r.pstatus_int, 
                                    r.casedoctor_chr, 
                                    r.inpatientnotype_int, 
                                    r.des_vchr, 
                                    r.inareadate_dat, 
                                    r.mzdoctor_chr, 
                                    r.mzdiagnose_vchr, 
                                    r.diagnoseid_chr, 
                                    r.icd10diagid_vchr, 
                                    r.icd10diagtext_vchr, 
                                    r.isfromclinic, 
                                    r.clinicsayprepay, 
                                    r.paytypeid_chr, 
                                    r.bornnum_int, 
                                    r.relateregisterid_chr, 
                                    r.feestatus_int, 
                                    r.extendid_vchr, 
                                    r.nursing_class, 
                                    r.casedoctordept_chr, 
                                    r.cancelerid_chr, 
                                    r.cancel_dat, 
                                    r.seq_int, 
                                    r.action_type,
                                    r.operation_date,
                                    p.paytypename_vchr
                                from t_bse_patientpaytype p,
                                     t_opr_bih_registerlog r
                               where r.paytypeid_chr = p.paytypeid_chr(+) and  
                                     r.registerid_chr = ?
                            order by r.operation_date ";

            try
            {
                //数据库服务
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter matches the single ? on registerid_chr; the pay-type join needs no
                // binding.
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strRegisterid;
                // The query's status overwrites the privilege result and becomes the method's
                // return value.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbRecord, objParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;

                // Logging here keeps the failure away from the caller, who sees only the returned
                // code and the table.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(exp);
            }

            return returnValue;
        }   

    }
}
