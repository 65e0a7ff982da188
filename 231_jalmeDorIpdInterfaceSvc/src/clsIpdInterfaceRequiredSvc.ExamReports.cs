/*
 * Returns examination study records for one patient registration, as one parameterised select on
 * t_patientandstudyinfo filled into a DataTable, for the medical-technology station web service
 * named in the method comment.
 */
using System.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Interface.Svc
{
    public partial class clsIpdInterfaceRequiredSvc
    {
        /// <summary>
        /// 用于医技站WebService调用
        /// </summary>
        /// <param name="PatientID"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public long m_lngGetJianChaByPatientID(string PatientID, string Registerid, out DataTable table, string p_strHjalririaID)
        {
            long returnValue = -1;

            clsHRPTableService objHrpService = new clsHRPTableService();

            // Rows must match patientid, registerid_chr, status_int '1' and studystate '4'; the
            // two fixed values are literals, so only the two ? placeholders are bound, patient
            // first and registration second.
            string strReportSQL = @"select patientid,patientnamechinese,patientsex,patientage,
                                  patientbirthday,ageunit,appliephysician,appliedepartment,
                                  studybodypart,clinicdiagnose,clinicsymptom,studyrequesmemo,
                                  studypatientin,studypatientbed,payquantity,telephone,
                                  othercontact,studypatientout,charged,idchina,patientjob,
                                  studystate,chargedatetime,checkapply_vchr,patienttype_int,
                                  applydate_date,execdeptid_vchr,registerid_chr,applydate_dat,
                                  status_int,ordername_vchr,plandate_dat,historyresult_vchr,
                                  notes_vchr,patientvitalsigns_vchr,imageno,systemtype,
                                  modalitytype,modalityname,applyno,pacsstudyid,exampart,diagnosedoctor,
                                  diagnosetime,examdoctor,examdatetime,auditdoctr,auditdatetime,positive,examsee,examhint
                                  from t_patientandstudyinfo where patientid = ? and status_int = '1' and studystate = '4'  and registerid_chr = ?";

            // The out table is replaced by the one lngGetDataTableWithParameters produces; this
            // value only satisfies the out rule until then.
            table = new DataTable();

            IDataParameter[] objParam = null;

            objHrpService.CreateDatabaseParameter(2, out objParam);
            objParam[0].Value = PatientID;
            objParam[1].Value = Registerid;

            // The returned long is the data service's own status code, passed to the caller
            // unchanged.
            returnValue = objHrpService.lngGetDataTableWithParameters(strReportSQL, out table, objParam);

            objHrpService.Dispose();

            return returnValue;
        }
    }
}
