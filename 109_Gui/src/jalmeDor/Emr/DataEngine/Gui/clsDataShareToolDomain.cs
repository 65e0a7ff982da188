/*
 * Reads a patient's medical-record content from remote services, keyed by a register ID, and hands
 * it to GUI callers as plain string structs or as typed record objects. Calls go to four service
 * interfaces. A proxy is built on demand through clsServiceProxyFactory.Create in each method, and
 * the class keeps no fields, so the methods do not depend on one another and may be called in any
 * order. Methods that receive a DataTable read fixed column names and turn each value into a
 * string. The remaining methods hand the service's typed object or array straight back with its
 * status. Single-record methods accept exactly one row as a hit, and list methods build one array
 * element per row in the order the table holds them.
 */
using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Gui
{
    /// <summary>
    /// This is a thin client over the record services. Each method creates a service proxy, passes
    /// the current hjalriria ID, and copies the result into a plain share struct.
    /// clsGlobalValueTool.m_OblGlobalHjalriria must be set before any method is called, because
    /// every call reads its ID. The usual status convention is as follows: a service result of 0 or
    /// below is returned unchanged, and 1 means the service succeeded, even if nothing was found.
    /// </summary>
    public class clsDataShareToolDomain
    {
        /// <summary>
        /// 第一次病程分享
        /// </summary>
        public long m_lngGetFirstDiseaseInfoShareValue(string p_strRegisterID,out stuFirstDiseaseInfoShare p_stuShare)
        {
            // An out struct must have every field assigned before any return, so all seven fields
            // are blanked first. Because of this, the early returns at the status check and the
            // row-count check hand back empty strings rather than unassigned fields.
            p_stuShare.m_strRecord = "";
            p_stuShare.m_strMain = "";
            p_stuShare.m_strDiagnose = "";
            p_stuShare.m_strDiagnoseDist = "";
            p_stuShare.m_strTreatPlan = "";
            p_stuShare.m_strDiffDiagnose = "";
            p_stuShare.m_strchubu = "";

            // The service fills this through its out parameter. It must be non-null whenever the
            // service returns 0 or more, because Rows is read below without a null check.
            DataTable dtbResult;

            // A new proxy is created on every call. Nothing is cached, since the class holds no
            // fields to keep one in.
            Inf_clsGeneralDiseaseRecordShareService objService = clsServiceProxyFactory.Create<Inf_clsGeneralDiseaseRecordShareService>();

            // Every lookup is scoped to the hjalriria held in the global settings, not to one
            // passed by the caller.
            long lngResult = objService.m_lngGetFirstDiseaseInfoShareValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // Only a negative status is passed straight through here. A status of 0 still goes on
            // to the row check, so a status of 0 with exactly one row returns 1 with the fields
            // filled, and a status of 0 with no rows returns 0.
            if (lngResult < 0) return lngResult;
            else if (dtbResult.Rows.Count != 1) return 0;
            else
            {
                // Each column name must exist in the returned table, because the DataRow indexer
                // throws on an unknown name. A DBNull value turns into an empty string through
                // ToString, so a null column and a missing record look alike to the caller.
                p_stuShare.m_strchubu = dtbResult.Rows[0]["chubudicussright"].ToString();
                p_stuShare.m_strMain = dtbResult.Rows[0]["MostlyContent_Right"].ToString();
                p_stuShare.m_strDiagnose = dtbResult.Rows[0]["OriginalDiagnose_Right"].ToString();
                p_stuShare.m_strDiagnoseDist = dtbResult.Rows[0]["ThereunderDiagnose_Right"].ToString();
                p_stuShare.m_strDiffDiagnose = dtbResult.Rows[0]["DiagnoseDiffe_Right"].ToString();
                p_stuShare.m_strTreatPlan = dtbResult.Rows[0]["CurePlan_Right"].ToString();

                // The return is 1 for any non-negative service status once one row is found, so a
                // service value of 0 and a service value of 5 both become 1 here.
                return 1;
            }
        }

        /// <summary>
        /// Follows the same flow as m_lngGetFirstDiseaseInfoShareValue against the same service,
        /// but fills the struct that keeps separate CHH/CHN and W fields. A negative status is
        /// passed through, any row count other than one gives 0 with blank fields, and exactly one
        /// row gives 1.
        /// </summary>
        public long m_lngGetFirstDiseaseInfo_CHNShareValue(string p_strRegisterID, out stuFirstDiseaseInfoShare_CHN p_stuShare)
        {
            
            // Every field is blanked first so that the out struct is fully assigned on the two
            // early returns. Callers then receive empty strings, never nulls, from this method.
            p_stuShare.m_strMain = "";
            p_stuShare.m_strDiagnose = "";
            p_stuShare.m_strDiagnoseDistCHH = "";
            p_stuShare.m_strDiagnoseDistW = "";
            p_stuShare.m_strTreatPlan = "";
            p_stuShare.m_strDiffDiagnoseCHN = "";
            p_stuShare.m_strDiffDiagnoseW = "";
            DataTable dtbResult;

            Inf_clsGeneralDiseaseRecordShareService objService = clsServiceProxyFactory.Create<Inf_clsGeneralDiseaseRecordShareService>();

            // The service hands back its status and a table. dtbResult must be non-null whenever
            // the status is 0 or above, since Rows.Count is read next.
            long lngResult = objService.m_lngGetFirstDiseaseInfo_CHNShareValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            if (lngResult < 0) return lngResult;
            else if (dtbResult.Rows.Count != 1) return 0;
            else
            {
                p_stuShare.m_strMain = dtbResult.Rows[0]["MostlyContent_Right"].ToString();
                p_stuShare.m_strDiagnose = dtbResult.Rows[0]["OriginalDiagnose_Right"].ToString();
                // ThereunderDiagnose_Right and DiagnoseDiffe_Right feed the W fields here, while
                // the two IDENTIFY columns below feed the CHH and CHN fields. Swapping these pairs
                // would swap what the screens show, and the compiler would not notice because all
                // the fields are strings.
                p_stuShare.m_strDiagnoseDistW = dtbResult.Rows[0]["ThereunderDiagnose_Right"].ToString();
                p_stuShare.m_strDiffDiagnoseW = dtbResult.Rows[0]["DiagnoseDiffe_Right"].ToString();
                p_stuShare.m_strTreatPlan = dtbResult.Rows[0]["CurePlan_Right"].ToString();
                p_stuShare.m_strDiagnoseDistCHH = dtbResult.Rows[0]["IDENTIFYRESTON_RIGHT"].ToString();
                p_stuShare.m_strDiffDiagnoseCHN = dtbResult.Rows[0]["IDENTIFYDIAGNOSE_RIGHT"].ToString();

                return 1;
            }
        }
        /// <summary>
        /// Passes the service's typed content array and its status straight back, with no row
        /// mapping. The result is whatever the service leaves in the ref argument.
        /// </summary>
        public long m_lngGetPatientAllMainRecord(string p_strRegisterID, out clsInpatMedRecContent[] p_objContentArr)
        {
            Inf_clsInpatMedRecServ objService = clsServiceProxyFactory.Create<Inf_clsInpatMedRecServ>();
            // C# requires an out parameter to be definitely assigned before it is passed by ref,
            // so it is set to null first. If the service leaves the argument untouched, the caller
            // receives null together with the service's status.
            p_objContentArr = null;
            return objService.m_lngGetPatientAllMainRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objContentArr);
        }

        /// <summary>
        /// Looks up item content for one record type, one register ID and one open date. The
        /// service's status and item array are returned unchanged.
        /// </summary>
        public long m_lngGetItemRecord(string p_strTypeID,string p_strRegisterID,DateTime p_dtmOpenDate, out clsInpatMedRec_Item[] p_objItemContentArr) 
        {
            Inf_clsInpatMedRecServ objService = clsServiceProxyFactory.Create<Inf_clsInpatMedRecServ>();
            // Null is both the value the ref pass requires and the result the caller sees if the
            // service writes nothing.
            p_objItemContentArr = null;
            // p_dtmOpenDate travels as a DateTime. Several other calls in this class pass dates as
            // preformatted strings instead.
            return objService.m_lngGetItemRecord( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strTypeID, p_strRegisterID, p_dtmOpenDate, ref p_objItemContentArr);
        }

        /// <summary>
        /// 获取类别名称
        /// </summary>
        public long m_lngGetTypeName(ref clsInpatMedRec_Type p_objContent)
        {
            // The caller's object goes in by ref so that the service can fill it or replace it.
            // Whatever the service leaves there is what the caller gets back, together with the
            // unchanged status.
            Inf_clsInpatMedRecServ objService = clsServiceProxyFactory.Create<Inf_clsInpatMedRecServ>();
            return objService.m_lngGetTypeName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_objContent);
        }

        /// <summary>
        /// 获取最近的一次病程
        /// </summary>
        public long m_lngGetLatestDiseaseRecord(string p_strRegisterID,string p_strCreateDate, out stuGeneralDiseaseInfoShare p_stuResult)
        {
            // Calling new on a struct sets every string field to null. When the service status is
            // 0 or below, the method returns before the fields are blanked, so callers see null
            // fields on that path and empty strings on the not-found path.
            p_stuResult = new stuGeneralDiseaseInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            // p_strCreateDate is forwarded as text, without any parsing or formatting. Its format
            // is whatever the caller supplies.
            long lngResult = objService.m_lngGetLatestDiseaseRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_strCreateDate, out dtbResult);
            // A status of 0 is returned as it is and stops the read, unlike the two first-disease
            // methods. dtbResult is touched only when the status is positive.
            if (lngResult <= 0) return lngResult;
            else
            {
                // One row fills the title and the content, and zero rows or several rows blank
                // both fields. In every one of these cases the method returns 1, so the caller has
                // to test the strings rather than the status to learn whether a record was found.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strRecordTitle = dtbResult.Rows[0]["RecordTitle"].ToString();
                    p_stuResult.m_strRecordContent = dtbResult.Rows[0]["RecordContent_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strRecordTitle = "";
                    p_stuResult.m_strRecordContent = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// Reads one record of the OutHjalriria kind into six fields. The status handling matches
        /// m_lngGetLatestDiseaseRecord: a status of 0 or below is returned with null fields, and
        /// otherwise the method returns 1 with either the row's values or empty strings.
        /// </summary>
        public long m_lngGetOutHjalririaShareValue(string p_strRegisterID, out stuOutHjalririaInfoShare p_stuResult)
        {
            // All six fields start as null, and they are replaced only after the service reports a
            // positive status.
            p_stuResult = new stuOutHjalririaInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetOutHjalririaShareValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is returned unchanged, and the table is not read on that
            // path.
            if (lngResult <= 0) return lngResult;
            else
            {
                // Only exactly one row fills the fields. Any other count takes the blanking
                // branch, and the method still returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    // Inhjalririaby_Right feeds m_strDiaHistory. The field names do not follow the
                    // column names on this line, so check the mapping before renaming either side.
                    p_stuResult.m_strDiaHistory = dtbResult.Rows[0]["Inhjalririaby_Right"].ToString();
                    p_stuResult.m_strInHjalririaCircs = dtbResult.Rows[0]["Inhjalririacase_Right"].ToString();
                    p_stuResult.m_strInHjalririaDia = dtbResult.Rows[0]["Inhjalririadiagnose_Right"].ToString();
                    p_stuResult.m_strOutHjalririaAdvice = dtbResult.Rows[0]["Outhjalririaadvice_Right"].ToString();
                    p_stuResult.m_strOutHjalririaCircs = dtbResult.Rows[0]["Outhjalririacase_Right"].ToString();
                    p_stuResult.m_strOutHjalririaDia = dtbResult.Rows[0]["Outhjalririadiagnose_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strDiaHistory = "";
                    p_stuResult.m_strInHjalririaCircs = "";
                    p_stuResult.m_strInHjalririaDia = "";
                    p_stuResult.m_strOutHjalririaAdvice = "";
                    p_stuResult.m_strOutHjalririaCircs = "";
                    p_stuResult.m_strOutHjalririaDia = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// A single-item counterpart of m_lngGetItemRecord. It is keyed by type, register and item
        /// ID instead of an open date, and it returns one item object plus the unchanged service
        /// status.
        /// </summary>
        public long m_lngGetOneItemValue(string p_strTypeID, string p_strRegisterID, string p_strItemID, out clsInpatMedRec_Item p_objContent)
        {
            Inf_clsInpatMedRecServ objService = clsServiceProxyFactory.Create<Inf_clsInpatMedRecServ>();
            // As in the other pass-through methods, the parameter is set to null so it can go by
            // ref. It stays null if the service does not set it.
            p_objContent = null;
            return objService.m_lngGetOneItemValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strTypeID, p_strRegisterID, p_strItemID, ref p_objContent);
        }

        /// <summary>
        /// 获取最近的一次交班记录
        /// </summary>
        public long m_lngGetLatestHandOverRecord(string p_strRegisterID, out stuHandOverInfoShare p_stuResult)
        {
            // Every field is null until a positive status reaches the row check.
            p_stuResult = new stuHandOverInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();
            DataTable dtbResult;

            long lngResult = objService.m_lngGetLatestHandOverRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is returned unchanged, without reading dtbResult.
            if (lngResult <= 0)return lngResult;
	        else
            {
                // Exactly one row is required. Several rows are treated like none: all four fields
                // become empty strings and the method returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    // The column names here are lower case while other methods use upper or mixed
                    // case. DataTable column lookup by name falls back to a case-insensitive match
                    // when no exact match exists, so these still resolve.
                    p_stuResult.m_strOriginalDiagnose = dtbResult.Rows[0]["originaldiagnose_right"].ToString();
                    p_stuResult.m_strCurrentDiagnose = dtbResult.Rows[0]["currentdiagnose_right"].ToString();
                    p_stuResult.m_strCaseHistory = dtbResult.Rows[0]["casehistory_right"].ToString();
                    p_stuResult.m_strReferral = dtbResult.Rows[0]["referral_right"].ToString();
                }
                else
                {
                    p_stuResult.m_strOriginalDiagnose = "";
                    p_stuResult.m_strCurrentDiagnose = "";
                    p_stuResult.m_strCaseHistory = "";
                    p_stuResult.m_strReferral = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// 获取最近的一次接班记录
        /// </summary>
        public long m_lngGetLatestTakeOverRecord(string p_strRegisterID,out stuTakeOverInfoShare p_stuResult)
        {
            // Same shape and the same four columns as m_lngGetLatestHandOverRecord, but read
            // through its own service call into its own struct type. The two structs have
            // identical fields and still cannot be assigned to each other.
            p_stuResult = new stuTakeOverInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();
            DataTable dtbResult;

            long lngResult = objService.m_lngGetLatestTakeOverRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below ends the call with the four fields left null.
            if (lngResult <= 0) return lngResult;
            else 
            {
                // One row fills all four fields. Any other count blanks them, and the method still
                // returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strOriginalDiagnose = dtbResult.Rows[0]["originaldiagnose_right"].ToString();
                    p_stuResult.m_strCurrentDiagnose = dtbResult.Rows[0]["currentdiagnose_right"].ToString();
                    p_stuResult.m_strCaseHistory = dtbResult.Rows[0]["casehistory_right"].ToString();
                    p_stuResult.m_strReferral = dtbResult.Rows[0]["referral_right"].ToString();
                }
                else
                {
                    p_stuResult.m_strOriginalDiagnose = "";
                    p_stuResult.m_strCurrentDiagnose = "";
                    p_stuResult.m_strCaseHistory = "";
                    p_stuResult.m_strReferral = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// 获取最近的一次转科记录
        /// </summary>
        public long m_lngGetLatestConveyRecord(string p_strRegisterID, out stuConveyInfoShare p_stuResult)
        {
            // All six fields start as null, and they are replaced only after a positive service
            // status.
            p_stuResult = new stuConveyInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestConveyRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is handed back as it is, so callers see null fields together
            // with that status.
            if (lngResult <= 0) return lngResult;
	        else 
            {
                // The six columns map one to one onto the fields. Zero rows or several rows give
                // empty strings and a return of 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strOriginaldiagnose = dtbResult.Rows[0]["Originaldiagnose_Right"].ToString();
                    p_stuResult.m_strConveydiagnose = dtbResult.Rows[0]["Conveydiagnose_Right"].ToString();
                    p_stuResult.m_strCaseHistory = dtbResult.Rows[0]["Casehistory_Right"].ToString();
                    p_stuResult.m_strConsultation = dtbResult.Rows[0]["Consultation_Right"].ToString();
                    p_stuResult.m_strConveyreason = dtbResult.Rows[0]["Conveyreason_Right"].ToString();
                    p_stuResult.m_strNotice = dtbResult.Rows[0]["Notice_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strOriginaldiagnose = "";
                    p_stuResult.m_strConveydiagnose = "";
                    p_stuResult.m_strCaseHistory = "";
                    p_stuResult.m_strConsultation = "";
                    p_stuResult.m_strConveyreason = "";
                    p_stuResult.m_strNotice = "";
                }
                return 1;
            }

        }

        /// <summary>
        /// 获取最近的一次转歼记录
        /// </summary>
        public long m_lngGetLatestTurnInRecord(string p_strRegisterID, out stuTurnInInfoShare p_stuResult)
        {
            // The struct's fields stay null until a positive status reaches the row check.
            p_stuResult = new stuTurnInInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestTurnInRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below returns before any field is written.
            if (lngResult <= 0) return lngResult;
	        else
            {
                // Exactly one row fills the five fields. Any other row count blanks them and still
                // returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strCaseBeforeTurnin = dtbResult.Rows[0]["Casebeforeturnin_Right"].ToString();
                    p_stuResult.m_strTurnInReason = dtbResult.Rows[0]["Turninreason_Right"].ToString();
                    p_stuResult.m_strTurnInDiagnose = dtbResult.Rows[0]["Turnindiagnose_Right"].ToString();
                    p_stuResult.m_strCaseAfterTurnIn = dtbResult.Rows[0]["Caseafterturnin_Right"].ToString();
                    p_stuResult.m_strReferral = dtbResult.Rows[0]["Referral_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strCaseBeforeTurnin = "";
                    p_stuResult.m_strTurnInReason = "";
                    p_stuResult.m_strTurnInDiagnose = "";
                    p_stuResult.m_strCaseAfterTurnIn = "";
                    p_stuResult.m_strReferral = "";
                }
                return 1;
            }
        }

        /// <summary>
        /// 获取最近的一次病危病重记录
        /// </summary>
        public long m_lngGetLatestDiseaseSummaryRecord(string p_strRegisterID, out stuDiseaseSummaryInfoShare p_stuResult)
        {
            // Fields start null and stay null if the service status is 0 or below.
            p_stuResult = new stuDiseaseSummaryInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestDiseaseSummaryRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // The table is read only after a positive status.
            if (lngResult <= 0) return lngResult;
	        else
            {
                // One row fills six fields. Any other count leaves six empty strings with a return
                // of 1.
                if (dtbResult.Rows.Count == 1)
                {
                    // Diagnoseby_Right, Inhjalririacase_Right and Inhjalririadiagnose_Right are
                    // column names also read by the death-record and OutHjalriria methods. Each
                    // method reads them from its own service query, so a change to one query does
                    // not carry over to the others.
                    p_stuResult.m_strDiagnoseby = dtbResult.Rows[0]["Diagnoseby_Right"].ToString();
                    p_stuResult.m_strInhjalririacase = dtbResult.Rows[0]["Inhjalririacase_Right"].ToString();
                    p_stuResult.m_strInhjalririadiagnose = dtbResult.Rows[0]["Inhjalririadiagnose_Right"].ToString();
                    p_stuResult.m_strCurrentcase = dtbResult.Rows[0]["Currentcase_Right"].ToString();
                    p_stuResult.m_strCurrentdiagnose = dtbResult.Rows[0]["Currentdiagnose_Right"].ToString();
                    p_stuResult.m_strReferral = dtbResult.Rows[0]["Referral_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strDiagnoseby = "";
                    p_stuResult.m_strInhjalririacase = "";
                    p_stuResult.m_strInhjalririadiagnose = "";
                    p_stuResult.m_strCurrentcase = "";
                    p_stuResult.m_strCurrentdiagnose = "";
                    p_stuResult.m_strReferral = "";
                }

                return 1;
            }
        }


        /// <summary>
        /// 获取所有的查房记录
        /// </summary>
        public long m_lngGetAllCheckRoomRecord(string p_strRegisterID, out stuCheckRoomInfoShare[] p_stuResult)
        {
            // The array stays null until rows are found. The caller gets null both when the status
            // is 0 or below and when a positive status brings back no rows, but only the second
            // case returns 1.
            p_stuResult = null;

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetAllCheckRoomRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // Negative and zero statuses end the call here, with the array left null.
            if (lngResult <= 0) return lngResult;
	        else
            {
                // Each row becomes one element, in the order the table holds the rows. This method
                // does no sorting.
                if(dtbResult.Rows.Count > 0)
                {
                    // Array elements of a struct type start zeroed, and each field below is
                    // written in place through the index, so no element needs its own new.
                    p_stuResult = new stuCheckRoomInfoShare[dtbResult.Rows.Count];
                    for (int i = 0;i < dtbResult.Rows.Count;i++)
                    {
                        p_stuResult[i].m_strPatientstate = dtbResult.Rows[i]["Patientstate_Right"].ToString();
                        p_stuResult[i].m_strDifferentiatediagnose = dtbResult.Rows[i]["Differentiatediagnose_Right"].ToString();
                        p_stuResult[i].m_strDiagnose = dtbResult.Rows[i]["Diagnose_Right"].ToString();
                        p_stuResult[i].m_strCurrentcure = dtbResult.Rows[i]["Currentcure_Right"].ToString();
                        p_stuResult[i].m_strNextcure = dtbResult.Rows[i]["Nextcure_Right"].ToString();
                        // createdate is passed through Convert.ToDateTime and rewritten with the
                        // pattern yyyy-MM-dd HH:mm:ss on a 24-hour clock. A time of 14:05:09
                        // therefore appears as 14:05:09 and never as 2:05:09 PM. A DBNull value,
                        // or one that cannot convert to DateTime, makes the conversion throw.
                        p_stuResult[i].m_strCreateDate = Convert.ToDateTime(dtbResult.Rows[i]["createdate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                // The return is 1 whenever the status was positive, whether or not any rows came
                // back.
                return 1;
            }

        }

        /// <summary>
        /// 获取病例讨论的内容
        /// </summary>
        public long m_lngGetLatestCaseDiscussRecord(string p_strRegisterID, out stuCaseDiscussInfoShare p_stuResult)
        {
            // Fields are null until the status check passes.
            p_stuResult = new stuCaseDiscussInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestCaseDiscussRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is returned without reading the table.
            if (lngResult <= 0) return lngResult;
            else 
            {
                // Only the address and the discussion content are read. One row fills both of
                // them, and any other count leaves empty strings.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strAddress = dtbResult.Rows[0]["Address_Right"].ToString();
                    p_stuResult.m_strDiscusscontent = dtbResult.Rows[0]["Discusscontent_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strAddress = "";
                    p_stuResult.m_strDiscusscontent = "";
                }
                return 1;
            }
        }

        /// <summary>
        /// 获取术前讨论的内容
        /// </summary>
        public long m_lngGetLatestBeforeOperationDiscussRecord(string p_strRegisterID, out stuBeforeOperationDiscussInfoShare p_stuResult)
        {
            // Same two columns and same handling as m_lngGetLatestCaseDiscussRecord, but through
            // its own service call and its own struct type.
            p_stuResult = new stuBeforeOperationDiscussInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestBeforeOperationDiscussRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below ends the call with both fields null.
            if (lngResult <= 0) return lngResult;
	        else
            {
                // Exactly one row fills both fields. Zero rows or several rows blank them and
                // return 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strAddress = dtbResult.Rows[0]["Address_Right"].ToString();
                    p_stuResult.m_strDiscusscontent = dtbResult.Rows[0]["Discusscontent_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strAddress = "";
                    p_stuResult.m_strDiscusscontent = "";
                }
                return 1;
            }
        }

        /// <summary>
        /// 获取死亡病例讨论记录内容
        /// </summary>
        public long m_lngGetLatestDeadCaseDiscussRecord(string p_strRegisterID, out stuDeadCaseDiscussInfoShare p_stuResult)
        {
            // Fields start null and remain null on a status of 0 or below.
            p_stuResult = new stuDeadCaseDiscussInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestDeadCaseDiscussRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // The table is read only after a positive status.
            if (lngResult <= 0) return lngResult;
	        else
            {
                // Address_Right and Discusscontent_Right are read as in the other discussion
                // methods. Three further columns are read after them.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strAddress = dtbResult.Rows[0]["Address_Right"].ToString();
                    p_stuResult.m_strDiscusscontent = dtbResult.Rows[0]["Discusscontent_Right"].ToString();
                    p_stuResult.m_strDeaddiagnose = dtbResult.Rows[0]["Deaddiagnose_Right"].ToString();
                    p_stuResult.m_strDeadreason = dtbResult.Rows[0]["Deadreason_Right"].ToString();
                    p_stuResult.m_strUseforreference = dtbResult.Rows[0]["Useforreference_Right"].ToString();
                }
                else
                {
                    // With no single row, all five fields become empty strings, and the status
                    // returned is still 1.
                    p_stuResult.m_strAddress = "";
                    p_stuResult.m_strDiscusscontent = "";
                    p_stuResult.m_strDeaddiagnose = "";
                    p_stuResult.m_strDeadreason = "";
                    p_stuResult.m_strUseforreference = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// 获取死亡记录内容
        /// </summary>
        public long m_lngGetLatestDeadRecord(string p_strRegisterID, out stuDeadInfoShare p_stuResult)
        {
            // The six fields are null until a positive status reaches the row check.
            p_stuResult = new stuDeadInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestDeadRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is returned as it is.
            if (lngResult <= 0) return lngResult;
            else
            {
                // One row fills six fields. Any other count leaves empty strings and returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strInhjalririacase = dtbResult.Rows[0]["Inhjalririacase_Right"].ToString();
                    p_stuResult.m_strOriginaldiagnose = dtbResult.Rows[0]["Originaldiagnose_Right"].ToString();
                    p_stuResult.m_strDiagnoseby = dtbResult.Rows[0]["Diagnoseby_Right"].ToString();
                    p_stuResult.m_strDeaddiagnose = dtbResult.Rows[0]["Deaddiagnose_Right"].ToString();
                    p_stuResult.m_strDeadreason = dtbResult.Rows[0]["Deadreason_Right"].ToString();
                    p_stuResult.m_strExperience = dtbResult.Rows[0]["Experience_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strInhjalririacase = "";
                    p_stuResult.m_strOriginaldiagnose = "";
                    p_stuResult.m_strDiagnoseby = "";
                    p_stuResult.m_strDeaddiagnose = "";
                    p_stuResult.m_strDeadreason = "";
                    p_stuResult.m_strExperience = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// 获取所有的病程记录
        /// </summary>
        public long m_lngGetAllDiseaseRecord(string p_strRegisterID, out stuDiseaseType[] p_stuDiseaseType)
        {
            // The array stays null until rows are found. A status of 0 or below returns that
            // status with the array null, and a positive status with no rows returns 1 with the
            // array still null.
            p_stuDiseaseType = null;

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetAllDiseaseRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            if (lngResult <= 0) return lngResult;
	        else 
            {
                if (dtbResult.Rows.Count > 0)
                {
                    // The array is sized from the row count, so its length always equals the
                    // number of rows returned.
                    p_stuDiseaseType = new stuDiseaseType[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // createdate is copied with plain ToString. When the column holds a
                        // DateTime, the text follows the current culture, unlike the fixed pattern
                        // used in m_lngGetAllCheckRoomRecord. A DBNull value gives an empty string
                        // instead of throwing.
                        p_stuDiseaseType[i].m_strDiseaseTime = dtbResult.Rows[i]["createdate"].ToString();
                        // m_strDiseaseType takes the recordtitle column and m_strDiseaseContent
                        // takes recordcontent_right.
                        p_stuDiseaseType[i].m_strDiseaseType = dtbResult.Rows[i]["recordtitle"].ToString();
                        p_stuDiseaseType[i].m_strDiseaseContent = dtbResult.Rows[i]["recordcontent_right"].ToString();
                    }
                }

                return 1;
            }
        }

        /// <summary>
        /// 获取会诊记录结构体
        /// </summary>
        public long m_lngGetAllConsultation(string p_strRegisterID, out stuConsultation[] p_stuConsultation)
        {
            // The array stays null on every path except the one with a non-empty table.
            p_stuConsultation = null;

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetAllConsultation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is returned before the table is examined.
            if (lngResult <= 0) return lngResult;
            else
            {
                // This is the one list method here that checks the table for null. A positive
                // status with a null table therefore returns 1 and a null array.
                if (dtbResult != null)
                {
                    int m_intCount = dtbResult.Rows.Count;

                    // An empty table returns -1 rather than 1. A negative result from this method
                    // can therefore come either from the service or from a table with no
                    // consultation rows, and the array is null in both cases.
                    if (!(m_intCount > 0))
                    {
                        return -1;
                    }

                    // One element is allocated per row, so the array length matches the
                    // consultation count exactly.
                    p_stuConsultation = new stuConsultation[m_intCount];

                    DataRow dtrConsultationRow = null;
                    for (int i = 0; i < m_intCount; i++)
                    {
                        p_stuConsultation[i] = new stuConsultation();

                        dtrConsultationRow = dtbResult.Rows[i];
                        // consultationidea_right feeds m_strConsultationReply. The other columns
                        // carry the same meaning as their field names.
                        p_stuConsultation[i].m_strConsultationReply = dtrConsultationRow["consultationidea_right"].ToString();
                        p_stuConsultation[i].m_strCaseHistory = dtrConsultationRow["CASEHISTORY_RIGHT"].ToString();
                        p_stuConsultation[i].m_strConsultationOrder = dtrConsultationRow["CONSULTATIONORDER_RIGHT"].ToString();
                        // CREATEDATE is converted and formatted as in m_lngGetAllCheckRoomRecord.
                        // A DBNull or non-date value throws here and stops the whole array.
                        p_stuConsultation[i].m_strCreateDate = Convert.ToDateTime(dtrConsultationRow["CREATEDATE"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }

                return 1;
            }

        }

        /// <summary>
        /// 获取抢救记录结构体
        /// </summary>
        public long m_lngGetLatestSaveRecord(string p_strRegisterID, out stuSaveInfoShare p_stuResult)
        {
            // Fields start null and remain null on a status of 0 or below.
            p_stuResult = new stuSaveInfoShare();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestSaveRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // The table is read only after a positive status.
            if (lngResult <= 0) return lngResult;
	        else
            {
                // One row fills five fields. Any other count blanks them and returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strDiseasename = dtbResult.Rows[0]["Diseasename_Right"].ToString();
                    p_stuResult.m_strDiseasechangecase = dtbResult.Rows[0]["Diseasechangecase_Right"].ToString();
                    p_stuResult.m_strSavedeal = dtbResult.Rows[0]["Savedeal_Right"].ToString();
                    p_stuResult.m_strSaveresult = dtbResult.Rows[0]["Saveresult_Right"].ToString();
                    // Attendpeople_Right feeds the field named m_Attendpeople.
                    p_stuResult.m_Attendpeople = dtbResult.Rows[0]["Attendpeople_Right"].ToString();
                }
                else
                {
                    p_stuResult.m_strDiseasename = "";
                    p_stuResult.m_strDiseasechangecase = "";
                    p_stuResult.m_strSavedeal = "";
                    p_stuResult.m_strSaveresult = "";
                    p_stuResult.m_Attendpeople = "";
                }

                return 1;
            }

        }

        /// <summary>
        /// 获取最近的一次手术记录
        /// </summary>
        public long m_lngGetLatestOperationInfo(string p_strRegisterID, DateTime p_dtmRecordDate, out stuLatestOperationValue p_stuResult)
        {
            // Fields start null and stay null if the status is 0 or below.
            p_stuResult = new stuLatestOperationValue();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            // The record date is moved to the last second of its day. Date drops the time,
            // AddDays(1) moves to the next midnight, and AddSeconds(-1) steps back one second. A
            // record date of 09:30 on day D therefore becomes D 23:59:59, and every time on day D
            // maps to the same string in yyyy-MM-dd HH:mm:ss form.
            long lngResult = objService.m_lngGetLatestOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_dtmRecordDate.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), out dtbResult);
            
            // A status of 0 or below is returned without reading the table.
            if (lngResult <= 0) return lngResult;
            else
            {
                // One row fills all five fields as text. OPERATIONBEGINDATE is taken with plain
                // ToString, so it does not follow the fixed pattern used for the query argument.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.m_strOperationBeginDate = dtbResult.Rows[0]["OPERATIONBEGINDATE"].ToString();
                    p_stuResult.m_strOperationName = dtbResult.Rows[0]["OPERATIONNAME"].ToString();
                    p_stuResult.m_strAnaesthesiaCategoryDosage = dtbResult.Rows[0]["ANAESTHESIACATEGORYDOSAGE"].ToString();
                    p_stuResult.m_strDiagnoseAfterOperation = dtbResult.Rows[0]["DIAGNOSEAFTEROPERATION"].ToString();
                    p_stuResult.m_strOperationProcess = dtbResult.Rows[0]["OPERATIONPROCESS"].ToString();
                }
                else
                {
                    // When no single row is found, the begin date is set to the current local time
                    // in the culture's default format instead of an empty string. An empty begin
                    // date never marks the not-found case; only the other four fields are empty on
                    // that path.
                    p_stuResult.m_strOperationBeginDate = DateTime.Now.ToString();
                    p_stuResult.m_strOperationName = "";
                    p_stuResult.m_strAnaesthesiaCategoryDosage = "";
                    p_stuResult.m_strDiagnoseAfterOperation = "";
                    p_stuResult.m_strOperationProcess = "";
                }

                return 1;
            }
        }

        /// <summary>
        /// Uses the same end-of-day date argument and the same status handling as
        /// m_lngGetLatestOperationInfo. It fills the GD layout, which has begin and end times and a
        /// pre-operation diagnosis.
        /// </summary>
        public long m_lngGetLatestOperationInfo_GD(string p_strRegisterID, DateTime p_dtmRecordDate, out stuOperationRecord_GDValue p_stuResult)
        {
            p_stuResult = new stuOperationRecord_GDValue();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            // The date is pushed to 23:59:59 of its day exactly as in the non-GD method before it
            // is formatted.
            long lngResult = objService.m_lngGetLatestOperationInfo_GD(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_dtmRecordDate.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), out dtbResult);
            // A status of 0 or below returns with every field null.
            if (lngResult <= 0) return lngResult;
            else
            {
                if (dtbResult.Rows.Count == 1)
                {
                    // The begin and end times come through ToString as stored. Further down,
                    // diaafteroperation_right feeds m_strDiagnoseInOperation.
                    p_stuResult.m_strOperationBeginTime = dtbResult.Rows[0]["opbegindate"].ToString();
                    p_stuResult.m_strOperationEndTime = dtbResult.Rows[0]["openddate"].ToString();
                    p_stuResult.m_strAnaesthesiaCategoryDosage = dtbResult.Rows[0]["anacategorydosage_right"].ToString();
                    p_stuResult.m_strDiagnoseBeforeOperation = dtbResult.Rows[0]["diabeforeoperation_right"].ToString();
                    p_stuResult.m_strDiagnoseInOperation = dtbResult.Rows[0]["diaafteroperation_right"].ToString();
                    p_stuResult.m_strOperationName = dtbResult.Rows[0]["operationname_right"].ToString();
                    p_stuResult.m_strOperationProcess = dtbResult.Rows[0]["operationprocess_right"].ToString();
                }
                else
                {
                    // As in the non-GD method, the not-found path puts the current time into the
                    // begin time and empty strings into the other six fields. m_strRecordDate is
                    // written on neither path here.
                    p_stuResult.m_strOperationBeginTime = DateTime.Now.ToString();
                    p_stuResult.m_strOperationEndTime = "";
                    p_stuResult.m_strAnaesthesiaCategoryDosage = "";
                    p_stuResult.m_strDiagnoseBeforeOperation = "";
                    p_stuResult.m_strDiagnoseInOperation = "";
                    p_stuResult.m_strOperationName = "";
                    p_stuResult.m_strOperationProcess = "";
                }

                return 1;
            }
        }
        /// <summary>
        /// 获取所有的手术记录
        /// </summary>
        public long m_lngGetOperationInfo_GD(string p_strRegisterID, out stuOperationRecord_GDValue[] p_stuResultArr)
        {
            // The array starts as one element rather than null. Even a status of 0 or below hands
            // the caller one element whose fields are all null.
            p_stuResultArr = new stuOperationRecord_GDValue[1];

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetOperationInfo_GD(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,null,p_strRegisterID, out dtbResult);
            // A status of 0 or below returns the one-element placeholder unchanged.
            if (lngResult <= 0) return lngResult;
            else
            {
                // When rows exist, the placeholder is replaced by a new array with one element per
                // row, and each element carries its own record date.
                if (dtbResult.Rows.Count > 0)
                {
                    DataRow row = null;
                    p_stuResultArr = new stuOperationRecord_GDValue[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++ )
                    {
                        row = dtbResult.Rows[i];
                        p_stuResultArr[i] = new stuOperationRecord_GDValue();

                        // recorddate is filled only by this list method. The single-record GD
                        // method leaves that field untouched.
                        p_stuResultArr[i].m_strRecordDate = row["recorddate"].ToString();
                        p_stuResultArr[i].m_strOperationBeginTime = row["opbegindate"].ToString();
                        p_stuResultArr[i].m_strOperationEndTime = row["openddate"].ToString();
                        p_stuResultArr[i].m_strAnaesthesiaCategoryDosage = row["anacategorydosage_right"].ToString();
                        p_stuResultArr[i].m_strDiagnoseBeforeOperation = row["diabeforeoperation_right"].ToString();
                        p_stuResultArr[i].m_strDiagnoseInOperation = row["diaafteroperation_right"].ToString();
                        p_stuResultArr[i].m_strOperationName = row["operationname_right"].ToString();
                        p_stuResultArr[i].m_strOperationProcess = row["operationprocess_right"].ToString();
                    }
                }
                else
                {
                    // With no rows, the single placeholder element is blanked. The caller receives
                    // one entry of empty strings and a return of 1 rather than an empty array, so
                    // counting operations by array length gives 1 in this case.
                    p_stuResultArr[0].m_strRecordDate = "";
                    p_stuResultArr[0].m_strOperationBeginTime = "";
                    p_stuResultArr[0].m_strOperationEndTime = "";
                    p_stuResultArr[0].m_strAnaesthesiaCategoryDosage = "";
                    p_stuResultArr[0].m_strDiagnoseBeforeOperation = "";
                    p_stuResultArr[0].m_strDiagnoseInOperation = "";
                    p_stuResultArr[0].m_strOperationName = "";
                    p_stuResultArr[0].m_strOperationProcess = "";
                }

                return 1;
            }
        }


        /// <summary>
        /// 获取所有病历
        /// </summary>
        public clsInPatientCaseHisoryDefaultValue[] lngGetAllInPatientCaseHisoryDefault(string p_strRegisterID)
        {
            // The service's status is dropped and only the array is returned. A null result is the
            // only signal the caller gets, and it covers both failure and the case where the
            // service writes nothing.
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            // Null is needed before the ref pass, and it is also what the caller sees if the
            // service does not set the array.
            clsInPatientCaseHisoryDefaultValue[] objVOArr = null;
            objService.lngGetAllInPatientCaseHisoryDefault(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID,ref objVOArr);
            return objVOArr;
        }

        /// <summary>
        /// 手术后访视记录
        /// </summary>
        public long m_lngGetLatestAfterOPRecord(string p_strRegisterID,out strAfterOPRecordInfoShare p_stuResult)
        {
            // Fields start null and stay null on a status of 0 or below.
            p_stuResult = new strAfterOPRecordInfoShare();
            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetLatestAfterOPRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // The table is read only after a positive status.
            if (lngResult <= 0) return lngResult;
            else
            {
                // One row fills seven fields. strRecordTime is not read here and stays null on
                // both paths, since only m_lngGetAllAfterOPRecord fills it.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.strAfterOperationDeal = dtbResult.Rows[0]["AFTEROPERATIONDEAL_RIGHT"].ToString();
                    p_stuResult.strAfterOperationNotice = dtbResult.Rows[0]["AFTEROPERATIONNOTICE_RIGHT"].ToString();
                    p_stuResult.strAnaesthesiaMode = dtbResult.Rows[0]["ANAESTHESIAMODE_RIGHT"].ToString();
                    p_stuResult.strCutHealupStatus = dtbResult.Rows[0]["CUTHEALUPSTATUS_RIGHT"].ToString();
                    p_stuResult.strInOperationSeeing = dtbResult.Rows[0]["INOPERATIONSEEING_RIGHT"].ToString();
                    p_stuResult.strOperationDiagnose = dtbResult.Rows[0]["OPERATIONDIAGNOSE_RIGHT"].ToString();
                    p_stuResult.strOperationName = dtbResult.Rows[0]["OPERATIONNAME_RIGHT"].ToString();
                }
                else
                {
                    // With no single row, the seven read fields become empty strings and the
                    // method returns 1.
                    p_stuResult.strAfterOperationDeal = "";
	                p_stuResult.strAfterOperationNotice = "";
	                p_stuResult.strAnaesthesiaMode = "";
                    p_stuResult.strCutHealupStatus = "";
                    p_stuResult.strInOperationSeeing = "";
                    p_stuResult.strOperationDiagnose = "";
	                p_stuResult.strOperationName = "" ;
                }
                return 1;
            }

        }

        /// <summary>
        /// 术前小结
        /// </summary>
        public long m_lngGetLatestSummaryBeforeOP(string p_strRegisterID, out strSummaryBeforeOP p_stuResult)
        {
            // Fields start null. strRecordTime stays null on every path here, because only
            // m_lngGetAllSummaryBeforeOP reads recorddate into it.
            p_stuResult = new strSummaryBeforeOP();

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();
            DataTable dtbResult;

            long lngResult = objService.m_lngGetLatestSummaryBeforeOP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below is returned without touching the table.
            if (lngResult <= 0) return lngResult;
            else
            {
                // One row fills eight fields. Any other count blanks them and returns 1.
                if (dtbResult.Rows.Count == 1)
                {
                    p_stuResult.strDISEASESUMMARY = dtbResult.Rows[0]["DISEASESUMMARY_RIGHT"].ToString();
                    p_stuResult.strDIAGNOSISBEFOREOP = dtbResult.Rows[0]["DIAGNOSISBEFOREOP_RIGHT"].ToString();
                    p_stuResult.strDIAGNOSISGIST = dtbResult.Rows[0]["DIAGNOSISGIST_RIGHT"].ToString();
                    p_stuResult.strOPINDICATION = dtbResult.Rows[0]["OPINDICATION_RIGHT"].ToString();
                    p_stuResult.strOPMODE = dtbResult.Rows[0]["OPMODE_RIGHT"].ToString();
                    p_stuResult.strANAMODE = dtbResult.Rows[0]["ANAMODE_RIGHT"].ToString();
                    p_stuResult.strPROCEEDING = dtbResult.Rows[0]["PROCEEDING_RIGHT"].ToString();
                    p_stuResult.strPREPAREBEFOREOP = dtbResult.Rows[0]["PREPAREBEFOREOP_RIGHT"].ToString();
                }
                else
                {
                    p_stuResult.strDISEASESUMMARY = "";
                    p_stuResult.strDIAGNOSISBEFOREOP = "";
                    p_stuResult.strDIAGNOSISGIST = "";
                    p_stuResult.strOPINDICATION = "";
                    p_stuResult.strOPMODE = "";
                    p_stuResult.strANAMODE = "";
                    p_stuResult.strPROCEEDING = "";
                    p_stuResult.strPREPAREBEFOREOP = "";
                }

                return 1;
            }
        }


        /// <summary>
        /// 获取眼科病历的数据
        /// </summary>
        public long m_lngGetLasterEyeInfo(string p_strRegisterID, out EyeInfoShare p_objEyeInfo)
        {
            // A new EyeInfoShare has all of its fields null. A negative status returns with them
            // still null.
            p_objEyeInfo = new EyeInfoShare();
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            // A ref argument must be assigned before the call, so an empty table is created first.
            // The service may fill that table or replace it.
            DataTable dtbResult = new DataTable();
            long lngResult = objService.lngGetAllInPatientCaseHisoryEye(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID,ref dtbResult);
            // Only a negative status stops the method here. A status of 0 goes on to the row check
            // and then returns 1, unlike the other single-record methods in this class that use
            // the positive-status check.
            if (lngResult < 0) return lngResult;
            else
            {
                // Exactly one row is needed. Every value is trimmed of leading and trailing white
                // space, which no other method in this class does, so padding in the stored text
                // never reaches the caller.
                if (dtbResult.Rows.Count == 1)
                {
                    p_objEyeInfo.m_strMainDescription = dtbResult.Rows[0]["MAINDESCRIPTION"].ToString().Trim();
                    p_objEyeInfo.m_strBeforetimeStatus = dtbResult.Rows[0]["BEFORETIMESTATUS"].ToString().Trim();
                    p_objEyeInfo.m_strCurrentStatus = dtbResult.Rows[0]["CURRENTSTATUS"].ToString().Trim();
                    p_objEyeInfo.m_strOwnHistory = dtbResult.Rows[0]["OWNHISTORY"].ToString().Trim();
                    p_objEyeInfo.m_strMarriageHistory = dtbResult.Rows[0]["MARRIAGEHISTORY"].ToString().Trim();
                    p_objEyeInfo.m_strCatameniaHistory = dtbResult.Rows[0]["CATAMENIAHISTORY"].ToString().Trim();
                    p_objEyeInfo.m_strFamilyHistory = dtbResult.Rows[0]["FAMILYHISTORY"].ToString().Trim();
                    p_objEyeInfo.m_strTemperature = dtbResult.Rows[0]["TEMPERATURE"].ToString().Trim();
                    p_objEyeInfo.m_strPulse = dtbResult.Rows[0]["PULSE"].ToString().Trim();
                    p_objEyeInfo.m_strBloodPressure = dtbResult.Rows[0]["BLOODPRESSURE"].ToString().Trim();
                    p_objEyeInfo.m_strMedical = dtbResult.Rows[0]["MEDICAL"].ToString().Trim();
                    p_objEyeInfo.m_strLabCheck = dtbResult.Rows[0]["LABCHECK"].ToString().Trim();
                    p_objEyeInfo.m_strInPatientDate = dtbResult.Rows[0]["INPATIENTDATE"].ToString().Trim();
                    p_objEyeInfo.m_strBreath = dtbResult.Rows[0]["BREATH"].ToString().Trim();
                    p_objEyeInfo.m_strVisionL = dtbResult.Rows[0]["VISIONL"].ToString().Trim();
                    p_objEyeInfo.m_strVisionR = dtbResult.Rows[0]["VISIONR"].ToString().Trim();
                    p_objEyeInfo.m_strEyelidL = dtbResult.Rows[0]["EYELIDL"].ToString().Trim();
                    p_objEyeInfo.m_strEyelidR = dtbResult.Rows[0]["EYELIDR"].ToString().Trim();
                    p_objEyeInfo.m_strApparatusLacrimalisL = dtbResult.Rows[0]["APPARATUSLACRIMALISL"].ToString().Trim();
                    p_objEyeInfo.m_strApparatusLacrimalisR = dtbResult.Rows[0]["APPARATUSLACRIMALISR"].ToString().Trim();
                    p_objEyeInfo.m_strEyeballL = dtbResult.Rows[0]["EYEBALLL"].ToString().Trim();
                    p_objEyeInfo.m_strEyeballR = dtbResult.Rows[0]["EYEBALLR"].ToString().Trim();
                    p_objEyeInfo.m_strConjunctivaL = dtbResult.Rows[0]["CONJUNCTIVAL"].ToString().Trim();
                    p_objEyeInfo.m_strConjunctivaR = dtbResult.Rows[0]["CONJUNCTIVAR"].ToString().Trim();
                    p_objEyeInfo.m_strCorneaL = dtbResult.Rows[0]["CORNEAL"].ToString().Trim();
                    p_objEyeInfo.m_strCorneaR = dtbResult.Rows[0]["CORNEAR"].ToString().Trim();
                    p_objEyeInfo.m_strScleraL = dtbResult.Rows[0]["SCLERAL"].ToString().Trim();
                    p_objEyeInfo.m_strScleraR = dtbResult.Rows[0]["SCLERAR"].ToString().Trim();
                    p_objEyeInfo.m_strAtriaL = dtbResult.Rows[0]["ATRIAL"].ToString().Trim();
                    p_objEyeInfo.m_strAtriaR = dtbResult.Rows[0]["ATRIAR"].ToString().Trim();
                    p_objEyeInfo.m_strIrisL = dtbResult.Rows[0]["IRISL"].ToString().Trim();
                    p_objEyeInfo.m_strIrisR = dtbResult.Rows[0]["IRISR"].ToString().Trim();
                    p_objEyeInfo.m_strPupilL = dtbResult.Rows[0]["PUPILL"].ToString().Trim();
                    p_objEyeInfo.m_strPupilR = dtbResult.Rows[0]["PUPILR"].ToString().Trim();
                    p_objEyeInfo.m_strCrystalL = dtbResult.Rows[0]["CRYSTALL"].ToString().Trim();
                    p_objEyeInfo.m_strCrystalR = dtbResult.Rows[0]["CRYSTALR"].ToString().Trim();
                    p_objEyeInfo.m_strVitreumL = dtbResult.Rows[0]["VITREUML"].ToString().Trim();
                    p_objEyeInfo.m_strVitreumR = dtbResult.Rows[0]["VITREUMR"].ToString().Trim();
                    p_objEyeInfo.m_strFundusL = dtbResult.Rows[0]["FUNDUSL"].ToString().Trim();
                    p_objEyeInfo.m_strFundusR = dtbResult.Rows[0]["FUNDUSR"].ToString().Trim();
                    p_objEyeInfo.m_strIntraoculartensionL = dtbResult.Rows[0]["INTRAOCULARTENSIONL"].ToString().Trim();
                    p_objEyeInfo.m_strIntraoculartensionR = dtbResult.Rows[0]["INTRAOCULARTENSIONR"].ToString().Trim();
                    p_objEyeInfo.m_strCredibility = dtbResult.Rows[0]["CREDIBILITY"].ToString().Trim();
                    // The REPRESENTOR column feeds the field spelt m_strReprsentor.
                    p_objEyeInfo.m_strReprsentor = dtbResult.Rows[0]["REPRESENTOR"].ToString().Trim();
                    p_objEyeInfo.m_strAmeniaage = dtbResult.Rows[0]["AMENIAAGE"].ToString().Trim();
                    p_objEyeInfo.m_strEducation = dtbResult.Rows[0]["EDUCATION"].ToString().Trim();
                    // BLFXDATE feeds m_strCjsj. CATAMENIALASTTIME and LASTCATAMENIATIME are
                    // separate columns that feed m_strCatameniaTime and m_strLastCatameniaTime, so
                    // keep each pair matched when editing.
                    p_objEyeInfo.m_strCjsj  = dtbResult.Rows[0]["BLFXDATE"].ToString().Trim();
                    p_objEyeInfo.m_strFirstCatamenia = dtbResult.Rows[0]["FIRSTCATAMENIA"].ToString().Trim();
                    p_objEyeInfo.m_strCatameniaCycle = dtbResult.Rows[0]["CATAMENIACYCLE"].ToString().Trim();
                    p_objEyeInfo.m_strCatameniaTime = dtbResult.Rows[0]["CATAMENIALASTTIME"].ToString().Trim();
                    p_objEyeInfo.m_strWeight = dtbResult.Rows[0]["WEIGHT"].ToString().Trim();
                    p_objEyeInfo.m_strLastCatameniaTime = dtbResult.Rows[0]["LASTCATAMENIATIME"].ToString().Trim();
                    p_objEyeInfo.m_strPrimarydiagnosedate = dtbResult.Rows[0]["PRIMARYDIAGNOSEDATE"].ToString().Trim();
                    p_objEyeInfo.m_strPrimaryDiagonse = dtbResult.Rows[0]["PRIMARYDIAGNOSE"].ToString().Trim();
                }
                else
                {
                    // With zero rows or several rows, every field read above is set to an empty
                    // string, and the method still returns 1.
                    p_objEyeInfo.m_strMainDescription = "";
                    p_objEyeInfo.m_strBeforetimeStatus = "";
                    p_objEyeInfo.m_strCurrentStatus = "";
                    p_objEyeInfo.m_strOwnHistory = "";
                    p_objEyeInfo.m_strMarriageHistory = "";
                    p_objEyeInfo.m_strCatameniaHistory = "";
                    p_objEyeInfo.m_strFamilyHistory = "";
                    p_objEyeInfo.m_strTemperature = "";
                    p_objEyeInfo.m_strPulse = "";
                    p_objEyeInfo.m_strBloodPressure = "";
                    p_objEyeInfo.m_strMedical = "";
                    p_objEyeInfo.m_strLabCheck = "";
                    p_objEyeInfo.m_strInPatientDate = "";
                    p_objEyeInfo.m_strBreath = "";
                    p_objEyeInfo.m_strVisionL = "";
                    p_objEyeInfo.m_strVisionR = "";
                    p_objEyeInfo.m_strEyelidL = "";
                    p_objEyeInfo.m_strEyelidR = "";
                    p_objEyeInfo.m_strApparatusLacrimalisL = "";
                    p_objEyeInfo.m_strApparatusLacrimalisR = "";
                    p_objEyeInfo.m_strEyeballL = "";
                    p_objEyeInfo.m_strEyeballR = "";
                    p_objEyeInfo.m_strConjunctivaL = "";
                    p_objEyeInfo.m_strConjunctivaR = "";
                    p_objEyeInfo.m_strCorneaL = "";
                    p_objEyeInfo.m_strCorneaR = "";
                    p_objEyeInfo.m_strScleraL = "";
                    p_objEyeInfo.m_strScleraR = "";
                    p_objEyeInfo.m_strAtriaL = "";
                    p_objEyeInfo.m_strAtriaR = "";
                    p_objEyeInfo.m_strIrisL = "";
                    p_objEyeInfo.m_strIrisR = "";
                    p_objEyeInfo.m_strPupilL = "";
                    p_objEyeInfo.m_strPupilR = "";
                    p_objEyeInfo.m_strCrystalL = "";
                    p_objEyeInfo.m_strCrystalR = "";
                    p_objEyeInfo.m_strVitreumL = "";
                    p_objEyeInfo.m_strVitreumR = "";
                    p_objEyeInfo.m_strFundusL = "";
                    p_objEyeInfo.m_strFundusR = "";
                    p_objEyeInfo.m_strIntraoculartensionL = "";
                    p_objEyeInfo.m_strIntraoculartensionR = "";
                    p_objEyeInfo.m_strCredibility = "";
                    p_objEyeInfo.m_strReprsentor = "";
                    p_objEyeInfo.m_strAmeniaage = "";
                    p_objEyeInfo.m_strEducation = "";
                    p_objEyeInfo.m_strCjsj = "";
                    p_objEyeInfo.m_strFirstCatamenia = "";
                    p_objEyeInfo.m_strCatameniaCycle = "";
                    p_objEyeInfo.m_strCatameniaTime = "";
                    p_objEyeInfo.m_strWeight = "";
                    p_objEyeInfo.m_strLastCatameniaTime = "";
                    p_objEyeInfo.m_strPrimarydiagnosedate = "";
                    p_objEyeInfo.m_strPrimaryDiagonse = "";
                }
                return 1;
            }
        }

        /// <summary>
        /// Builds one entry per post-operation record. The seven record fields come from the same
        /// columns as m_lngGetLatestAfterOPRecord, and each entry also gets a record time.
        /// </summary>
        public long m_lngGetAllAfterOPRecord(string p_strRegisterID,out strAfterOPRecordInfoShare[] p_stuResult)
        {
            // The array stays null until rows are found. A status of 0 or below, and a positive
            // status with no rows, both leave it null.
            p_stuResult = null;
            
            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();

            DataTable dtbResult;
            long lngResult = objService.m_lngGetAllAfterOPRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            // A status of 0 or below ends the call here.
            if(lngResult <= 0) return lngResult;
	        
            else
            {
                int m_intCount = dtbResult.Rows.Count;

                if (m_intCount > 0)
                {
                    // Struct elements start zeroed and are written in place through the index.
                    p_stuResult = new strAfterOPRecordInfoShare[m_intCount];

                    DataRow dtrRow = null;
                    for (int i = 0; i < m_intCount; i++)
                    {
                        dtrRow = dtbResult.Rows[i];
                        dtrRow = dtbResult.Rows[i];
                        p_stuResult[i].strAfterOperationDeal = dtrRow["AFTEROPERATIONDEAL_RIGHT"].ToString();
                        p_stuResult[i].strAfterOperationNotice = dtrRow["AFTEROPERATIONNOTICE_RIGHT"].ToString();
                        p_stuResult[i].strAnaesthesiaMode = dtrRow["ANAESTHESIAMODE_RIGHT"].ToString();
                        p_stuResult[i].strCutHealupStatus = dtrRow["CUTHEALUPSTATUS_RIGHT"].ToString();
                        p_stuResult[i].strInOperationSeeing = dtrRow["INOPERATIONSEEING_RIGHT"].ToString();
                        p_stuResult[i].strOperationDiagnose = dtrRow["OPERATIONDIAGNOSE_RIGHT"].ToString();
                        p_stuResult[i].strOperationName = dtrRow["OPERATIONNAME_RIGHT"].ToString();
                        // CreateDate fills strRecordTime with plain ToString, so for a DateTime
                        // column the text follows the current culture. A DBNull value gives an
                        // empty string.
                        p_stuResult[i].strRecordTime = dtrRow["CreateDate"].ToString();
                    }

                }
                return 1;
            }
            
        }

        /// <summary>
        /// Builds one entry per pre-operation summary record. It uses the same eight columns as
        /// m_lngGetLatestSummaryBeforeOP and adds the record time.
        /// </summary>
        public long m_lngGetAllSummaryBeforeOP(string p_strRegisterID,out strSummaryBeforeOP[] p_stuResult)
        {
            // The array stays null when the status is 0 or below and when a positive status brings
            // back no rows.
            p_stuResult = null;

            Inf_clsOperationRecordDoctorShareService objService = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareService>();
            DataTable dtbResult;

            long lngResult = objService.m_lngGetAllSummaryBeforeOP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
            if (lngResult <= 0) return lngResult;
            else
            {
                int m_intCount = dtbResult.Rows.Count;
                // Only a non-empty table allocates the array, and its length matches the row
                // count.
                if (m_intCount > 0)
                {
                    p_stuResult = new strSummaryBeforeOP[m_intCount];

                    DataRow dtrRow = null;
                    for (int i = 0; i < m_intCount; i++)
                    {
                        dtrRow = dtbResult.Rows[i];
                        p_stuResult[i] = new strSummaryBeforeOP();
                        p_stuResult[i].strDISEASESUMMARY = dtrRow["DISEASESUMMARY_RIGHT"].ToString();
                        p_stuResult[i].strDIAGNOSISBEFOREOP = dtrRow["DIAGNOSISBEFOREOP_RIGHT"].ToString();
                        p_stuResult[i].strDIAGNOSISGIST = dtrRow["DIAGNOSISGIST_RIGHT"].ToString();
                        p_stuResult[i].strOPINDICATION = dtrRow["OPINDICATION_RIGHT"].ToString();
                        p_stuResult[i].strOPMODE = dtrRow["OPMODE_RIGHT"].ToString();
                        p_stuResult[i].strANAMODE = dtrRow["ANAMODE_RIGHT"].ToString();
                        p_stuResult[i].strPROCEEDING = dtrRow["PROCEEDING_RIGHT"].ToString();
                        p_stuResult[i].strPREPAREBEFOREOP = dtrRow["PREPAREBEFOREOP_RIGHT"].ToString();
                        // recorddate fills strRecordTime, the one field that
                        // m_lngGetLatestSummaryBeforeOP does not set.
                        p_stuResult[i].strRecordTime = dtrRow["recorddate"].ToString();
                    }
                }
                return 1;
            }
        }

        /// <summary>
        /// Returns the latest main-record collection that the service provides, along with the
        /// service status, without any mapping.
        /// </summary>
        public long m_lngGetLastInhjalririaMainRecord(string p_strRegisterID, out clsInHjalririaMainRecord_Collection objMainRecord_Collenction)
        {
            // Null is assigned so the out parameter can go by ref. If the service leaves it
            // untouched, the caller receives null.
            objMainRecord_Collenction = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            // Unlike most calls here, this service method takes the hjalriria ID and register ID
            // with no extra argument in between.
            return objService.lngGetLastInhosptalMainRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref objMainRecord_Collenction);
        }
        /// <summary>
        /// The first of a pair of diagnosis lookups built on one overloaded service method. This
        /// one returns every diagnosis entry for the register ID, while m_lngGetDiagnosisInfo below
        /// narrows the lookup to one entry by open date and sequence ID.
        /// </summary>
        public long m_lngGetAllDiagnosisInfo(string p_strRegisterID,out clsInHjalririaMainRecord_Diagnosis[] p_objResultArr)
        {
            // The array starts null for the ref pass and stays null if the service sets nothing.
            p_objResultArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objResultArr);
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// Returns a single diagnosis object and the service status. p_strOpenDate and p_strSeqID
        /// go through as text with no parsing, so their format is for the caller to match.
        /// </summary>
        public long m_lngGetDiagnosisInfo(string p_strRegisterID,string p_strOpenDate,string p_strSeqID, out clsInHjalririaMainRecord_Diagnosis p_objResultArr)
        {
            p_objResultArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_strOpenDate, p_strSeqID, ref p_objResultArr);
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// Returns every chemotherapy entry for the register ID through the same list-and-single
        /// overload pattern as the diagnosis methods. The service status comes back unchanged.
        /// </summary>
        public long m_lngGetAllChemotherapyInfo(string p_strRegiserID, out clsInHjalririaMainRecord_Chemotherapy[] p_objChemotherapyArr)
        {
            p_objChemotherapyArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegiserID, ref p_objChemotherapyArr);
            objService = null;
            return lngRes;
        }
        /// <summary>
        /// Narrows the chemotherapy lookup to one entry by open date and sequence ID, which are
        /// passed as unparsed text.
        /// </summary>
        public long m_lngGetChemotherapyInfo(string p_strRegiserID,string p_strOpenDate,string p_strSeqID,out clsInHjalririaMainRecord_Chemotherapy p_objChemotherapyArr)
        {
            p_objChemotherapyArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegiserID, p_strOpenDate, p_strSeqID, ref p_objChemotherapyArr);
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// Returns every baby entry for the register ID, with the service status unchanged. The
        /// array stays null if the service sets nothing.
        /// </summary>
        public long m_lngGetAllBaby(string p_strRegisterID, out clsInHjalririaMainRecord_Baby[] p_objBabyArr)
        {
            p_objBabyArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objBabyArr);
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// Returns a single baby entry, chosen by open date and sequence ID.
        /// </summary>
        public long m_lngGetBaby(string p_strRegisterID, string p_strOpenDate, string p_strSeqID, out clsInHjalririaMainRecord_Baby p_objBaby)
        {
            p_objBaby = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_strOpenDate, p_strSeqID, ref p_objBaby);
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// Returns every operation entry for the register ID. The fixed string literal passed last
        /// is the same one used by m_lngGetOperationInfo below, so the two calls match only while
        /// both are kept the same.
        /// </summary>
        public long m_lngGetAllOperationInfo(string p_strRegisterID, out clsInHjalririaMainRecord_Operation[] p_objOperationArr)
        {
            p_objOperationArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objOperationArr, "talrara");
            objService = null;
            return lngRes;

        }

        /// <summary>
        /// Returns one operation entry by open date and sequence ID, passing the same trailing
        /// literal as the list call above.
        /// </summary>
        public long m_lngGetOperationInfo(string p_strRegiserID, string p_strOpenDate, string p_strSeqID, out clsInHjalririaMainRecord_Operation p_objOperationArr)
        {
            p_objOperationArr = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            long lngRes = objService.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegiserID, p_strOpenDate, p_strSeqID, ref p_objOperationArr, "talrara");
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// Returns the department-transfer instance and the service status unchanged. The out
        /// parameter is null beforehand so that it can go by ref.
        /// </summary>
        public long m_lngGetTransDept(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objTrans)
        {
            p_objTrans = null;
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            // Like the main-record call, this one takes no extra argument between the hjalriria ID
            // and register ID.
            long lngRes = objService.m_lngGetInHjalririaMainTransDeptInstance(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref p_objTrans);
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// 获取联系人信息
        /// </summary>
        public long m_lngGetLXRInfo(string p_strRegisterID, out LianXiRenInfo objInfo)
        {
            // The table starts null because it is passed by ref. Rows are read only if the service
            // sets the table and it has rows.
            DataTable dtbResult = null;
            objInfo = new LianXiRenInfo();
            Inf_clsInPatientCaseHisoryDefaultService objService = clsServiceProxyFactory.Create<Inf_clsInPatientCaseHisoryDefaultService>();
            // This call also passes no extra argument between the hjalriria ID and the register
            // ID. Rows are read whenever the table is non-null and non-empty, whatever lngRes is,
            // and lngRes is then returned unchanged.
            long lngRes = objService.m_lngGetLXRInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref dtbResult);
            // Only the first row is used when several come back. With no rows, the struct's fields
            // stay null.
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                objInfo.strName = dtbResult.Rows[0]["contactpersonfirstname_vchr"].ToString();
                // contactpersonaddress_vchr feeds the field spelt strAdress.
                objInfo.strAdress = dtbResult.Rows[0]["contactpersonaddress_vchr"].ToString();
                objInfo.strRelation = dtbResult.Rows[0]["patientrelation_vchr"].ToString();
                objInfo.strZip = dtbResult.Rows[0]["contactpersonpc_chr"].ToString();
                objInfo.strTel = dtbResult.Rows[0]["contactpersonphone_vchr"].ToString();
            }
            objService = null;
            return lngRes;
        }

        /// <summary>
        /// 联系人信息结构体
        /// </summary>
        [Serializable]
        public struct LianXiRenInfo
        {
            /// <summary>
            /// These fields are filled from the first contact row in m_lngGetLXRInfo, and they are
            /// null when no row is found.
            /// </summary>
            public string strName;
            public string strTel;
            public string strZip;
            public string strRelation;
            public string strAdress;
        }
        /// <summary>
        /// 转科信息结构体
        /// </summary>
        [Serializable]
        public struct TransInfo
        {
            /// <summary>
            /// All three fields are plain strings, so the transfer date is kept as text in whatever
            /// format its writer chooses.
            /// </summary>
            public string strSourceDept;
            public string strTargetDept;
            public string strTransDate;
        }
        /// <summary>
        /// [Serializable] lets instances pass through .NET runtime serialization, and the same
        /// holds for each share struct that follows. This struct is filled by
        /// m_lngGetFirstDiseaseInfoShareValue, which blanks all seven fields before any early
        /// return.
        /// </summary>
        [Serializable]
        public struct stuFirstDiseaseInfoShare
        {
            public string m_strRecord;
            public string m_strMain;
            public string m_strDiagnose;
            public string m_strDiagnoseDist;
            public string m_strDiffDiagnose;
            public string m_strTreatPlan;
            public string m_strchubu;
        }
        /// <summary>
        /// Filled by m_lngGetFirstDiseaseInfo_CHNShareValue. The W fields take the columns that the
        /// plain struct uses for its diagnosis distinction and difference, and the CHH and CHN
        /// fields take the two IDENTIFY columns.
        /// </summary>
        [Serializable]
        public struct stuFirstDiseaseInfoShare_CHN
        {
            public string m_strMain;
            public string m_strDiagnose;
            public string m_strDiagnoseDistCHH;
            public string m_strDiagnoseDistW;
            public string m_strDiffDiagnoseCHN;
            public string m_strDiffDiagnoseW;
            public string m_strTreatPlan;//治疗计划
        }

        /// <summary>
        /// Holds the title and content of one record from m_lngGetLatestDiseaseRecord. The fields
        /// are null after a status of 0 or below and empty when no single row matched.
        /// </summary>
        [Serializable]
        public struct stuGeneralDiseaseInfoShare
        {
            public string m_strRecordTitle;
            public string m_strRecordContent;
        }

        /// <summary>
        /// Holds six texts from m_lngGetOutHjalririaShareValue. m_strDiaHistory comes from the
        /// Inhjalririaby_Right column.
        /// </summary>
        [Serializable]
        public struct stuOutHjalririaInfoShare
        {
            public string m_strInHjalririaDia;
            public string m_strOutHjalririaDia;
            public string m_strInHjalririaCircs;
            public string m_strDiaHistory;
            public string m_strOutHjalririaCircs;
            public string m_strOutHjalririaAdvice;
        }

        /// <summary>
        /// Has the same layout as stuTakeOverInfoShare, but the two are filled by separate methods
        /// and are distinct types.
        /// </summary>
        [Serializable]
        public struct stuHandOverInfoShare
        {
            public string m_strOriginalDiagnose;
            public string m_strCurrentDiagnose;
            public string m_strCaseHistory;
            public string m_strReferral;
        }
        /// <summary>
        /// Filled by m_lngGetLatestTakeOverRecord from the same four column names used for the
        /// hand-over record.
        /// </summary>
        [Serializable]
        public struct stuTakeOverInfoShare
        {
            public string m_strOriginalDiagnose;
            public string m_strCurrentDiagnose;
            public string m_strCaseHistory;
            public string m_strReferral;
        }
        /// <summary>
        /// Holds six texts from m_lngGetLatestConveyRecord, each taken from the column of matching
        /// name.
        /// </summary>
        [Serializable]
        public struct stuConveyInfoShare
        {
            public string m_strOriginaldiagnose;
            public string m_strConveydiagnose;
            public string m_strCaseHistory;
            public string m_strConsultation;
            public string m_strConveyreason;
            public string m_strNotice;
        }
        /// <summary>
        /// Holds five texts from m_lngGetLatestTurnInRecord. They are null after a status of 0 or
        /// below and empty when no single row matched.
        /// </summary>
        [Serializable]
        public struct stuTurnInInfoShare
        {
            public string m_strCaseBeforeTurnin;
            public string m_strTurnInReason;
            public string m_strCaseAfterTurnIn;
            public string m_strTurnInDiagnose;
            public string m_strReferral;
        }
        /// <summary>
        /// Holds six texts from m_lngGetLatestDiseaseSummaryRecord, with the same null-versus-empty
        /// rule as the other single-record structs.
        /// </summary>
        [Serializable]
        public struct stuDiseaseSummaryInfoShare
        {
            public string m_strInhjalririacase;
            public string m_strInhjalririadiagnose;
            public string m_strDiagnoseby;
            public string m_strCurrentcase;
            public string m_strCurrentdiagnose;
            public string m_strReferral;
        }
        /// <summary>
        /// One element per row from m_lngGetAllCheckRoomRecord. m_strCreateDate holds the fixed
        /// yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        [Serializable]
        public struct stuCheckRoomInfoShare
        {
            public string m_strPatientstate;
            public string m_strDiagnose;
            public string m_strDifferentiatediagnose;
            public string m_strCurrentcure;
            public string m_strNextcure;
            public string m_strCreateDate;
        }
        /// <summary>
        /// Has the same two fields as stuBeforeOperationDiscussInfoShare, filled from the same
        /// column names by a different service call.
        /// </summary>
        [Serializable]
        public struct stuCaseDiscussInfoShare
        {
            public string m_strAddress;
            public string m_strDiscusscontent;
        }
        /// <summary>
        /// Filled by m_lngGetLatestBeforeOperationDiscussRecord. The fields are empty strings when
        /// no single row matched.
        /// </summary>
        [Serializable]
        public struct stuBeforeOperationDiscussInfoShare
        {
            public string m_strAddress;
            public string m_strDiscusscontent;
        }
        /// <summary>
        /// Filled by m_lngGetLatestDeadCaseDiscussRecord: the two discussion fields plus three
        /// more, all taken from columns with the _Right suffix.
        /// </summary>
        [Serializable]
        public struct stuDeadCaseDiscussInfoShare
        {
            public string m_strAddress;
            public string m_strDiscusscontent;
            public string m_strDeaddiagnose;
            public string m_strDeadreason;
            public string m_strUseforreference;
        }
        /// <summary>
        /// Holds six texts from m_lngGetLatestDeadRecord. They are null after a status of 0 or
        /// below.
        /// </summary>
        [Serializable]
        public struct stuDeadInfoShare
        {
            public string m_strInhjalririacase;
            public string m_strOriginaldiagnose;	
	        public string m_strDiagnoseby;
	        public string m_strDeaddiagnose;
            public string m_strDeadreason;
            public string m_strExperience;
        }
        [Serializable]
        public struct stuDiseaseType
        {//疾病类型
            /// <summary>
            /// m_strDiseaseTime holds createdate as plain ToString text, so its format follows the
            /// culture. m_strDiseaseType holds the recordtitle column.
            /// </summary>
            public string m_strDiseaseTime;
            public string m_strDiseaseType;
            public string m_strDiseaseContent;
        }
        [Serializable]
        public struct stuConsultation
        {
            /// <summary>
            /// m_strConsultationReply comes from consultationidea_right. m_strCreateDate uses the
            /// fixed yyyy-MM-dd HH:mm:ss pattern.
            /// </summary>
            public string m_strConsultationReply;
            public string m_strCaseHistory;
            public string m_strConsultationOrder;
            public string m_strCreateDate;
        }
        [Serializable]
        public struct stuLatestOperationValue
        {
            /// <summary>
            /// Holds the stored begin-date text, or the current local time when no single row was
            /// found.
            /// </summary>
            public string m_strOperationBeginDate;
            public string m_strOperationName;
            public string m_strAnaesthesiaCategoryDosage;
            public string m_strDiagnoseAfterOperation;
            public string m_strOperationProcess;
        }
        [Serializable]
        public struct stuOperationRecord_GDValue
        {
            /// <summary>
            /// Used by both GD operation methods. Only m_lngGetOperationInfo_GD fills
            /// m_strRecordDate.
            /// </summary>
            public string m_strOperationBeginTime;
            public string m_strOperationEndTime;	
            public string m_strOperationName;	
            public string m_strAnaesthesiaCategoryDosage;
            public string m_strDiagnoseBeforeOperation ;
            public string m_strDiagnoseInOperation;
            public string m_strOperationProcess;
            public string m_strRecordDate;
        }
        [Serializable]
        public struct stuSaveInfoShare
        {
            /// <summary>
            /// Holds five texts from m_lngGetLatestSaveRecord. The last field is named
            /// m_Attendpeople.
            /// </summary>
            public string m_strDiseasename;
            public string m_strDiseasechangecase;
            public string m_strSavedeal;
            public string m_strSaveresult;
            public string m_Attendpeople;
        }

        [Serializable]
        public struct strAfterOPRecordInfoShare
        {
            /// <summary>
            /// The seven operation texts are filled by both the single-record method and the list
            /// method. strRecordTime is filled only by m_lngGetAllAfterOPRecord, from CreateDate.
            /// </summary>
            public string strAnaesthesiaMode;
            public string strOperationName;
            public string strOperationDiagnose;
            public string strInOperationSeeing;
            public string strAfterOperationDeal;
            public string strAfterOperationNotice;
            public string strCutHealupStatus;
            public string strRecordTime;
        }

        [Serializable]
        public struct strSummaryBeforeOP
        {
            /// <summary>
            /// The eight summary texts come from both the single-record method and the list method.
            /// strRecordTime is filled only by the list method, from recorddate.
            /// </summary>
            public string strDISEASESUMMARY;
            public string strDIAGNOSISBEFOREOP;
            public string strDIAGNOSISGIST;
            public string strOPINDICATION;
            public string strOPMODE;
            public string strANAMODE;
            public string strPROCEEDING;
            public string strPREPAREBEFOREOP;
            public string strRecordTime;
        }

        [Serializable]
        public struct EyeInfoShare
        {
            /// <summary>
            /// Filled by m_lngGetLasterEyeInfo with trimmed values. Each field pairs with the
            /// upper-case column of nearly the same name, apart from the exceptions noted in that
            /// method.
            /// </summary>
            public string m_strMainDescription;//主诉
            public string m_strCurrentStatus;//现病状
            public string m_strBeforetimeStatus;//病前状况
            public string m_strOwnHistory;//个人史
            public string m_strMarriageHistory;//婚育史
            public string m_strCatameniaHistory;//月经史
            public string m_strFamilyHistory;//家族史
            public string m_strInPatientDate;//入院体征
            public string m_strTemperature;//体温
            public string m_strPulse;//脉搏
            public string m_strBreath;//呼吸
            public string m_strBloodPressure;//血压
            public string m_strMedical;//药物过敏药物
            public string m_strLabCheck;//辅助检查
            public string m_strVisionL;//视力左
            public string m_strVisionR;//视力右
            public string m_strEyelidL;//睑左
            public string m_strEyelidR;//睑右
            public string m_strApparatusLacrimalisL;//泪器左
            public string m_strApparatusLacrimalisR;//泪器右
            public string m_strEyeballL;//眼球左
            public string m_strEyeballR;//眼球右
            public string m_strConjunctivaL;//结膜左
            public string m_strConjunctivaR;//结膜右
            public string m_strCorneaL;//角膜左
            public string m_strCorneaR;//角膜右
            public string m_strScleraL;//巩膜左
            public string m_strScleraR;//巩膜右
            public string m_strAtriaL;//前房左
            public string m_strAtriaR;//前房右
            public string m_strIrisL;//虹膜左
            public string m_strIrisR;//虹膜右
            public string m_strPupilL;//瞳孔左
            public string m_strPupilR;//瞳孔右
            public string m_strCrystalL;//晶体左
            public string m_strCrystalR;//晶体右
            public string m_strVitreumL;//玻璃体左
            public string m_strVitreumR;//玻璃体右
            public string m_strFundusL;//眼底左
            public string m_strFundusR;//眼底右
            public string m_strIntraoculartensionL;//眼压左
            public string m_strIntraoculartensionR;//眼压右
            public string m_strCredibility;//可靠性
            public string m_strReprsentor;//代诉者
            public string m_strAmeniaage;//闭经年龄
            public string m_strEducation;//学历
            
            public string m_strCjsj;//查检时间
            public string m_strFirstCatamenia;//初潮
            public string m_strCatameniaTime;//行经天数
            public string m_strCatameniaCycle;//周期
            public string m_strWeight;//体重
            public string m_strLastCatameniaTime;//末次月经
            public string m_strPrimarydiagnosedoc;//首次诊断医师
            public string m_strPrimarydiagnosedate;//首次诊断时间
            public string m_strPrimaryDiagonse;//首次诊断
        }
    }
}
