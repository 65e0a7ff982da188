/*
 * Inserts one requisition row into t_patientandstudyinfo for the clsLandwind route. Patient,
 * doctor, diagnosis and charge details are copied from a clsApplyRecord into 23 positional
 * parameters. The source system decides which identifier fills studypatientin and which number
 * goes in PATIENTTYPE_INT. Failures are logged and swallowed, so the method returns the execute
 * result, or 0 when an exception occurred.
 */
using System;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Ris.Utility
{
    public class clsLandwind_ModifySvc
    {
        /// <summary>
        /// Unlike the BS route, this writes only the one row: no part rows, sequence ID, type name
        /// or readed/charged flags.
        /// </summary>
        public long m_lngAdd(clsApplyRecord p_objApply)
        {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            long lngRecAffected = 0;
            IDataParameter[] objParams = null;
            // 23 columns and 23 placeholders bound by position, so each parameter index must stay
            // aligned with its column; for example, index 16 (card number) fills studypatientout
            // and index 18 fills checkapply_vchr.
            string strSql = @"insert into t_patientandstudyinfo
                                            (patientid, patientnamechinese, patientsex, patientage, ageunit,
                                             appliephysician, appliedepartment, studybodypart,
                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin,
                                             studypatientbed, payquantity, telephone, othercontact,
                                             studypatientout, idchina, checkapply_vchr, PATIENTTYPE_INT,applydate_dat,execdeptid_vchr,
                                             ORDERNAME_VCHR
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,?,?,
                                             ?
                                            )";
            try
            {
                objHRPSvc.CreateDatabaseParameter(23, out objParams);

                objParams[0].Value = p_objApply.m_strPatientID;
                objParams[1].Value = p_objApply.m_strName;
                objParams[2].Value = p_objApply.m_strSex;
                // An age containing 月, such as "6月", gets unit 月, and any other age gets 岁. A null
                // age throws and is logged, and the method returns 0.
                if (p_objApply.m_strAge.IndexOf("月") >= 0)
                    objParams[4].Value = "月";
                else
                    objParams[4].Value = "岁";
                objParams[3].Value = p_objApply.m_strAge;
                objParams[5].Value = p_objApply.m_strDoctorName;
                objParams[6].Value = p_objApply.m_strDepartment;
                objParams[7].Value = p_objApply.m_strDiagnosePart;
                objParams[8].Value = p_objApply.m_strDiagnose;
                objParams[9].Value = p_objApply.m_strClinicSymptom;
                objParams[10].Value = p_objApply.m_strDiagnoseAim;

                // Picks studypatientin by source: 2 uses the BIH number even when it is empty, 3
                // stores an empty string, and 1, 4 and any other value use the source item ID.
                switch (p_objApply.m_objAttachRelation.m_intSysFrom)
                {
                    case 1:
                        objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                        break;
                    case 2:
                        objParams[11].Value = p_objApply.m_strBIHNO;
                        break;
                    case 3:
                        objParams[11].Value = "";
                        break;
                    case 4:
                        objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                        break;
                    default:
                        objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                        break;
                }

                objParams[12].Value = p_objApply.m_strBedNO;
                // m_objChargeItem must be a clsOutpatientTestRecipeDe_VO. Any other type makes
                // this cast throw, so the row is not inserted and 0 is returned.
                objParams[13].Value = ((clsOutpatientTestRecipeDe_VO)p_objApply.m_objChargeItem).m_decTolPrice;
                objParams[14].Value = p_objApply.m_strTel;
                objParams[15].Value = p_objApply.m_strAddress;
                objParams[16].Value = p_objApply.m_strCardNO;
                objParams[17].Value = p_objApply.m_strExtraNO;
                objParams[18].Value = p_objApply.m_strApplyID;
                // Source 1 gives 0, 2 gives 1, 4 gives 2, and 3 or any other value gives 0.
                switch (p_objApply.m_objAttachRelation.m_intSysFrom)
                {
                    case 1:
                        objParams[19].Value = 0;
                        break;
                    case 2:
                        objParams[19].Value = 1;
                        break;
                    case 4:
                        objParams[19].Value = 2;//体检
                        break;
                    default:
                        objParams[19].Value = 0;
                        break;
                }

                objParams[20].Value = DateTime.Now;
                objParams[21].Value = p_objApply.m_strExcuteDeptID;
                objParams[22].Value = p_objApply.m_objChargeItem.m_strItemName;
                // lngRecAffected is filled by the service but not returned; callers only see
                // lngRes.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecAffected, objParams);
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on both success and failure, so the service is released even after a logged
                // exception.
                objHRPSvc.Dispose();
            }
            return lngRes;
        }
    }
}
