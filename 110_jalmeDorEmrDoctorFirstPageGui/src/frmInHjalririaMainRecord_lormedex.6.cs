/*
 * Loads a patient's first-page inpatient record into this form's controls, picking the source by
 * whether a record was saved before. A saved record is read section by section through m_objDomain
 * into m_objCollection and then written to the controls. An unsaved one is seeded from an
 * admission-condition text fetched from a runtime-loaded assembly, plus charges and default
 * values. Deleted records use a parallel set of reads. A separate routine fills the ward, bed and
 * transfer labels and the count of days in hospital.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System.Reflection;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.Control;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Reads each section in a fixed order and stops at the first read whose result is below 1,
        /// after showing the database error. An early return also skips the caption, status and
        /// closing-save steps at the end.
        /// </summary>
        private void m_mthDiaplayDetail()
        {
            // Sets m_bolIfHasSave, which chooses between the saved and the unsaved branch below.
            m_mthCheckIfHasSave();
            long lngRes = 0;
            if (m_bolIfHasSave)
            {
                lngRes = m_objDomain.m_lngGetMainInfo(m_ObjCurrentEmrPatientSession.m_strRegisterId,
                    m_strOpenDate, out m_objCollection.m_objMain);
                // m_blSaved follows whether a main row came back. It is set before lngRes is
                // checked, so it is updated even when that read reports failure.
                if (m_objCollection.m_objMain != null)
                {
                    this.m_blSaved = true;
                }
                else
                {
                    this.m_blSaved = false;
                }
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }
                lngRes = m_objDomain.m_lngGetContentInfo(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate,
                    out m_objCollection.m_objContent);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }
                lngRes = m_objDomain.m_lngGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate,
                    out m_objCollection.m_objDiagnosisArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }

                lngRes = m_objDomain.m_lngGetOperationArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate,
                    out m_objCollection.m_objOperationArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }

                lngRes = m_objDomain.m_lngGetBabyArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate,
                    out m_objCollection.m_objBabyArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }

                lngRes = m_objDomain.m_lngGetChemotherapyArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate,
                    out m_objCollection.m_objChemotherapyArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }

                // m_bolIfChange is false only while the loaded values are being written into the
                // controls, and it is set back to true straight after.
                m_bolIfChange = false;
                m_mthSetMainInfo(m_objCollection.m_objMain, m_objCollection.m_objContent);
                m_mthSetDiagnosisInfo(m_objCollection.m_objDiagnosisArr);
                m_mthSetOperationInfo(m_objCollection.m_objOperationArr);
                m_mthSetChemotherapyInfo(m_objCollection.m_objChemotherapyArr);                
                m_bolIfChange = true;

                // Charge information is loaded unless m_intISHANDIN equals 1. This reads the main
                // object directly, so it relies on that object having been loaded.
                if (m_objCollection.m_objMain.m_intISHANDIN != 1)
                {
                    m_mthLoadChargeInfo();
                }

                // The caption and m_EnmFormEditStatus are both set to the saved state, so they
                // stay in step.
                frmHRPBaseForm.m_mthChangeFormText(this,
                  clsEmrPublicMethod.enmFormEditStatus.已保存);
                m_EnmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.已保存;
            }
            else
            {
                // Unsaved path: the form is prefilled from other sources instead of from a stored
                // first-page record.
                m_mthLoadOperationInfo();

                Assembly objAssembly;
                // The assembly is loaded by file name from the application's startup folder. The
                // type is created by its full name and held as dynamic, so the call below is bound
                // only at run time.
                objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Doctor.Intohjalriria.Gui.dll");
                dynamic objClsOutHjalririaDomain = objAssembly.CreateInstance("jalmeDor.Emr.Doctor.Intohjalriria.Gui.clsOutHjalririaDomain");
                string strDisease = "", strAdmissionCon = "";
                // Only strAdmissionCon is used afterwards; strDisease is fetched but ignored here.
                long lngRes1 = objClsOutHjalririaDomain.m_lngGetDisnoseContent(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out strDisease, out strAdmissionCon);
                //诊断与入院情况
                if (lngRes1 > 0)
                {
                    // StringSplitOptions.None keeps empty pieces. For example, "A\nB\nC" gives a
                    // main diagnosis of "A" and other-diagnosis rows "B" and "C", while "A\n"
                    // gives "A" plus one empty row.
                    string[] dellist = new string[1] { "\n" };
                    string[] strtp = strAdmissionCon.Split(dellist, StringSplitOptions.None);
                    if (strtp != null && strtp.Length > 0)
                    {
                        //主要诊断
                        this.txtMainDiagnosis.Text = strtp[0];

                        //添加其他诊断
                        if (strtp.Length > 1)
                        {
                            object[] newRow = null;
                            for (int index = 1; index < strtp.Length; index++)
                            {
                                // Each row has three columns: the diagnosis text, DBNull, and an
                                // empty string. Passing true to LoadDataRow accepts the changes,
                                // so the added rows start in the Unchanged state.
                                newRow = new object[3];
                                newRow[0] = strtp[index];
                                newRow[1] = System.DBNull.Value;
                                newRow[2] = string.Empty;
                                m_dtbOtherDiagnosis.LoadDataRow(newRow, true);
                            }
                        }


                    }

                }
                // On the unsaved path, charges and defaults are always loaded, whatever value
                // m_intISHANDIN has.
                m_mthLoadChargeInfo();
                m_mthSetDefaultValue(m_ObjCurrentEmrPatient);
                frmHRPBaseForm.m_mthChangeFormText(this,
                    clsEmrPublicMethod.enmFormEditStatus.未保存);
                m_EnmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.未保存;
            }
            // Reached from both branches, but only when no section read returned early.
            m_mthAddFormStatusForClosingSave();

        }

        /// <summary>
        /// Fills the diagnosis box from the first default-history record and builds the allergy
        /// text. A null parameter skips only the diagnosis step. The allergy lookup uses the
        /// m_ObjCurrentEmrPatient field, not the parameter.
        /// </summary>
        private void m_mthSetDefaultValue(clsEmrPatient_VO p_objPatient)
        {
            clsInPatientCaseHisoryDefaultDomain objDomain = new clsInPatientCaseHisoryDefaultDomain();
            clsInPatientCaseHisoryDefaultValue[] objValues = null;
            if (p_objPatient != null)
            {
                objValues = objDomain.lngGetAllInPatientCaseHisoryDefault(p_objPatient.m_strREGISTERID_CHR);
                if (objValues != null && objValues.Length > 0)
                {
                    this.txtDiagnosis.Text = objValues[0].m_strPrimaryDiagnose;
                   
                }
            }
            clsPatientAllergicInfo[] objAllergicInfoArr = null;
            m_objDomain.m_lngGetAllergicInfo(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out objAllergicInfoArr);
            if (objAllergicInfoArr != null && objAllergicInfoArr.Length > 0)
            {
                // The capacity of 2 is only a starting size, and the builder grows as needed. The
                // allergy names "X" and "Y" produce "X Y ", with a trailing space.
                StringBuilder strb = new StringBuilder(2);
                for (int i = 0; i < objAllergicInfoArr.Length; i++)
                {
                    strb.Append(objAllergicInfoArr[i].m_strMedicinestdName);
                    strb.Append(" ");
                }
                this.txtSensitive.Text = strb.ToString();
                // Both radio buttons are set explicitly in each branch, so the result does not
                // depend on how the pair is grouped.
                this.m_rdbYes.Checked = true;
                this.m_rdbNo.Checked = false;
            }
            else
            {
                this.m_rdbNo.Checked = true;
                this.m_rdbYes.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the saved-record reads but queries deleted data, except the baby list, which
        /// uses the same m_lngGetBabyArr call as the saved path. Each out argument overwrites the
        /// matching field of the passed collection. The first result below 1 shows the error and
        /// stops the remaining reads.
        /// </summary>
        private void m_mthGetDeletedDetail(string p_strRegisterID, string p_strOpenDate,
            ref clsInHjalririaMainRecord_Collection p_objCollection)
        {
            long lngRes = 0;
            lngRes = m_objDomain.m_lngGetDeletedMainInfo(p_strRegisterID, p_strOpenDate,
                   out p_objCollection.m_objMain);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            lngRes = m_objDomain.m_lngGetDeletedContentInfo(p_strRegisterID, p_strOpenDate,
                out p_objCollection.m_objContent);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            lngRes = m_objDomain.m_lngGetDeleteDiagnosisArr(p_strRegisterID, p_strOpenDate,
                out p_objCollection.m_objDiagnosisArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }

            lngRes = m_objDomain.m_lngGetDeletedOperationArr(p_strRegisterID, p_strOpenDate,
                out p_objCollection.m_objOperationArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }

            lngRes = m_objDomain.m_lngGetBabyArr(p_strRegisterID, p_strOpenDate,
                out p_objCollection.m_objBabyArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }

            lngRes = m_objDomain.m_lngGetDeletedChemotherapyArr(p_strRegisterID, p_strOpenDate,
                out p_objCollection.m_objChemotherapyArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
        }

        private void m_mthDiaplayDeletedDetail(string strRegisterID, string strOpenDate)
        {
            m_mthGetDeletedDetail(strRegisterID, strOpenDate, ref m_objCollection);
            // Only the main, diagnosis and operation sections are written back. Chemotherapy and
            // baby data stay in the collection but are not pushed to controls here.
            m_bolIfChange = false;
            m_mthSetMainInfo(m_objCollection.m_objMain, m_objCollection.m_objContent);
            m_mthSetDiagnosisInfo(m_objCollection.m_objDiagnosisArr);
            m_mthSetOperationInfo(m_objCollection.m_objOperationArr);
            m_bolIfChange = true;
        }


        /// <summary>
        /// Shows the admission count, ward and bed labels, and the discharge date, then lists ward
        /// transfers and computes the days in hospital. If there is no current session, nothing is
        /// changed.
        /// </summary>
        private void m_mthSetPatientCurrentInHjalririaDeptInfo()
        {

            if (m_ObjCurrentEmrPatientSession == null)
                return;
            this.lblTimes.Text = m_ObjCurrentEmrPatientSession.m_strInTimes;
            // Both 1900-01-01 and DateTime.MinValue are treated as meaning there is no discharge
            // date.
            DateTime datInvalidTime = new DateTime(1900, 1, 1);
            long lngRes = 0;
            lngRes = m_objDomain.m_lngGetInHjalririaMainTransDeptInstance(m_ObjCurrentEmrPatientSession.m_strRegisterId,
                out objTransDeptInstance);
            m_strRegisterID = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            DataTable dbtDeptRelation = null;
            // lngRes is overwritten here, so the lngRes check below tests this dictionary read,
            // not the transfer-instance read.
            lngRes = m_objDomain.m_lngDeptRelationDict(out dbtDeptRelation);

            bool blIsKS = false;

            // If the dictionary has any rows, transfers are compared by department number, so
            // moves between areas of one department can be skipped.
            if (dbtDeptRelation != null && dbtDeptRelation.Rows.Count > 0)
            {
                blIsKS = true;
            }
            if (lngRes > 0 && objTransDeptInstance != null)
            {
                if (objTransDeptInstance.m_demOutPatientDate != datInvalidTime && objTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    // This label text is parsed back with Convert.ToDateTime when the day count is
                    // computed below.
                    m_lblOutHjalririaDate.Text = objTransDeptInstance.m_demOutPatientDate.ToString("yyyy年MM月dd日 HH时");
                }
                else
                {
                    m_lblOutHjalririaDate.Text = "";
                }
                this.lblInHosptialSetion.Text = objTransDeptInstance.m_strInPatientAreaName;
                this.lblInSickRoom.Text = objTransDeptInstance.m_strInPatientBedName;
                this.lblOutHjalririaSetion.Text = objTransDeptInstance.m_strOutPatientAreaName;
                this.lblOutSickRoom.Text = objTransDeptInstance.m_strOutPatientBedName;
                // The list is rebuilt only when the source and target ID arrays have equal length;
                // otherwise it keeps its earlier items. The name and date arrays are indexed with
                // the same i.
                if (objTransDeptInstance.m_strTransSourceAreaIDArr != null
                && objTransDeptInstance.m_strTransTargetAreaIDArr != null
                 && objTransDeptInstance.m_strTransSourceAreaIDArr.Length == objTransDeptInstance.m_strTransTargetAreaIDArr.Length)
                {
                    m_lsvTransDept.Items.Clear();
                    for (int i = 0; i < objTransDeptInstance.m_strTransSourceAreaIDArr.Length; i++)
                    {
                        string transSourceDeptNum = string.Empty;
                        string transTargeDeptNum = string.Empty;

                        if (blIsKS)
                        {
                            // Takes ba_deptnum from the first dictionary row whose groupid_chr
                            // matches the area ID. If no row matches, the number stays empty.
                            DataRow[] drrTransSource = dbtDeptRelation.Select("groupid_chr='" + objTransDeptInstance.m_strTransSourceAreaIDArr[i] + "'");
                            if (drrTransSource != null && drrTransSource.Length > 0)
                            {
                                transSourceDeptNum = drrTransSource[0]["ba_deptnum"].ToString();
                            }

                            DataRow[] drrTransTarget = dbtDeptRelation.Select("groupid_chr='" + objTransDeptInstance.m_strTransTargetAreaIDArr[i] + "'");
                            if (drrTransTarget != null && drrTransTarget.Length > 0)
                            {
                                transTargeDeptNum = drrTransTarget[0]["ba_deptnum"].ToString();
                            }

                            drrTransSource = null;
                            drrTransTarget = null;

                            // If areas G1 and G2 both map to department 03, the transfer is
                            // skipped. When either number is empty, the transfer is still listed.
                            if (!string.IsNullOrEmpty(transSourceDeptNum) && !string.IsNullOrEmpty(transTargeDeptNum))
                            {
                                if (transTargeDeptNum == transSourceDeptNum)
                                {
                                    continue;
                                }
                            }
                        }
                        // The stored date string is parsed using the current culture and shown as
                        // date only.
                        DateTime timeTrans = Convert.ToDateTime(objTransDeptInstance.m_strTransAreaDateArr[i]);
                        ListViewItem item = new ListViewItem(new string[] { objTransDeptInstance.m_strTransSourceAreaNameArr[i], 
                            timeTrans.ToString("yyyy-MM-dd"), objTransDeptInstance.m_strTransTargetAreaNameArr[i] });
                        m_lsvTransDept.Items.Add(item);
                    }
                }
            }
            else
            {
                // No usable transfer data, so the labels and the list are cleared. The day count
                // below then runs to the current time.
                m_lblOutHjalririaDate.Text = "";
                this.lblInHosptialSetion.Text = "";
                this.lblOutHjalririaSetion.Text = "";
                this.m_lsvTransDept.Items.Clear();
                this.lblInSickRoom.Text = "";
                this.lblOutSickRoom.Text = "";
            }
            //绘制在院时间
            try
            {
                int intDayCounts = 0;
                clsGlobalValueTool objTool = new clsGlobalValueTool();
                // An empty discharge label means the patient is still in hospital, so the days are
                // counted from the HIS admission time to the current time.
                if (m_lblOutHjalririaDate.Text == "")
                {
                    clsGetCurrentTime _objCurrentTime = new clsGetCurrentTime();
                    intDayCounts = clsGlobalValueTool.s_intCalInHjalririaDays(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate, _objCurrentTime.m_dtmDateTimeNow());
                }
                else
                {
                    // The label is parsed in its "年月日 时" form. If parsing throws, the catch below
                    // shows the stack trace and the days label keeps its previous text.
                    intDayCounts = clsGlobalValueTool.s_intCalInHjalririaDays(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate, Convert.ToDateTime(m_lblOutHjalririaDate.Text));
                }
                lblInHjalririaDays.Text = intDayCounts.ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.StackTrace);
            }
        }
    }
}
