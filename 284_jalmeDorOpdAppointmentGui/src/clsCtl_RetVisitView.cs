/*
 * Runs the return-visit form: it loads a patient's details and visit history into the form's
 * controls, builds one record panel per stored visit record, and saves edits through
 * clsDcl_Appointment. Each lookup returns DataTables from the domain object; the controller picks
 * a row and copies named columns into text boxes, keeping the row's patientid and seqid in
 * m_strPatientID and m_strIdxID. Those two fields link loading and saving: m_mthSave stops with a
 * message until a load has set m_strPatientID, and AddNew sends m_strIdxID. Set_GUI_Apperance must
 * run before any loader, because every method writes through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class clsCtl_RetVisitView : clsController_Base
    {
       public string m_strPatientID;//通过查询界面传入病人病历号
       public string m_strIdxID;//图通过查询界面传入病人序号
       /// <summary>
       /// Keeps the full patient table from the last lookup so that GetInfoToUI can later pick a
       /// row by seqid; LoadPatientInfoByPhone resets it before querying.
       /// </summary>
       public DataTable m_dtInfo = null;
       public DateTime m_dtOldReturn;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type, and the typed
            // reference it stores is what every loader and m_mthSave use.
            this.m_objViewer = (frmRetVisitView)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }


        public frmRetVisitView m_objViewer = null;// 打开本类的界面实例

        clsDcl_Appointment m_objDomain = null;

        /// <summary>
        /// When true, m_mthFillRecordDetail adds one more blank record panel, tagged "1", below the
        /// panels filled from stored rows.
        /// </summary>
        public bool blnAddnew = false;

        public clsCtl_RetVisitView()
        {
            m_objDomain = new clsDcl_Appointment();
        }

        /// <summary>
        /// Does nothing for an empty ID. The ID goes into txtPhone at once and is overwritten by
        /// the row's patientcardid_chr if a row is found; when vo is given, its doctor ID decides
        /// which row is chosen and its seqid is kept until a found row replaces it.
        /// </summary>
        public void LoadPatientInfo(string p_strID, string type, string p_strCaseID = null, clsVisit_VO vo = null)
        {
            if (string.IsNullOrEmpty(p_strID))
                return;

            m_objViewer.txtPhone.Text = p_strID;

            DataTable dt;
            DataTable dtRc;
            string docID = null;
            if (vo != null)
            {
                m_strIdxID = vo.m_strIdxID;
                docID = vo.m_strDoctorID;
            }

            // The domain call fills two tables from the same query: patient rows into dt and
            // history records into dtRc.
            m_objDomain.m_lngPatientInfo(docID, p_strID, type, out dt,out dtRc, p_strCaseID);

            dt = m_mthLoadPatientInfo(dt, docID);
            // This runs after the patient row has been copied, so it only fills history boxes that
            // the patient row left empty.
            m_mthLoadRecord(dtRc);
        }

        /// <summary>
        /// Copies past illness, allergy and present illness from the first record row, each only
        /// into a box that is still empty, so values already on the form win.
        /// </summary>
        private void m_mthLoadRecord(DataTable dtRecord)
        {
            if (dtRecord != null && dtRecord.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(m_objViewer.txtJiwangS.Text))
                {
                    m_objViewer.txtJiwangS.Text = dtRecord.Rows[0]["diaghis_vchr"].ToString();
                }
                if (string.IsNullOrEmpty(m_objViewer.txtGuomingS.Text))
                {
                    m_objViewer.txtGuomingS.Text = dtRecord.Rows[0]["anaphylaxis_vchr"].ToString();
                }
                if (string.IsNullOrEmpty(m_objViewer.txtXianbingS.Text))
                {
                    m_objViewer.txtXianbingS.Text = dtRecord.Rows[0]["diagcurr_vchr"].ToString();
                }
            }
        }
        /// <summary>
        /// Picks the newest row for the given doctor by sorting on seqid descending and filtering
        /// on doctorid; if no row matches, it takes the first row of the unfiltered table. Example:
        /// rows seqid 3 (doctor A), 7 (doctor B), 5 (doctor A) with strDocID A give the view 5, 3,
        /// so row 5 is loaded.
        /// </summary>
        private DataTable m_mthLoadPatientInfo(DataTable dtInfo, string strDocID)
        {
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                // The unfiltered table is kept before filtering; Rows ignores the view's sort and
                // filter, so the fallback below reads the table's original first row.
                this.m_dtInfo = dtInfo;
                DataView dv = dtInfo.DefaultView;
                dv.Sort = " seqid  desc";
                dv.RowFilter = " doctorid='"+strDocID+"'";
                dtInfo = dv.ToTable();

                DataRow r = null;

                if (dtInfo.Rows.Count > 0)
                {
                    r = dtInfo.Rows[0];
                }
                else
                {
                    r = m_dtInfo.Rows[0];
                }


                m_objViewer.txtName.Text = r["pname"].ToString();
                m_objViewer.cbxSex.Text = r["sex"].ToString();
                m_objViewer.dtpBirth.Text = r["birth_dat"].ToString();
                // An empty visit date, text DateTime.Parse rejects, or a value outside the
                // picker's allowed range all end with the record date set to now instead of an
                // exception.
                try
                {
                    if (string.IsNullOrEmpty(r["visitdate"].ToString()))
                    {
                        m_objViewer.dtpRecord.Value = DateTime.Now;
                    }
                    else
                    {
                        m_objViewer.dtpRecord.Value =DateTime.Parse(r["visitdate"].ToString());
                    }
                }
                catch
                {
                    m_objViewer.dtpRecord.Value = DateTime.Now;
                }
                m_objViewer.txtAddress.Text = r["homeaddress_vchr"].ToString();

                m_objViewer.ctlCbxDoctor.SelectedValue = r["doctorid"].ToString();
                m_objViewer.ctlCbxDoctor.Text = r["lastname_vchr"].ToString();

                m_objViewer.txtDiagnosis.Text =  r["diagnosis"].ToString();
                m_objViewer.txtJiwangS.Text = r["jiwangs_chr"].ToString();
                m_objViewer.txtXianbingS.Text = r["xianbings_chr"].ToString();
                m_objViewer.txtGuomingS.Text = r["guomings_chr"].ToString();
                m_objViewer.txtZy.Text = r["occupation_vchr"].ToString();
                m_objViewer.txtPhone.Text = r["patientcardid_chr"].ToString();
                m_objViewer.txtOperhistory.Text = r["OPERHISTORY_CHR"].ToString();
                m_objViewer.txtOtherInfo.Text = r["OTHERHISTORY_CHR"].ToString();
                m_objViewer.txtNotice.Text = r["NOTE_CHR"].ToString();
                // These two values are what m_mthSave and AddNew send to the domain later.
                m_strPatientID = r["patientid"].ToString();
                m_strIdxID = r["seqid"].ToString();
            }
            return dtInfo;
        }

        /// <summary>
        /// Looks up by phone with type "1" and no doctor. Earlier patient state is cleared first,
        /// so a lookup that finds nothing leaves m_strPatientID null and m_mthSave refuses to run.
        /// A single match loads straight into the form; several matches are listed in listView1 for
        /// the user to choose from.
        /// </summary>
        public void LoadPatientInfoByPhone(string p_Phone)
        {
            if (string.IsNullOrEmpty(p_Phone))
                return;
            m_dtInfo = null;
            DataTable dt;
            DataTable dtRecord;
            string docID = null;

            m_strPatientID = null;
            m_strIdxID = null;
            docID = null;
            m_objViewer.m_strMainDoc = null;
            m_objDomain.m_lngPatientInfo(docID, p_Phone, "1", out dt, out dtRecord, "");
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows.Count == 1)
                {
                    DataRow r = dt.Rows[0];
                    m_LoadDataRow(r);
                }
                else
                {
                    // The table is kept so that GetInfoToUI can load whichever listed row the user
                    // picks by its seqid.
                    this.m_dtInfo = dt;
                    foreach (DataRow r in dt.Rows)
                    {
                        m_objViewer.listView1.Items.Clear();
                        m_objViewer.listView1.BeginUpdate();
                        // The counter is raised before the check, so the loop stops when it
                        // reaches 20 and at most 19 rows are listed; for 25 matches, rows 1 to 19
                        // appear.
                        int index = 0;
                        foreach (DataRow drow in dt.Rows)
                        {
                            index++;
                            if (index == 20)
                            {
                                break;
                            }
                            System.Windows.Forms.ListViewItem lViewItem = new System.Windows.Forms.ListViewItem(drow["pName"].ToString().Trim());
                            lViewItem.SubItems.Add(drow["visitdate"].ToString().Trim());
                            lViewItem.SubItems.Add(drow["diagnosis"].ToString().Trim());
                            lViewItem.SubItems.Add(drow["deptname_vchr"].ToString().Trim());
                            lViewItem.SubItems.Add(drow["lastname_vchr"].ToString().Trim());
                            // SEQID is the last sub-item, which is the value GetInfoToUI filters
                            // on.
                            lViewItem.SubItems.Add(drow["SEQID"].ToString().Trim());
                            m_objViewer.listView1.Items.Add(lViewItem);
                        }
                        m_objViewer.listView1.EndUpdate();
                        m_objViewer.listView1.Visible = true;
                        m_objViewer.listView1.BringToFront();
                        m_objViewer.listView1.Focus();

                        // At least one item always exists here, because this branch needs two or
                        // more rows and the first row is always added.
                        m_objViewer.listView1.Items[0].Selected = true;
                    }
                }

            }
        }
        /// <summary>
        /// Copies the same columns as m_mthLoadPatientInfo, and also stores the row's doctorid in
        /// m_strMainDoc, which the record VO later sends as the main doctor ID.
        /// </summary>
        void m_LoadDataRow(DataRow drow)
        {
            m_objViewer.txtName.Text = drow["pname"].ToString();
            m_objViewer.cbxSex.Text = drow["sex"].ToString();
            m_objViewer.dtpBirth.Text = drow["birth_dat"].ToString();
            try
            {
                if (string.IsNullOrEmpty(drow["visitdate"].ToString()))
                {
                    m_objViewer.dtpRecord.Value = DateTime.Now;
                }
                else
                {
                    m_objViewer.dtpRecord.Value = DateTime.Parse(drow["visitdate"].ToString());
                }
            }
            catch
            {
                m_objViewer.dtpRecord.Value = DateTime.Now;
            }
            m_objViewer.txtAddress.Text = drow["homeaddress_vchr"].ToString();

            m_objViewer.ctlCbxDoctor.SelectedValue = drow["doctorid"].ToString();
            m_objViewer.ctlCbxDoctor.Text = drow["lastname_vchr"].ToString();

            m_objViewer.txtDiagnosis.Text = drow["diagnosis"].ToString();
            m_objViewer.txtJiwangS.Text = drow["jiwangs_chr"].ToString();
            m_objViewer.txtXianbingS.Text = drow["xianbings_chr"].ToString();
            m_objViewer.txtGuomingS.Text = drow["guomings_chr"].ToString();
            m_objViewer.txtZy.Text = drow["occupation_vchr"].ToString();
            m_objViewer.txtPhone.Text = drow["patientcardid_chr"].ToString();
            m_objViewer.txtOperhistory.Text = drow["OPERHISTORY_CHR"].ToString();
            m_objViewer.txtOtherInfo.Text = drow["OTHERHISTORY_CHR"].ToString();
            m_objViewer.txtNotice.Text = drow["NOTE_CHR"].ToString();
            m_strPatientID = drow["patientid"].ToString();
            m_strIdxID = drow["seqid"].ToString();

            m_objViewer.m_strMainDoc = drow["doctorid"].ToString();
        }

        /// <summary>
        /// Loads the doctor list, sorts it by empid_chr and binds it to ctlCbxDoctor with empid_chr
        /// as value and lastname_vchr as display text; the loaders set SelectedValue to a doctorid
        /// and saving reads it back. The combo is left unbound when no doctors are returned.
        /// </summary>
        public void m_lngGetDoctor()
        {
            DataTable dtbcacheDB;
            m_objDomain.m_lngGetDoctor(out dtbcacheDB);
            if (dtbcacheDB != null && dtbcacheDB.Rows.Count > 0)
            {
                DataView dtView = new DataView(dtbcacheDB);
                dtView.Sort = " empid_chr ";
                dtbcacheDB = dtView.ToTable();
            }
            if (dtbcacheDB != null && dtbcacheDB.Rows.Count > 0)
            {
                m_objViewer.ctlCbxDoctor.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] { 
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "医生ID", 100),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生", 120),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码ID", 70),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "五笔", 70)});
                m_objViewer.ctlCbxDoctor.ValueMember = "empid_chr";
                m_objViewer.ctlCbxDoctor.DisplayMember = "lastname_vchr";
                m_objViewer.ctlCbxDoctor.DataSource = dtbcacheDB;
                m_objViewer.ctlCbxDoctor.IsEnterShow = true;
            }
        }

        /// <summary>
        /// Puts the first record row into the form's ctlRecord1, then for each further row adds a
        /// new ctlRecord at the old position of panel4, moves panel4 down and makes the form taller
        /// by the panel height plus 8. Example: panel4 at y 400 and three rows; the second row's
        /// panel goes to 400 and the third to 638, panel4 ends at 876, and the form grows by 476.
        /// With no rows, ctlRecord1 is only tagged "1".
        /// </summary>
        void m_mthFillRecordDetail(DataTable dtRecord)
        {
            if (dtRecord != null && dtRecord.Rows.Count > 0)
            {
                DataRow r = dtRecord.Rows[0];
                m_objViewer.ctlRecord1.txtFuzjl.Text = r["FUZHENRECORD"].ToString();
                m_objViewer.ctlRecord1.txtRetRecord.Text = r["HUIFANGRECORDHIS"].ToString();
                m_objViewer.ctlRecord1.txtYz.Text = r["DOCTORADVICE"].ToString();
                m_objViewer.ctlRecord1.txtMedDetail.Text = r["MEDDETAILS"].ToString();
                m_objViewer.ctlRecord1.txtDtpFz.Text = r["FUZHENDATE"].ToString();
                m_objViewer.ctlRecord1.dtpRetVisit.Text = r["DTREVISITDAT"].ToString();
                m_objViewer.ctlRecord1.txtIndex.Text = r["SEQIDX"].ToString();

                // Panels filled from stored rows get Tag "0"; the blank panel for a new entry, and
                // ctlRecord1 when there are no rows, get "1".
                m_objViewer.ctlRecord1.Tag = "0";
                // ctlRecord1 is laid out first because m_mthSetCtlRecord copies its field
                // positions onto every panel built after it.
                this.m_mthSetCtlRecord(m_objViewer.ctlRecord1);

                int x = m_objViewer.panel4.Location.X;
                int y = m_objViewer.panel4.Location.Y;

                // The loop starts at 1 because row 0 has already gone into ctlRecord1.
                for (int i = 1; i < dtRecord.Rows.Count; i++)
                {
                    ctlRecord ctlR = new ctlRecord();
                    m_objViewer.Controls.Add(ctlR);
                    ctlR.Width = m_objViewer.ctlRecord1.Width;
                    ctlR.Height = m_objViewer.ctlRecord1.Height;
                    ctlR.Location = new System.Drawing.Point(x, y);
                    m_objViewer.panel4.Location = new System.Drawing.Point(m_objViewer.panel4.Location.X, y + ctlR.Height + 8);

                    ctlR.Tag = "0";
                    this.m_objViewer.Height += ctlR.Height + 8;
                    r = dtRecord.Rows[i];
                    ctlR.txtFuzjl.Text = r["FUZHENRECORD"].ToString();
                    ctlR.txtRetRecord.Text = r["HUIFANGRECORDHIS"].ToString();
                    ctlR.txtYz.Text = r["DOCTORADVICE"].ToString();
                    ctlR.txtMedDetail.Text = r["MEDDETAILS"].ToString();
                    ctlR.txtDtpFz.Text = r["FUZHENDATE"].ToString();
                    ctlR.dtpRetVisit.Text = r["DTREVISITDAT"].ToString();
                    ctlR.txtIndex.Text = r["SEQIDX"].ToString();
                    ctlR.Tag = 0;
                    m_mthSetCtlRecord(ctlR);
                    y = y + ctlR.Height + 8;
                }
                if (blnAddnew)
                {
                    ctlRecord ctlR = new ctlRecord();
                    m_objViewer.Controls.Add(ctlR);
                    ctlR.Width = m_objViewer.ctlRecord1.Width;
                    ctlR.Height = m_objViewer.ctlRecord1.Height;
                    ctlR.Location = new System.Drawing.Point(x, y);
                    m_objViewer.panel4.Location = new System.Drawing.Point(m_objViewer.panel4.Location.X, y + ctlR.Height + 8);

                    ctlR.Tag = "0";
                    this.m_objViewer.Height += ctlR.Height + 8;
                    ctlR.Tag = "1";
                    this.m_mthSetCtlRecord(ctlR);
                }
            }
            else
            {
                m_objViewer.ctlRecord1.Tag = "1";
            }
            
        }
        /// <summary>
        /// Sets the panel height to 230 and places each field at x 85, or at fixed points for the
        /// return-visit fields, with fixed widths. Several vertical positions are read from
        /// ctlRecord1, so new panels copy its layout.
        /// </summary>
        public void m_mthSetCtlRecord(ctlRecord p_CtlRecord)
        {
            p_CtlRecord.Height = 230;
            p_CtlRecord.dtpRetVisit.Location = new System.Drawing.Point(85, 7);
            p_CtlRecord.dtpRetVisit.Width = 142;

            p_CtlRecord.txtMedDetail.Location = new System.Drawing.Point(85, m_objViewer.ctlRecord1.txtMedDetail.Location.Y);
            p_CtlRecord.txtMedDetail.Width = 847;
            

            p_CtlRecord.txtFuzjl.Location = new System.Drawing.Point(85, m_objViewer.ctlRecord1.txtFuzjl.Location.Y);
            p_CtlRecord.txtFuzjl.Width = 847;
            p_CtlRecord.txtFuzjl.Height = 75;

            p_CtlRecord.txtYz.Location = new System.Drawing.Point(85, m_objViewer.ctlRecord1.txtYz.Location.Y);
            p_CtlRecord.txtYz.Width = 847;



            p_CtlRecord.txtDtpFz.Location = new System.Drawing.Point(85, m_objViewer.ctlRecord1.txtDtpFz.Location.Y);
            p_CtlRecord.txtDtpFz.Width = 121;
            p_CtlRecord.dtpDateFZ.Location = new System.Drawing.Point(85, m_objViewer.ctlRecord1.dtpDateFZ.Location.Y);
            p_CtlRecord.dtpDateFZ.Width = 138;
            p_CtlRecord.lblHfjl.Location = new System.Drawing.Point(242, 10);
            p_CtlRecord.txtRetRecord.Location = new System.Drawing.Point(320, 7);
            p_CtlRecord.txtRetRecord.Width = 612;
        }

        /// <summary>
        /// Loads the row whose seqid equals strID; when no row matches, the form is left unchanged.
        /// m_dtInfo is replaced by the filtered result, so later calls search only that result.
        /// </summary>
        public void GetInfoToUI(string strID)
        {
            if (m_dtInfo != null && m_dtInfo.Rows.Count > 0)
            {
                DataView dv = new DataView(m_dtInfo);
                dv.RowFilter = " seqid='" +  strID  + "'";
                m_dtInfo = dv.ToTable();
                if (m_dtInfo == null || m_dtInfo.Rows.Count == 0)
                {
                    return;
                }
                DataRow r = m_dtInfo.Rows[0];
                m_LoadDataRow(r);
            }
        }

        /// <summary>
        /// Needs both patient and doctor IDs; only a positive domain result fills the panels.
        /// Records are sorted by DTREVISITDAT ascending, so the earliest goes into ctlRecord1 and
        /// later ones go into the panels added below it.
        /// </summary>
        public void GetRecordDetail(string p_strPatientID, string p_strDocID)
        {
            if (string.IsNullOrEmpty(p_strPatientID) || string.IsNullOrEmpty(p_strDocID))
            {
                return;
            }

            DataTable dt;
            long p_lngRes = m_objDomain.m_lngGetRecordDetails(p_strPatientID, p_strDocID, out dt);
            if (p_lngRes > 0)
            {
                DataView dtView = new DataView(dt);
                dtView.Sort = " DTREVISITDAT ";
                m_mthFillRecordDetail(dtView.ToTable());
            }
        }

        /// <summary>
        /// Returns 0 with a message when no patient has been loaded, -1 when the form's list call
        /// does not return a positive value, and otherwise the domain's record-save result. The
        /// patient update runs before the record lists are gathered, so it is written even when -1
        /// is returned.
        /// </summary>
        public long m_mthSave()
        {
            //1.更新病人基本信息表
            //2.保存病人回访记录
            if (string.IsNullOrEmpty(m_strPatientID))
            {
                clsHelper.ShowMessage(" 请先通过手机号加载病人信息 ");
                return 0;
            }

            clsVisit_VO clsVisitVO;
            // The clsVisit_VO out argument selects the second overload, which reads the patient
            // fields.
            m_mthGetVoFromUI(out clsVisitVO);
            long lng = m_objDomain.m_lngUpdateVisits(clsVisitVO);


            List<clsVisitRecord_VO> listVisitRecordVO;
            List<clsVisitRecord_VO> listNewVisitVO;

            if (m_objViewer.m_getListVO(out listVisitRecordVO, out listNewVisitVO) > 0)
            {
                return m_objDomain.m_mthSaveVisitRecord_VO(listVisitRecordVO,listNewVisitVO);
            }
            else
            { 
                
                return -1;
            }
            
        }

        /// <summary>
        /// Builds a record VO from ctlRecord1 only. The follow-up date text goes through
        /// DateTime.Parse, so text that is not a date throws FormatException, while an empty box
        /// leaves m_dtFuzhenDat at its default.
        /// </summary>
        void m_mthGetVoFromUI(out clsVisitRecord_VO vo)
        {
            vo = new clsVisitRecord_VO();
            vo.m_strPatientID = m_strPatientID;
            vo.m_dtRetVisitDat = m_objViewer.ctlRecord1.dtpRetVisit.Value;
            vo.m_strHuifangRecord = m_objViewer.ctlRecord1.txtRetRecord.Text.Trim();
            vo.m_strMedDetails = m_objViewer.ctlRecord1.txtMedDetail.Text.Trim();
            vo.m_strAdvice = m_objViewer.ctlRecord1.txtYz.Text.Trim();
            vo.m_strFuzhenRecord = m_objViewer.ctlRecord1.txtFuzjl.Text.Trim();
            if (!string.IsNullOrEmpty(m_objViewer.ctlRecord1.txtDtpFz.Text))
            {
                vo.m_dtFuzhenDat = DateTime.Parse(m_objViewer.ctlRecord1.txtDtpFz.Text.ToString());
            }
            vo.m_strMainDoctorID = m_objViewer.m_strMainDoc;
        }
        /// <summary>
        /// Builds the patient VO from the form: the visit date comes from ctlRecord1's return-visit
        /// picker, the doctor from the combo, and the status from the form's clsVisitVO, or 1 when
        /// the form has none.
        /// </summary>
        void m_mthGetVoFromUI(out clsVisit_VO vo)
        {
            vo = new clsVisit_VO();
            vo.m_strPatientID = m_strPatientID;
            
            vo.m_strOprHistory = m_objViewer.txtOperhistory.Text.Trim();
            vo.m_strOtherHistory = m_objViewer.txtOtherInfo.Text.Trim();
            vo.m_strNote = m_objViewer.txtNotice.Text.Trim();
            vo.m_dtVisitDate = m_objViewer.ctlRecord1.dtpRetVisit.Value;
            vo.m_strPatientID = m_strPatientID;

            vo.m_strIdxID = m_strIdxID;


            vo.m_strGuomings = m_objViewer.txtGuomingS.Text.Trim();
            vo.m_strJiwangs = m_objViewer.txtJiwangS.Text.Trim();
            vo.m_strXianbings = m_objViewer.txtXianbingS.Text.Trim();
            vo.m_strDiagnosis = m_objViewer.txtDiagnosis.Text.Trim();

            vo.m_strDocName = m_objViewer.ctlCbxDoctor.Text;
            vo.m_strDoctorID = m_objViewer.ctlCbxDoctor.SelectedValue;

            if (m_objViewer.clsVisitVO != null)
            {
                vo.m_intSatus = m_objViewer.clsVisitVO.m_intSatus;
            }
            else
            {
                vo.m_intSatus = 1;
            }
        }
        /// <summary>
        /// 保存添加的下次随访记录
        /// </summary>
        /// <param name="p_dt"></param>
        /// <returns></returns>
        public long  AddNew(DateTime p_dt)
        {
            // Uses the seqid kept by the last load, so a patient must be loaded before this call.
            return m_objDomain.m_lngSaveNewVisitRecord(p_dt, m_strIdxID);
        }
    }
}
