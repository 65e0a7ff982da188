/*
 * Loads a deleted archived record's parts into a collection and shows them on this form, and fills
 * the admission, discharge, transfer and length-of-stay fields from the current patient session.
 * The deleted-record path runs m_mthDiaplayDeletedDetail, which fills m_objCollection through
 * m_mthGetDeletedDetail and then hands its parts to the display setters. The patient path reads
 * m_ObjCurrentEmrPatientSession and stores the transfer data in objTransDeptInstance and the
 * register ID in m_strRegisterID. The stay length is derived from the discharge label's text, so
 * that label must be set first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// 门诊内部使用，用于显示已删除的归档病历.
        /// </summary>
        private void m_mthGetDeletedDetail(string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Collection p_objCollection)
        {
            // Each domain call returns a long status, and a value below 1 counts as failure. The
            // first failure shows the database error and stops, so the later parts are not
            // fetched.
            long lngRes = 0;
            lngRes = this.m_objDomain.m_lngGetDeletedMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            lngRes = this.m_objDomain.m_lngGetDeletedContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            lngRes = this.m_objDomain.m_lngGetDeleteDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            lngRes = this.m_objDomain.m_lngGetDeletedOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            lngRes = this.m_objDomain.m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }
            // This is the last fetch, so on failure it only shows the error.
            lngRes = this.m_objDomain.m_lngGetDeletedChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
            if (lngRes < 1)
            {
                this.m_mthShowDBError();
            }
        }

        private void m_mthDiaplayDeletedDetail(string p_strRegisterID, string p_strOpenDate)
        {
            // The form's own m_objCollection is passed by ref, so the parts land directly in the
            // field that the setters below read.
            this.m_mthGetDeletedDetail(p_strRegisterID, p_strOpenDate, ref this.m_objCollection);
            // The flag is false while the controls are filled and is set back to true afterwards,
            // so anything that reads it during the setters sees false. Only the main, content,
            // diagnosis and operation parts are displayed here.
            this.m_bolIfChange = false;
            this.m_mthSetMainInfo(this.m_objCollection.m_objMain, this.m_objCollection.m_objContent);
            this.m_mthSetDiagnosisInfo(this.m_objCollection.m_objDiagnosisArr);
            this.m_mthSetOperationInfo(this.m_objCollection.m_objOperationArr);
            this.m_bolIfChange = true;
        }

        //将病人住院的相应的信息显示在界面上
        private void m_mthSetPatientCurrentInHjalririaDeptInfo()
        {
            // With no patient session, every label is left as it was.
            if (m_ObjCurrentEmrPatientSession == null)
            {
                return;
            }
            this.lblTimes.Text = m_ObjCurrentEmrPatientSession.m_strInTimes;
            long lngRes = 0;
            // lngRes is overwritten by the dictionary call below, so the branch further down tests
            // the dictionary status together with objTransDeptInstance being non-null.
            lngRes = this.m_objDomain.m_lngGetInHjalririaMainTransDeptInstance(m_ObjCurrentEmrPatientSession.m_strRegisterId, out objTransDeptInstance);
            m_strRegisterID = m_ObjCurrentEmrPatientSession.m_strRegisterId;

            DataTable objDeptInfoDictDs = null;
            lngRes = m_objDomain.m_lngDeptRelationDict(out objDeptInfoDictDs);
            bool bolHaveDictData = false;
            // Code lookups and the same-code filtering happen only when the department dictionary
            // has at least one row.
            if (objDeptInfoDictDs != null && objDeptInfoDictDs.Rows.Count > 0)
            {
                bolHaveDictData = true;
            }

            if (lngRes > 0 && objTransDeptInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue mean there is no discharge date, so the
                // label is blanked. A blank label later makes the stay length run to the current
                // time.
                if (objTransDeptInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && objTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    this.m_lblOutHjalririaDate.Text = objTransDeptInstance.m_demOutPatientDate.ToString("yyyy年MM月dd日 HH时");
                }
                else
                {
                    this.m_lblOutHjalririaDate.Text = "";
                }
                this.lblInHosptialSetion.Text = objTransDeptInstance.m_strInPatientDeptName;
                this.lblInSickRoom.Text = objTransDeptInstance.m_strInPatientBedName;
                this.lblOutHjalririaSetion.Text = objTransDeptInstance.m_strOutPatientDeptName;
                this.lblOutSickRoom.Text = objTransDeptInstance.m_strOutPatientBedName;

                // The list is cleared and rebuilt only when both area arrays exist and have equal
                // length. Otherwise, any earlier items stay in place.
                if (objTransDeptInstance.m_strTransSourceAreaIDArr != null && objTransDeptInstance.m_strTransTargetAreaIDArr != null && objTransDeptInstance.m_strTransSourceAreaIDArr.Length == objTransDeptInstance.m_strTransTargetAreaIDArr.Length)
                {
                    this.m_lsvTransDept.Items.Clear();
                    for (int i = 0; i < objTransDeptInstance.m_strTransSourceAreaIDArr.Length; i++)
                    {
                        string strSourceDeptCode = string.Empty;
                        string strTargetDeptCode = string.Empty;
                        if (bolHaveDictData)
                        {
                            // The source department ID is matched against groupid_chr, and
                            // ba_deptnum is taken from the first matching row. With no match, the
                            // code stays empty.
                            DataRow[] drSourceDept = objDeptInfoDictDs.Select("groupid_chr='" + objTransDeptInstance.m_strTransSourceDeptIDArr[i] + "'");
                            if (drSourceDept != null && drSourceDept.Length > 0)
                            {
                                strSourceDeptCode = drSourceDept[0]["ba_deptnum"].ToString();
                            }

                            DataRow[] drTargetDept = objDeptInfoDictDs.Select("groupid_chr='" + objTransDeptInstance.m_strTransTargetDeptIDArr[i] + "'");
                            if (drTargetDept != null && drTargetDept.Length > 0)
                            {
                                strTargetDeptCode = drTargetDept[0]["ba_deptnum"].ToString();
                            }

                            drSourceDept = null;
                            drTargetDept = null;

                            //优化显示数据，凡是转科前科室与转科后科室治院科室编码一致的转科记录将被忽略、过滤
                            if (!string.IsNullOrEmpty(strSourceDeptCode) && !string.IsNullOrEmpty(strTargetDeptCode) && strTargetDeptCode == strSourceDeptCode)
                            {
                                continue;
                            }
                        }
                        DateTime dtmTransTime = Convert.ToDateTime(objTransDeptInstance.m_strTransAreaDateArr[i]);
                        // Each row shows the source department name, the transfer date as
                        // yyyy-MM-dd, and the target department name.
                        ListViewItem lsvTransDeptItem = new ListViewItem(new string[] { objTransDeptInstance.m_strTransSourceDeptNameArr[i], dtmTransTime.ToString("yyyy-MM-dd"), objTransDeptInstance.m_strTransTargetDeptNameArr[i] });
                        this.m_lsvTransDept.Items.Add(lsvTransDeptItem);
                    }
                }
            }
            else
            {
                this.m_lblOutHjalririaDate.Text = "";
                this.lblInHosptialSetion.Text = "";
                this.lblOutHjalririaSetion.Text = "";
                this.m_lsvTransDept.Items.Clear();
                this.lblInSickRoom.Text = "";
                this.lblOutSickRoom.Text = "";
            }
            try
            {
                Int32 m_intInHjalririaDays = 0;
                clsGlobalValueTool objglobalvaluetool = new clsGlobalValueTool();
                // A blank discharge label means the patient is still admitted, so days are counted
                // from the HIS admission date to the current time. Otherwise the end date is the
                // label text parsed back into a DateTime.
                if (this.m_lblOutHjalririaDate.Text == "")
                {
                    clsGetCurrentTime time = new clsGetCurrentTime();
                    m_intInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate, time.m_dtmDateTimeNow());
                }
                else
                {
                    m_intInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate, Convert.ToDateTime(this.m_lblOutHjalririaDate.Text));
                }
                this.lblInHjalririaDays.Text = m_intInHjalririaDays.ToString();
            }
            catch (Exception ex)
            {
                // Any exception from the calculation only shows its stack trace, and the days
                // label keeps its previous text.
                MessageBox.Show(ex.StackTrace);
            }
        }
    }
}
