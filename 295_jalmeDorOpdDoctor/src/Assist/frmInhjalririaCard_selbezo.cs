/*
 * Shows and edits the inpatient admission applications of one outpatient, found by PatientCard and
 * PatientID, on a form laid out like a paper card. On load it fills the ward and doctor lookups,
 * then asks the query service for the patient's existing applications and lists them on the left.
 * Picking a row binds it into the form, and an empty list puts the form into new-entry mode. Save
 * and delete go through service proxies made by a factory, then reload or adjust the list.
 * m_blnIsNew decides whether save inserts or updates, and printing either fills a DataWindow
 * template or draws a preview page.
 */
namespace jalmeDor.Opd.Doctor.Assist
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Opd.Base.Gui;
    using jalmeDor.Opd.Control;
    using jalmeDor.Opd.Doctor.Gui;
    using jalmeDor.Opd.Doctor.Rpt.Gui;
    using jalmeDor.Opd.ValueObject;
    using jalmeDor.Pub.Utility;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmInhjalririaCard_selbezo : frmMDI_Child_Base
    {
        /// <summary>
        /// True while the form holds an unsaved new application: save then inserts rather than
        /// updating the selected list row. It is set by the New button and cleared by binding a
        /// row, by reloading the list and by a successful save.
        /// </summary>
        private bool m_blnIsNew;
        /// <summary>
        /// Diagnosis as last passed to the Diag setter, cut to 30 characters; the New button puts
        /// it back into the diagnosis box.
        /// </summary>
        private string m_strOrgDiag = string.Empty;
        /// <summary>
        /// Doctor ID that save sends when the doctor lookup has no Tag.
        /// </summary>
        private string _doctorID = "";
        private string _DoctorNO = "";
        private string _ICDCode = "";
        private string _ICDName = "";
        private string _patientID = "";
        private string _patientCard = "";
        /// <summary>
        /// Only read by the preview page; nothing in this form sets it.
        /// </summary>
        private string _INPATIENTID = "";
        private Button btSave;
        private Button btPrint;
        private Button btCancel;
        private Container components;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDocument printDocument1;
        private ListView m_lsvInApply;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnNew;
        private Label lbeHjalririaTitle;
        private Label label27;
        private CheckBox chk_danger;
        private Label label64;
        private CheckBox chk_Urgent;
        private Label label65;
        private CheckBox chk_Normal;
        private Label label26;
        private Label label66;
        private Label label62;
        private Label label71;
        private Label label28;
        private Label label70;
        private NumericTextBox txtInDay;
        private Label label69;
        private Label label52;
        private Label label72;
        private Label label53;
        private Label label75;
        private NumericTextBox txtInMonth;
        private Label label57;
        private NumericTextBox txtInYear;
        private Label label59;
        private exTextBox txtName;
        private Label label60;
        private exTextBox txtHomeAddress;
        private Label label61;
        private exTextBox txtLinkman;
        private Label label24;
        private exTextBox txtRelation;
        private Label label15;
        private NumericTextBox txtMoney;
        private Label label14;
        private exTextBox txtDiag;
        private Label label10;
        private Label label9;
        private exTextBox txtTel2;
        private NumericTextBox txtHour;
        private Label label19;
        private Label label1;
        private Label label222;
        private Label label6;
        private Label label54;
        private Label label4;
        private Label label55;
        private Label label3;
        private NumericTextBox txtAge;
        private Label label2;
        private Label label33;
        private Label label7;
        private Label label34;
        private CheckBox checkBox2;
        private Label label32;
        private CheckBox checkBox1;
        private NumericTextBox txtAgeDay;
        private CheckBox checkBox4;
        private Label label30;
        private CheckBox checkBox3;
        private Label label31;
        private Label label17;
        private NumericTextBox txtAgeMonth;
        private Label label16;
        private Label label29;
        private NumericTextBox txtAgeYear;
        private Label label21;
        private CheckBox chk_Woman;
        private Label label23;
        private CheckBox chk_Man;
        private Label label22;
        private Label label20;
        private Label label35;
        private Label label13;
        private Label label25;
        private Label label12;
        private exTextBox txtMemo;
        private Label label11;
        private exTextBox exTextBox2;
        private Label label8;
        private exTextBox exTextBox3;
        private Label label5;
        private exTextBox exTextBox4;
        internal ctlTextBoxFind m_txtAREAID_CHR;
        internal ctlTextBoxFind m_txtOutPatientDoctor;
        private exTextBox txtQt;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Hidden DataWindow used only as a print template in the OBDATIX build; it never shows
        /// data on screen.
        /// </summary>
        private DataWindowControl dwc;
        private Label label36;
        private Label label18;
        private NumericTextBox txtMinute;
        private Button btnDelete;

        public frmInhjalririaCard_selbezo()
        {
            this.InitializeComponent();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Asks for confirmation first, then deletes the selected application through the update
        /// service. The list item is removed locally instead of reloading the whole list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认删除所选住院申请单？", "操作询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // With nothing selected, or an item without a bound row, the click does nothing after
            // confirmation.
            if ((this.m_lsvInApply.SelectedItems.Count != 0) && (this.m_lsvInApply.SelectedItems[0].Tag != null))
            {
                string applyID = ((DataRow) this.m_lsvInApply.SelectedItems[0].Tag)["applyid_chr"].ToString().Trim();
                // Stays 0 if creating the proxy or the call throws, so a connection error is
                // reported as a failed delete.
                long operationResult = 0L;
                Inf_clsSvc_Doctor_Update serviceProxy = null;
                try
                {
                    serviceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>();
                    operationResult = serviceProxy.m_lngDeleteApply(applyID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件Inf_clsSvc_Doctor_Update)操作异常，" + exception.Message);
                }
                finally
                {
                    if (serviceProxy != null)
                    {
                        serviceProxy = null;
                    }
                }
                if (operationResult > 0L)
                {
                    MessageBox.Show("住院申请单删除成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Keeps a selection after removal. With 3 items and the last (index 2)
                    // deleted, 2 is no longer valid, so index 1 is selected. Selecting it raises
                    // SelectedIndexChanged, which rebinds the form.
                    int selectIndex = this.m_lsvInApply.SelectedItems[0].Index;
                    this.m_lsvInApply.Items.RemoveAt(selectIndex);
                    if (this.m_lsvInApply.Items.Count > 0)
                    {
                        if (selectIndex >= this.m_lsvInApply.Items.Count)
                        {
                            selectIndex = this.m_lsvInApply.Items.Count - 1;
                        }
                        this.m_lsvInApply.Items[selectIndex].Selected = true;
                    }
                }
                else
                {
                    MessageBox.Show("住院申请单删除失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Switches to new-entry mode. The diagnosis is reset to the one given by the caller, the
        /// ward is cleared, the logged-in employee becomes the doctor, and the time becomes the
        /// current server time. The saved row's ID is not kept, so save will insert.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.m_blnIsNew = true;
            this.txtDiag.Text = this.m_strOrgDiag;
            this.m_txtAREAID_CHR.txtValuse = string.Empty;
            this.m_txtAREAID_CHR.Tag = null;
            this.m_txtOutPatientDoctor.txtValuse = base.LoginInfo.m_strEmpName;
            // Save reads this Tag as the doctor ID, so it must hold the employee ID, not the name.
            this.m_txtOutPatientDoctor.Tag = base.LoginInfo.m_strEmpID;
            // Round-trips through a string so the InhjalririaDate setter splits it into the year
            // to minute boxes.
            this.InhjalririaDate = clsOpdPublic.m_dtGetCurrentTime().ToString();
            this.chk_Normal.Checked = true;
            this.btSave.Enabled = true;
            // Delete and print act on a saved row, so they stay off until this entry is saved.
            this.btnDelete.Enabled = false;
            this.btPrint.Enabled = false;
        }

        /// <summary>
        /// Escapes a value before it is put inside single quotes in a DataWindow Modify expression,
        /// where the tilde is the escape character. Null becomes an empty string.
        /// </summary>
        private static string m_strEscapeModifyText(string p_strValue)
        {
            if (p_strValue == null)
            {
                return string.Empty;
            }
            // The order matters: tildes are doubled before quotes get their tilde, or the added
            // tildes would be doubled too. For example, a'b~c becomes a'b~~c, then a~'b~~c.
            return p_strValue.Replace("~", "~~").Replace("'", "~'");
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            // The OBDATIX build prints straight to the printer named 住院卡 through a DataWindow
            // template. Other builds show a print preview drawn by printDocument1_PrintPage.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
            {
                // Clearing the object before reassigning it reloads the template. Text and check
                // marks set by an earlier print, such as the sex tick, are therefore not carried
                // into this one.
                this.dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
                this.dwc.DataWindowObject = null;
                this.dwc.DataWindowObject = "d_op_inhjalririaapply_obdatix";
                this.dwc.Modify("t_title.text = '" + m_strEscapeModifyText(this.HjalririaTitle) + "'");
                this.dwc.Modify("t_patientcard.text = '" + m_strEscapeModifyText(this.PatientCard) + "'");
                this.dwc.Modify("t_patname.text = '" + m_strEscapeModifyText(this.PatientName) + "'");
                if (this.Sex == "男")
                {
                    this.dwc.Modify("t_sex1.text = '√'");
                }
                else if (this.Sex == "女")
                {
                    this.dwc.Modify("t_sex2.text = '√'");
                }
                // The birth date comes from BirthDay as yyyy-MM-dd. If it does not parse, for
                // example because a box is empty, the raw string is printed as it is.
                string text = "";
                try
                {
                    text = Convert.ToDateTime(this.BirthDay).ToString("yyyy年MM月dd日");
                }
                catch
                {
                    text = this.BirthDay;
                }
                this.dwc.Modify("t_birthday.text = '" + m_strEscapeModifyText(text) + "'");
                this.dwc.Modify("t_age.text = '" + m_strEscapeModifyText(this.Age) + "'");
                string str2 = "";
                try
                {
                    str2 = Convert.ToDateTime(this.InhjalririaDate).ToString("yyyy年MM月dd日HH时mm分");
                }
                catch
                {
                    str2 = this.InhjalririaDate;
                }
                this.dwc.Modify("t_inhosdate.text = '" + m_strEscapeModifyText(str2) + "'");
                // Only one of the three illness boxes gets a tick; InHjalririaCase already
                // resolves them to a single value.
                if (this.InHjalririaCase == "危")
                {
                    this.dwc.Modify("t_bq1.text = '√'");
                }
                else if (this.InHjalririaCase == "急")
                {
                    this.dwc.Modify("t_bq2.text = '√'");
                }
                else if (this.InHjalririaCase == "一般")
                {
                    this.dwc.Modify("t_bq3.text = '√'");
                }
                this.dwc.Modify("t_diag.text = '" + m_strEscapeModifyText(this.Diag) + "'");
                this.dwc.Modify("t_areaname.text = '" + m_strEscapeModifyText(this.Room) + "'");
                this.dwc.Modify("t_docempname.text = '" + m_strEscapeModifyText(this.DoctorName) + "'");
                // The template is made read-only before printing, so the hidden control cannot be
                // edited.
                this.dwc.Modify("DataWindow.ReadOnly = 'yes'");
                this.dwc.PrintProperties.PrinterName = "住院卡";
                this.dwc.Print();
            }
            else
            {
                this.printPreviewDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Validates the diagnosis and the ward. It then inserts a new application or updates the
        /// selected one through the update service. On success it reloads the list from the
        /// service.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (this.txtDiag.Text.Trim() == "")
            {
                MessageBox.Show("诊断为空！");
                return;
            }
            if (this.m_txtAREAID_CHR.txtValuse.Trim() == "")
            {
                MessageBox.Show("入院科室为空！");
            }
            else
            {
                // Starts at -1 so that a thrown service call, which leaves it unchanged, counts as
                // a failure.
                long operationResult = -1L;
                string applyDate = this.InhjalririaDate;
                // Maps the illness boxes to 1 (critical), 2 (urgent) or 3 (normal). The check
                // handlers keep at most one ticked. If the user unticks the ticked one, none is
                // set and 0 is sent.
                int illness = 0;
                if (this.chk_danger.Checked)
                {
                    illness = 1;
                }
                if (this.chk_Urgent.Checked)
                {
                    illness = 2;
                }
                if (this.chk_Normal.Checked)
                {
                    illness = 3;
                }
                if (this.m_blnIsNew)
                {
                    string strApplyId = string.Empty;
                    Inf_clsSvc_Doctor_Update serviceProxy = null;
                    try
                    {
                        serviceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>();
                        // The ward ID comes from the ward lookup's Tag and its name from its text.
                        // The applyDate string is built by InhjalririaDate from the six date and
                        // time boxes.
                        operationResult = serviceProxy.m_lngSaveINApply(this.PatientCard, this.PatientID, applyDate, this.m_txtAREAID_CHR.Tag.ToString(), this.m_txtAREAID_CHR.txtValuse, (this.m_txtOutPatientDoctor.Tag != null) ? this.m_txtOutPatientDoctor.Tag.ToString() : this.DoctorID, this.DoctorName, illness, this.Diag, 0, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strApplyId);
                    }
                    catch (Exception exception2)
                    {
                        new clsLogText().LogError("连接中间件Inf_clsSvc_Doctor_Update)操作异常，" + exception2.Message);
                    }
                    finally
                    {
                        if (serviceProxy != null)
                        {
                            serviceProxy = null;
                        }
                    }
                }
                else
                {
                    // An update needs the bound row of the selected item for its ID. Without a
                    // selection, save returns with no message.
                    if ((this.m_lsvInApply.SelectedItems.Count == 0) || (this.m_lsvInApply.SelectedItems[0].Tag == null))
                    {
                        return;
                    }
                    string applyID = ((DataRow) this.m_lsvInApply.SelectedItems[0].Tag)["applyid_chr"].ToString().Trim();
                    Inf_clsSvc_Doctor_Update clinicDoctorUpdate = null;
                    try
                    {
                        clinicDoctorUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>();
                        operationResult = clinicDoctorUpdate.m_lngUpdateApply(applyID, applyDate, this.m_txtAREAID_CHR.Tag.ToString(), this.m_txtAREAID_CHR.txtValuse, (this.m_txtOutPatientDoctor.Tag != null) ? this.m_txtOutPatientDoctor.Tag.ToString() : this.DoctorID, this.DoctorName, illness, this.Diag, 0, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception exception3)
                    {
                        new clsLogText().LogError("连接中间件Inf_clsSvc_Doctor_Update)操作异常，" + exception3.Message);
                    }
                    finally
                    {
                        if (clinicDoctorUpdate != null)
                        {
                            clinicDoctorUpdate = null;
                        }
                    }
                }
                // A positive result counts as success, for both insert and update.
                if (operationResult > 0L)
                {
                    MessageBox.Show("保存成功", "提示");
                    this.btnDelete.Enabled = true;
                    this.btPrint.Enabled = true;
                    this.m_blnIsNew = false;
                    // Reloads the whole list and selects its first row. The form therefore shows
                    // that row, which may not be the one just saved.
                    this.m_mthGetApplyInfo();
                }
                else
                {
                    MessageBox.Show("保存失败", "提示");
                }
            }
        }

        /// <summary>
        /// Makes the three illness boxes behave like radio buttons. Ticking one clears the other
        /// two; unticking clears nothing.
        /// </summary>
        private void chk_danger_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_danger.Checked)
            {
                this.chk_Urgent.Checked = false;
                this.chk_Normal.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the two sex boxes opposite: unticking male ticks female and the reverse. Each
        /// handler only changes the other box, so the pair settles after one round.
        /// </summary>
        private void chk_Man_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_Man.Checked)
            {
                this.chk_Woman.Checked = false;
            }
            else
            {
                this.chk_Woman.Checked = true;
            }
        }

        private void chk_Normal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_Normal.Checked)
            {
                this.chk_danger.Checked = false;
                this.chk_Urgent.Checked = false;
            }
        }

        private void chk_Urgent_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_Urgent.Checked)
            {
                this.chk_danger.Checked = false;
                this.chk_Normal.Checked = false;
            }
        }

        private void chk_Woman_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_Woman.Checked)
            {
                this.chk_Man.Checked = false;
            }
            else
            {
                this.chk_Man.Checked = true;
            }
        }

        /// <summary>
        /// Lets Enter move focus to the next control, as Tab does.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load order matters. Field changes for the build come first, then the default time, the
        /// patient's contact details, the ward and doctor lookups, and last the application list.
        /// Binding the first listed row then overwrites the defaults.
        /// </summary>
        private void frmInhjalririaCard_selbezo_Load(object sender, EventArgs e)
        {
            // The OBDATIX build hides the remark and other fields, shows the minute unit, makes the
            // birth date parts read-only, swaps the positions of two fee-type boxes and relabels a
            // third.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
            {
                this.label35.Visible = false;
                this.label25.Visible = false;
                this.txtQt.Visible = false;
                this.label23.Visible = false;
                this.label22.Visible = false;
                this.txtMemo.Visible = false;
                this.label36.Visible = true;
                this.txtAgeYear.ReadOnly = true;
                this.txtAgeYear.BackColor = SystemColors.Window;
                this.txtAgeMonth.ReadOnly = true;
                this.txtAgeMonth.BackColor = SystemColors.Window;
                this.txtAgeDay.ReadOnly = true;
                this.txtAgeDay.BackColor = SystemColors.Window;
                int left = this.checkBox4.Left;
                this.checkBox4.Left = this.checkBox2.Left;
                this.checkBox2.Left = left;
                this.checkBox3.Text = "新农合";
            }
            // Looks only at the form's direct children, so boxes placed inside panels are not
            // reached by this loop.
            this.m_mthHandleCheckBoxControl();
            // Default time for a new application; m_mthGetApplyInfo later overwrites it if a saved
            // row is bound.
            this.InhjalririaDate = clsOpdPublic.m_dtGetCurrentTime().ToString();
            // Contact details are fetched only outside the OBDATIX build.
            if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
            {
                this.m_mthGetInhjalririaTimes();
            }
            // Each lookup gets its data table before its inner text box border is removed.
            this.LoadAreaID();
            this.m_mthSetTxtStyle(this.m_txtAREAID_CHR);
            this.m_mthLoadMainDoctor();
            this.m_mthSetTxtStyle(this.m_txtOutPatientDoctor);
            this.m_mthGetApplyInfo();
        }

        /// <summary>
        /// Builds the controls. The left side holds the single-select application list. The top
        /// panel holds the New, Save, Delete, Print and Exit buttons, and the fill panel holds the
        /// card fields and the hidden DataWindow. The print preview dialog is wired to
        /// printDocument1, whose PrintPage handler draws the card.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmInhjalririaCard_selbezo));
            this.btSave = new Button();
            this.btPrint = new Button();
            this.btCancel = new Button();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.printDocument1 = new PrintDocument();
            this.m_lsvInApply = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.btnNew = new Button();
            this.panel2 = new Panel();
            this.btnDelete = new Button();
            this.lbeHjalririaTitle = new Label();
            this.label27 = new Label();
            this.chk_danger = new CheckBox();
            this.label64 = new Label();
            this.chk_Urgent = new CheckBox();
            this.label65 = new Label();
            this.chk_Normal = new CheckBox();
            this.label26 = new Label();
            this.label66 = new Label();
            this.label62 = new Label();
            this.label71 = new Label();
            this.label28 = new Label();
            this.label70 = new Label();
            this.txtInDay = new NumericTextBox();
            this.label69 = new Label();
            this.label52 = new Label();
            this.label72 = new Label();
            this.label53 = new Label();
            this.label75 = new Label();
            this.txtInMonth = new NumericTextBox();
            this.label57 = new Label();
            this.txtInYear = new NumericTextBox();
            this.label59 = new Label();
            this.txtName = new exTextBox();
            this.label60 = new Label();
            this.txtHomeAddress = new exTextBox();
            this.label61 = new Label();
            this.txtLinkman = new exTextBox();
            this.label24 = new Label();
            this.txtRelation = new exTextBox();
            this.label15 = new Label();
            this.txtMoney = new NumericTextBox();
            this.label14 = new Label();
            this.txtDiag = new exTextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.txtTel2 = new exTextBox();
            this.txtHour = new NumericTextBox();
            this.label19 = new Label();
            this.label1 = new Label();
            this.label222 = new Label();
            this.label6 = new Label();
            this.label54 = new Label();
            this.label4 = new Label();
            this.label55 = new Label();
            this.label3 = new Label();
            this.txtAge = new NumericTextBox();
            this.label2 = new Label();
            this.label33 = new Label();
            this.label7 = new Label();
            this.label34 = new Label();
            this.checkBox2 = new CheckBox();
            this.label32 = new Label();
            this.checkBox1 = new CheckBox();
            this.txtAgeDay = new NumericTextBox();
            this.checkBox4 = new CheckBox();
            this.label30 = new Label();
            this.checkBox3 = new CheckBox();
            this.label31 = new Label();
            this.label17 = new Label();
            this.txtAgeMonth = new NumericTextBox();
            this.label16 = new Label();
            this.label29 = new Label();
            this.txtAgeYear = new NumericTextBox();
            this.label21 = new Label();
            this.chk_Woman = new CheckBox();
            this.label23 = new Label();
            this.chk_Man = new CheckBox();
            this.label22 = new Label();
            this.label20 = new Label();
            this.label35 = new Label();
            this.label13 = new Label();
            this.label25 = new Label();
            this.label12 = new Label();
            this.txtMemo = new exTextBox();
            this.label11 = new Label();
            this.exTextBox2 = new exTextBox();
            this.label8 = new Label();
            this.exTextBox3 = new exTextBox();
            this.label5 = new Label();
            this.exTextBox4 = new exTextBox();
            this.m_txtAREAID_CHR = new ctlTextBoxFind();
            this.m_txtOutPatientDoctor = new ctlTextBoxFind();
            this.txtQt = new exTextBox();
            this.panel1 = new Panel();
            this.dwc = new DataWindowControl();
            this.label36 = new Label();
            this.label18 = new Label();
            this.txtMinute = new NumericTextBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.btSave.FlatStyle = FlatStyle.Flat;
            this.btSave.Location = new Point(0x91, 6);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(0x60, 30);
            this.btSave.TabIndex = 0x54;
            this.btSave.Text = "保存(&S)";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.btPrint.FlatStyle = FlatStyle.Flat;
            this.btPrint.Location = new Point(0x177, 6);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new Size(0x60, 30);
            this.btPrint.TabIndex = 0x55;
            this.btPrint.Text = "打印(&P)";
            this.btPrint.Click += new EventHandler(this.btPrint_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.FlatStyle = FlatStyle.Flat;
            this.btCancel.Location = new Point(490, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x60, 30);
            this.btCancel.TabIndex = 0x56;
            this.btCancel.Text = "退出(ESC)";
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = (Icon) manager.GetObject("printPreviewDialog1.Icon");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            this.m_lsvInApply.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.m_lsvInApply.Dock = DockStyle.Left;
            this.m_lsvInApply.FullRowSelect = true;
            this.m_lsvInApply.GridLines = true;
            this.m_lsvInApply.HideSelection = false;
            this.m_lsvInApply.Location = new Point(0, 0);
            this.m_lsvInApply.MultiSelect = false;
            this.m_lsvInApply.Name = "m_lsvInApply";
            this.m_lsvInApply.Size = new Size(0x12e, 0x1d0);
            this.m_lsvInApply.TabIndex = 0xe8;
            this.m_lsvInApply.UseCompatibleStateImageBehavior = false;
            this.m_lsvInApply.View = View.Details;
            this.m_lsvInApply.SelectedIndexChanged += new EventHandler(this.m_lsvInApply_SelectedIndexChanged);
            this.columnHeader1.Text = "申请医生";
            this.columnHeader1.Width = 80;
            this.columnHeader2.Text = "申请时间";
            this.columnHeader2.Width = 140;
            this.columnHeader3.Text = "状态";
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.Location = new Point(30, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(0x60, 30);
            this.btnNew.TabIndex = 0x57;
            this.btnNew.Text = "新增(&N)";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btSave);
            this.panel2.Controls.Add(this.btnNew);
            this.panel2.Controls.Add(this.btPrint);
            this.panel2.Controls.Add(this.btCancel);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0x12e, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x268, 0x2b);
            this.panel2.TabIndex = 230;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Location = new Point(260, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x60, 30);
            this.btnDelete.TabIndex = 0x58;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.lbeHjalririaTitle.Font = new Font("宋体", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbeHjalririaTitle.Location = new Point(3, 5);
            this.lbeHjalririaTitle.Name = "lbeHjalririaTitle";
            this.lbeHjalririaTitle.Size = new Size(0x25e, 0x30);
            this.lbeHjalririaTitle.TabIndex = 0;
            this.lbeHjalririaTitle.Text = "示例卫生院住院卡";
            this.lbeHjalririaTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.label27.AutoSize = true;
            this.label27.Location = new Point(0x175, 0x6b);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x2a, 14);
            this.label27.TabIndex = 0x49;
            this.label27.Text = "病情:";
            this.chk_danger.AutoSize = true;
            this.chk_danger.FlatStyle = FlatStyle.Flat;
            this.chk_danger.Location = new Point(0x1a3, 0x6b);
            this.chk_danger.Name = "chk_danger";
            this.chk_danger.Size = new Size(0x33, 0x12);
            this.chk_danger.TabIndex = 0x4a;
            this.chk_danger.Text = "危重";
            this.chk_danger.CheckedChanged += new EventHandler(this.chk_danger_CheckedChanged);
            this.label64.BorderStyle = BorderStyle.FixedSingle;
            this.label64.Location = new Point(0x18d, 0x15d);
            this.label64.Name = "label64";
            this.label64.Size = new Size(60, 1);
            this.label64.TabIndex = 0x89;
            this.chk_Urgent.AutoSize = true;
            this.chk_Urgent.FlatStyle = FlatStyle.Flat;
            this.chk_Urgent.Location = new Point(0x1e4, 0x6b);
            this.chk_Urgent.Name = "chk_Urgent";
            this.chk_Urgent.Size = new Size(0x25, 0x12);
            this.chk_Urgent.TabIndex = 0x4b;
            this.chk_Urgent.Text = "急";
            this.chk_Urgent.CheckedChanged += new EventHandler(this.chk_Urgent_CheckedChanged);
            this.label65.AutoSize = true;
            this.label65.Location = new Point(0x14a, 0x14a);
            this.label65.Name = "label65";
            this.label65.Size = new Size(70, 14);
            this.label65.TabIndex = 0x88;
            this.label65.Text = "预收按金:";
            this.chk_Normal.AutoSize = true;
            this.chk_Normal.FlatStyle = FlatStyle.Flat;
            this.chk_Normal.Location = new Point(0x217, 0x6b);
            this.chk_Normal.Name = "chk_Normal";
            this.chk_Normal.Size = new Size(0x33, 0x12);
            this.chk_Normal.TabIndex = 0x4c;
            this.chk_Normal.Text = "一般";
            this.chk_Normal.CheckedChanged += new EventHandler(this.chk_Normal_CheckedChanged);
            this.label26.AutoSize = true;
            this.label26.Location = new Point(0x15, 0xac);
            this.label26.Name = "label26";
            this.label26.Size = new Size(70, 14);
            this.label26.TabIndex = 70;
            this.label26.Text = "拟住病区:";
            this.label66.AutoSize = true;
            this.label66.Location = new Point(0x1c5, 0x14d);
            this.label66.Name = "label66";
            this.label66.Size = new Size(0x15, 14);
            this.label66.TabIndex = 0x90;
            this.label66.Text = "元";
            this.label62.BorderStyle = BorderStyle.FixedSingle;
            this.label62.Location = new Point(0x5c, 0xbf);
            this.label62.Name = "label62";
            this.label62.Size = new Size(0x70, 1);
            this.label62.TabIndex = 0x84;
            this.label71.AutoSize = true;
            this.label71.Location = new Point(0x15, 0x88);
            this.label71.Name = "label71";
            this.label71.Size = new Size(70, 14);
            this.label71.TabIndex = 0x4d;
            this.label71.Text = "门诊诊断:";
            this.label28.AutoSize = true;
            this.label28.Location = new Point(0xf9, 0x6a);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x15, 14);
            this.label28.TabIndex = 200;
            this.label28.Text = "日";
            this.label70.AutoSize = true;
            this.label70.Location = new Point(0x13c, 173);
            this.label70.Name = "label70";
            this.label70.Size = new Size(70, 14);
            this.label70.TabIndex = 0x4f;
            this.label70.Text = "医生签名:";
            this.txtInDay.BackColor = SystemColors.Window;
            this.txtInDay.BorderStyle = BorderStyle.None;
            this.txtInDay.Location = new Point(0xe2, 0x6a);
            this.txtInDay.MaxLength = 2;
            this.txtInDay.Name = "txtInDay";
            this.txtInDay.ReadOnly = true;
            this.txtInDay.Size = new Size(0x18, 0x10);
            this.txtInDay.TabIndex = 0x42;
            this.label69.BorderStyle = BorderStyle.FixedSingle;
            this.label69.Location = new Point(0x181, 0xbf);
            this.label69.Name = "label69";
            this.label69.Size = new Size(0x63, 1);
            this.label69.TabIndex = 0x95;
            this.label52.BorderStyle = BorderStyle.FixedSingle;
            this.label52.Location = new Point(0xe2, 0x7c);
            this.label52.Name = "label52";
            this.label52.Size = new Size(0x18, 1);
            this.label52.TabIndex = 0x79;
            this.label72.BorderStyle = BorderStyle.FixedSingle;
            this.label72.Location = new Point(0x5d, 0x9d);
            this.label72.Name = "label72";
            this.label72.Size = new Size(0x1f2, 1);
            this.label72.TabIndex = 0x99;
            this.label53.AutoSize = true;
            this.label53.Location = new Point(0xcd, 0x6a);
            this.label53.Name = "label53";
            this.label53.Size = new Size(0x15, 14);
            this.label53.TabIndex = 0x41;
            this.label53.Text = "月";
            this.label75.AutoSize = true;
            this.label75.Location = new Point(0x16, 0x16e);
            this.label75.Name = "label75";
            this.label75.Size = new Size(0x1d5, 14);
            this.label75.TabIndex = 160;
            this.label75.Text = "本人确认以上个人资料真实，同意住院并按时交齐按金，家长/监护人签名:";
            this.txtInMonth.BackColor = SystemColors.Window;
            this.txtInMonth.BorderStyle = BorderStyle.None;
            this.txtInMonth.Location = new Point(0xb7, 0x6a);
            this.txtInMonth.MaxLength = 2;
            this.txtInMonth.Name = "txtInMonth";
            this.txtInMonth.ReadOnly = true;
            this.txtInMonth.Size = new Size(0x18, 0x10);
            this.txtInMonth.TabIndex = 0x3f;
            this.label57.BorderStyle = BorderStyle.FixedSingle;
            this.label57.Location = new Point(0xb3, 0x7c);
            this.label57.Name = "label57";
            this.label57.Size = new Size(0x18, 1);
            this.label57.TabIndex = 0x76;
            this.txtInYear.BackColor = SystemColors.Window;
            this.txtInYear.BorderStyle = BorderStyle.None;
            this.txtInYear.Location = new Point(0x77, 0x6a);
            this.txtInYear.MaxLength = 4;
            this.txtInYear.Name = "txtInYear";
            this.txtInYear.ReadOnly = true;
            this.txtInYear.Size = new Size(40, 0x10);
            this.txtInYear.TabIndex = 0x3e;
            this.label59.BorderStyle = BorderStyle.FixedSingle;
            this.label59.Location = new Point(0x77, 0x7c);
            this.label59.Name = "label59";
            this.label59.Size = new Size(40, 1);
            this.label59.TabIndex = 0x72;
            this.txtName.BackColor = SystemColors.Window;
            this.txtName.BorderStyle = BorderStyle.None;
            this.txtName.Location = new Point(0x43, 0x49);
            this.txtName.MaxLength = 12;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.SendTabKey = true;
            this.txtName.SetFocusColor = Color.LightGray;
            this.txtName.Size = new Size(0x59, 0x10);
            this.txtName.TabIndex = 9;
            this.label60.AutoSize = true;
            this.label60.Location = new Point(0x9f, 0x6a);
            this.label60.Name = "label60";
            this.label60.Size = new Size(0x15, 14);
            this.label60.TabIndex = 0x40;
            this.label60.Text = "年";
            this.txtHomeAddress.BackColor = SystemColors.Window;
            this.txtHomeAddress.BorderStyle = BorderStyle.None;
            this.txtHomeAddress.Location = new Point(0x4c, 0x11e);
            this.txtHomeAddress.MaxLength = 50;
            this.txtHomeAddress.Name = "txtHomeAddress";
            this.txtHomeAddress.ReadOnly = true;
            this.txtHomeAddress.SendTabKey = true;
            this.txtHomeAddress.SetFocusColor = Color.LightGray;
            this.txtHomeAddress.Size = new Size(0x152, 0x10);
            this.txtHomeAddress.TabIndex = 0x38;
            this.label61.AutoSize = true;
            this.label61.Location = new Point(0x15, 0x6a);
            this.label61.Name = "label61";
            this.label61.Size = new Size(0x62, 14);
            this.label61.TabIndex = 0x70;
            this.label61.Text = "通知入院时间:";
            this.txtLinkman.BackColor = SystemColors.Window;
            this.txtLinkman.BorderStyle = BorderStyle.None;
            this.txtLinkman.Location = new Point(0x15a, 0xfc);
            this.txtLinkman.MaxLength = 0x10;
            this.txtLinkman.Name = "txtLinkman";
            this.txtLinkman.ReadOnly = true;
            this.txtLinkman.SendTabKey = true;
            this.txtLinkman.SetFocusColor = Color.White;
            this.txtLinkman.Size = new Size(0x51, 0x10);
            this.txtLinkman.TabIndex = 0x3a;
            this.label24.BorderStyle = BorderStyle.FixedSingle;
            this.label24.Location = new Point(0x205, 0x12e);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x4c, 1);
            this.label24.TabIndex = 0x6c;
            this.txtRelation.BackColor = SystemColors.Window;
            this.txtRelation.BorderStyle = BorderStyle.None;
            this.txtRelation.Location = new Point(0x207, 0xfd);
            this.txtRelation.MaxLength = 0x10;
            this.txtRelation.Name = "txtRelation";
            this.txtRelation.ReadOnly = true;
            this.txtRelation.SendTabKey = true;
            this.txtRelation.SetFocusColor = Color.LightGray;
            this.txtRelation.Size = new Size(0x48, 0x10);
            this.txtRelation.TabIndex = 0x3b;
            this.label15.BorderStyle = BorderStyle.FixedSingle;
            this.label15.Location = new Point(0x207, 270);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x4c, 1);
            this.label15.TabIndex = 0x6a;
            this.txtMoney.BackColor = SystemColors.Window;
            this.txtMoney.BorderStyle = BorderStyle.None;
            this.txtMoney.Location = new Point(0x18a, 0x14b);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.ReadOnly = true;
            this.txtMoney.Size = new Size(60, 0x10);
            this.txtMoney.TabIndex = 0x48;
            this.txtMoney.TextAlign = HorizontalAlignment.Right;
            this.label14.BorderStyle = BorderStyle.FixedSingle;
            this.label14.Location = new Point(0x157, 0x10d);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x54, 1);
            this.label14.TabIndex = 0x69;
            this.txtDiag.BorderStyle = BorderStyle.None;
            this.txtDiag.Location = new Point(0x5f, 0x8a);
            this.txtDiag.MaxLength = 30;
            this.txtDiag.Name = "txtDiag";
            this.txtDiag.SendTabKey = true;
            this.txtDiag.SetFocusColor = Color.LightGray;
            this.txtDiag.Size = new Size(0x1f2, 0x10);
            this.txtDiag.TabIndex = 0x4e;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x1ac, 0x11a);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x54, 14);
            this.label10.TabIndex = 0x68;
            this.label10.Text = "联系人电话:";
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Location = new Point(0x112, 0x7c);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x18, 1);
            this.label9.TabIndex = 0xa4;
            this.txtTel2.BackColor = SystemColors.Window;
            this.txtTel2.BorderStyle = BorderStyle.None;
            this.txtTel2.Location = new Point(0x203, 0x11a);
            this.txtTel2.MaxLength = 0x12;
            this.txtTel2.Name = "txtTel2";
            this.txtTel2.ReadOnly = true;
            this.txtTel2.SendTabKey = true;
            this.txtTel2.SetFocusColor = Color.LightGray;
            this.txtTel2.Size = new Size(0x58, 0x10);
            this.txtTel2.TabIndex = 0x3d;
            this.txtHour.BackColor = SystemColors.Window;
            this.txtHour.BorderStyle = BorderStyle.None;
            this.txtHour.Location = new Point(0x114, 0x6a);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.ReadOnly = true;
            this.txtHour.Size = new Size(0x18, 0x10);
            this.txtHour.TabIndex = 0x43;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(0x1ad, 0xfb);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x54, 14);
            this.label19.TabIndex = 0x60;
            this.label19.Text = "与患儿关系:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12c, 0x6b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x15, 14);
            this.label1.TabIndex = 0xa3;
            this.label1.Text = "时";
            this.label222.AutoSize = true;
            this.label222.Location = new Point(0x120, 250);
            this.label222.Name = "label222";
            this.label222.Size = new Size(0x38, 14);
            this.label222.TabIndex = 0x5d;
            this.label222.Text = "联系人:";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x15, 0xfb);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x2a, 14);
            this.label6.TabIndex = 0xce;
            this.label6.Text = "父亲:";
            this.label54.BorderStyle = BorderStyle.FixedSingle;
            this.label54.Location = new Point(0x47, 0x12e);
            this.label54.Name = "label54";
            this.label54.Size = new Size(0x15c, 1);
            this.label54.TabIndex = 0x55;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x9e, 0xfc);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2a, 14);
            this.label4.TabIndex = 0xcf;
            this.label4.Text = "母亲:";
            this.label55.AutoSize = true;
            this.label55.Location = new Point(0x15, 0x11d);
            this.label55.Name = "label55";
            this.label55.Size = new Size(0x38, 14);
            this.label55.TabIndex = 0x54;
            this.label55.Text = "现住址:";
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Location = new Point(0x41, 270);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x54, 1);
            this.label3.TabIndex = 0xd0;
            this.txtAge.BackColor = SystemColors.Window;
            this.txtAge.BorderStyle = BorderStyle.None;
            this.txtAge.Location = new Point(0x21e, 0x48);
            this.txtAge.MaxLength = 3;
            this.txtAge.Name = "txtAge";
            this.txtAge.ReadOnly = true;
            this.txtAge.Size = new Size(0x2c, 0x10);
            this.txtAge.TabIndex = 0x15;
            this.txtAge.TextAlign = HorizontalAlignment.Center;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Location = new Point(0xce, 270);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4c, 1);
            this.label2.TabIndex = 0xd1;
            this.label33.BorderStyle = BorderStyle.FixedSingle;
            this.label33.Location = new Point(0x21d, 0x58);
            this.label33.Name = "label33";
            this.label33.Size = new Size(0x2e, 1);
            this.label33.TabIndex = 0x1d;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x15, 0x149);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x2a, 14);
            this.label7.TabIndex = 210;
            this.label7.Text = "费别:";
            this.label34.AutoSize = true;
            this.label34.Location = new Point(0x1f8, 0x4a);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0x23, 14);
            this.label34.TabIndex = 20;
            this.label34.Text = "年龄";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.FlatStyle = FlatStyle.Flat;
            this.checkBox2.Location = new Point(0x44, 0x148);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x33, 0x12);
            this.checkBox2.TabIndex = 0xd3;
            this.checkBox2.Text = "医保";
            this.label32.AutoSize = true;
            this.label32.Location = new Point(0x1e1, 0x4a);
            this.label32.Name = "label32";
            this.label32.Size = new Size(0x15, 14);
            this.label32.TabIndex = 0x13;
            this.label32.Text = "日";
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.FlatStyle = FlatStyle.Flat;
            this.checkBox1.Location = new Point(0x7c, 0x148);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x33, 0x12);
            this.checkBox1.TabIndex = 0xd4;
            this.checkBox1.Text = "公费";
            this.txtAgeDay.BorderStyle = BorderStyle.None;
            this.txtAgeDay.Location = new Point(0x1ca, 0x48);
            this.txtAgeDay.MaxLength = 2;
            this.txtAgeDay.Name = "txtAgeDay";
            this.txtAgeDay.Size = new Size(0x18, 0x10);
            this.txtAgeDay.TabIndex = 0x12;
            this.txtAgeDay.TextAlign = HorizontalAlignment.Center;
            this.checkBox4.AutoSize = true;
            this.checkBox4.Enabled = false;
            this.checkBox4.FlatStyle = FlatStyle.Flat;
            this.checkBox4.Location = new Point(0xb8, 0x148);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(0x33, 0x12);
            this.checkBox4.TabIndex = 0xd5;
            this.checkBox4.Text = "自费";
            this.label30.BorderStyle = BorderStyle.FixedSingle;
            this.label30.Location = new Point(0x1cd, 0x58);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x18, 1);
            this.label30.TabIndex = 0x1c;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Enabled = false;
            this.checkBox3.FlatStyle = FlatStyle.Flat;
            this.checkBox3.Location = new Point(0xf1, 0x148);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x4f, 0x12);
            this.checkBox3.TabIndex = 0xd6;
            this.checkBox3.Text = "商业保险";
            this.label31.AutoSize = true;
            this.label31.Location = new Point(0x1b5, 0x4a);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x15, 14);
            this.label31.TabIndex = 0x11;
            this.label31.Text = "月";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x1d9, 0x14e);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x38, 14);
            this.label17.TabIndex = 0xd8;
            this.label17.Text = "经办人:";
            this.txtAgeMonth.BorderStyle = BorderStyle.None;
            this.txtAgeMonth.Location = new Point(0x1a2, 0x48);
            this.txtAgeMonth.MaxLength = 2;
            this.txtAgeMonth.Name = "txtAgeMonth";
            this.txtAgeMonth.Size = new Size(0x18, 0x10);
            this.txtAgeMonth.TabIndex = 0x10;
            this.txtAgeMonth.TextAlign = HorizontalAlignment.Center;
            this.label16.BorderStyle = BorderStyle.FixedSingle;
            this.label16.Location = new Point(0x20f, 0x15b);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x41, 1);
            this.label16.TabIndex = 0xd9;
            this.label29.BorderStyle = BorderStyle.FixedSingle;
            this.label29.Location = new Point(0x1a4, 0x58);
            this.label29.Name = "label29";
            this.label29.Size = new Size(0x18, 1);
            this.label29.TabIndex = 0x1b;
            this.txtAgeYear.BorderStyle = BorderStyle.None;
            this.txtAgeYear.Location = new Point(0x169, 0x48);
            this.txtAgeYear.MaxLength = 4;
            this.txtAgeYear.Name = "txtAgeYear";
            this.txtAgeYear.Size = new Size(0x24, 0x10);
            this.txtAgeYear.TabIndex = 14;
            this.txtAgeYear.TextAlign = HorizontalAlignment.Center;
            this.label21.AutoSize = true;
            this.label21.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label21.Location = new Point(0x18, 0xd8);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x239, 12);
            this.label21.TabIndex = 0xdb;
            this.label21.Text = "------------------------虚线以上门诊医生填写，虚线以下办入院手续人员填写----------------------";
            this.chk_Woman.AutoSize = true;
            this.chk_Woman.Enabled = false;
            this.chk_Woman.FlatStyle = FlatStyle.Flat;
            this.chk_Woman.Location = new Point(0xf6, 0x49);
            this.chk_Woman.Name = "chk_Woman";
            this.chk_Woman.Size = new Size(0x25, 0x12);
            this.chk_Woman.TabIndex = 12;
            this.chk_Woman.Text = "女";
            this.chk_Woman.CheckedChanged += new EventHandler(this.chk_Woman_CheckedChanged);
            this.label23.AutoSize = true;
            this.label23.Location = new Point(0x1e9, 0xae);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x2a, 14);
            this.label23.TabIndex = 220;
            this.label23.Text = "备注:";
            this.chk_Man.AutoSize = true;
            this.chk_Man.Enabled = false;
            this.chk_Man.FlatStyle = FlatStyle.Flat;
            this.chk_Man.Location = new Point(0xcb, 0x49);
            this.chk_Man.Name = "chk_Man";
            this.chk_Man.Size = new Size(0x25, 0x12);
            this.chk_Man.TabIndex = 11;
            this.chk_Man.Text = "男";
            this.chk_Man.CheckedChanged += new EventHandler(this.chk_Man_CheckedChanged);
            this.label22.BorderStyle = BorderStyle.FixedSingle;
            this.label22.Location = new Point(0x20f, 190);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x41, 1);
            this.label22.TabIndex = 0xdd;
            this.label20.BorderStyle = BorderStyle.FixedSingle;
            this.label20.Location = new Point(360, 0x58);
            this.label20.Name = "label20";
            this.label20.Size = new Size(40, 1);
            this.label20.TabIndex = 0x1a;
            this.label35.AutoSize = true;
            this.label35.Location = new Point(0xd1, 0xaf);
            this.label35.Name = "label35";
            this.label35.Size = new Size(0x23, 14);
            this.label35.TabIndex = 0xde;
            this.label35.Text = "其他";
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x18c, 0x49);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x15, 14);
            this.label13.TabIndex = 15;
            this.label13.Text = "年";
            this.label25.BorderStyle = BorderStyle.FixedSingle;
            this.label25.Location = new Point(0xf2, 0xc0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(70, 1);
            this.label25.TabIndex = 0xdf;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x124, 0x49);
            this.label12.Name = "label12";
            this.label12.Size = new Size(70, 14);
            this.label12.TabIndex = 13;
            this.label12.Text = "出生日期:";
            this.txtMemo.BorderStyle = BorderStyle.None;
            this.txtMemo.Location = new Point(0x210, 0xad);
            this.txtMemo.MaxLength = 0x10;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.SendTabKey = true;
            this.txtMemo.SetFocusColor = Color.LightGray;
            this.txtMemo.Size = new Size(0x3f, 0x10);
            this.txtMemo.TabIndex = 0xe0;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0xa1, 0x4a);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x2a, 14);
            this.label11.TabIndex = 10;
            this.label11.Text = "性别:";
            this.exTextBox2.BackColor = SystemColors.Window;
            this.exTextBox2.BorderStyle = BorderStyle.None;
            this.exTextBox2.Location = new Point(0x47, 0xfc);
            this.exTextBox2.MaxLength = 0x10;
            this.exTextBox2.Name = "exTextBox2";
            this.exTextBox2.ReadOnly = true;
            this.exTextBox2.SendTabKey = true;
            this.exTextBox2.SetFocusColor = Color.LightGray;
            this.exTextBox2.Size = new Size(0x48, 0x10);
            this.exTextBox2.TabIndex = 0xe1;
            this.label8.BorderStyle = BorderStyle.FixedSingle;
            this.label8.Location = new Point(0x41, 0x5c);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x5c, 1);
            this.label8.TabIndex = 0x19;
            this.exTextBox3.BackColor = SystemColors.Window;
            this.exTextBox3.BorderStyle = BorderStyle.None;
            this.exTextBox3.Location = new Point(0xce, 0xfc);
            this.exTextBox3.MaxLength = 0x10;
            this.exTextBox3.Name = "exTextBox3";
            this.exTextBox3.ReadOnly = true;
            this.exTextBox3.SendTabKey = true;
            this.exTextBox3.SetFocusColor = Color.LightGray;
            this.exTextBox3.Size = new Size(0x48, 0x10);
            this.exTextBox3.TabIndex = 0xe2;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x15, 0x4a);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x2a, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "姓名:";
            this.exTextBox4.BackColor = SystemColors.Window;
            this.exTextBox4.BorderStyle = BorderStyle.None;
            this.exTextBox4.Location = new Point(0x20b, 330);
            this.exTextBox4.MaxLength = 0x10;
            this.exTextBox4.Name = "exTextBox4";
            this.exTextBox4.ReadOnly = true;
            this.exTextBox4.SendTabKey = true;
            this.exTextBox4.SetFocusColor = Color.LightGray;
            this.exTextBox4.Size = new Size(0x48, 0x10);
            this.exTextBox4.TabIndex = 0xe3;
            this.m_txtAREAID_CHR.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_txtAREAID_CHR.intHeight = 120;
            this.m_txtAREAID_CHR.IsEnterShow = true;
            this.m_txtAREAID_CHR.isHide = 2;
            this.m_txtAREAID_CHR.isTxt = 1;
            this.m_txtAREAID_CHR.isUpOrDn = 0;
            this.m_txtAREAID_CHR.isValuse = 2;
            this.m_txtAREAID_CHR.Location = new Point(0x5c, 0xa9);
            this.m_txtAREAID_CHR.m_IsHaveParent = false;
            this.m_txtAREAID_CHR.m_strParentName = "";
            this.m_txtAREAID_CHR.Name = "m_txtAREAID_CHR";
            this.m_txtAREAID_CHR.nextCtl = null;
            this.m_txtAREAID_CHR.Size = new Size(0x72, 0x15);
            this.m_txtAREAID_CHR.TabIndex = 70;
            this.m_txtAREAID_CHR.txtValuse = "";
            this.m_txtAREAID_CHR.VsLeftOrRight = 0;
            this.m_txtOutPatientDoctor.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_txtOutPatientDoctor.intHeight = 150;
            this.m_txtOutPatientDoctor.IsEnterShow = true;
            this.m_txtOutPatientDoctor.isHide = 2;
            this.m_txtOutPatientDoctor.isTxt = 1;
            this.m_txtOutPatientDoctor.isUpOrDn = 0;
            this.m_txtOutPatientDoctor.isValuse = 2;
            this.m_txtOutPatientDoctor.Location = new Point(0x181, 0xa9);
            this.m_txtOutPatientDoctor.m_IsHaveParent = false;
            this.m_txtOutPatientDoctor.m_strParentName = "";
            this.m_txtOutPatientDoctor.Name = "m_txtOutPatientDoctor";
            this.m_txtOutPatientDoctor.nextCtl = null;
            this.m_txtOutPatientDoctor.Size = new Size(0x63, 0x15);
            this.m_txtOutPatientDoctor.TabIndex = 0xc9;
            this.m_txtOutPatientDoctor.txtValuse = "";
            this.m_txtOutPatientDoctor.VsLeftOrRight = 0;
            this.txtQt.BorderStyle = BorderStyle.None;
            this.txtQt.Location = new Point(0xf2, 0xb0);
            this.txtQt.MaxLength = 0x10;
            this.txtQt.Name = "txtQt";
            this.txtQt.SendTabKey = true;
            this.txtQt.SetFocusColor = Color.LightGray;
            this.txtQt.Size = new Size(0x44, 0x10);
            this.txtQt.TabIndex = 0xe5;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.dwc);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txtMinute);
            this.panel1.Controls.Add(this.txtMoney);
            this.panel1.Controls.Add(this.txtQt);
            this.panel1.Controls.Add(this.m_txtOutPatientDoctor);
            this.panel1.Controls.Add(this.m_txtAREAID_CHR);
            this.panel1.Controls.Add(this.exTextBox4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.exTextBox3);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.exTextBox2);
            this.panel1.Controls.Add(this.txtMemo);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.chk_Woman);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txtAgeYear);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txtAgeMonth);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.checkBox4);
            this.panel1.Controls.Add(this.txtAgeDay);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label55);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label54);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label222);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtHour);
            this.panel1.Controls.Add(this.txtTel2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtDiag);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtRelation);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txtLinkman);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.txtHomeAddress);
            this.panel1.Controls.Add(this.label60);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.txtInYear);
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.txtInMonth);
            this.panel1.Controls.Add(this.label75);
            this.panel1.Controls.Add(this.label53);
            this.panel1.Controls.Add(this.label72);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.label69);
            this.panel1.Controls.Add(this.txtInDay);
            this.panel1.Controls.Add(this.label70);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.label71);
            this.panel1.Controls.Add(this.label62);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.chk_Normal);
            this.panel1.Controls.Add(this.label65);
            this.panel1.Controls.Add(this.chk_Urgent);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.chk_danger);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.lbeHjalririaTitle);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.chk_Man);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txtAge);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0x12e, 0x2b);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x268, 0x1a5);
            this.panel1.TabIndex = 0xe7;
            this.dwc.DataWindowObject = "";
            this.dwc.LibraryList = "";
            this.dwc.Location = new Point(0x239, 0x187);
            this.dwc.Name = "dwc";
            this.dwc.Size = new Size(0x1a, 0x17);
            this.dwc.TabIndex = 0xe9;
            this.dwc.Text = "dataWindowControl1";
            this.dwc.Visible = false;
            this.label36.AutoSize = true;
            this.label36.Location = new Point(0x155, 0x6d);
            this.label36.Name = "label36";
            this.label36.Size = new Size(0x15, 14);
            this.label36.TabIndex = 0xe8;
            this.label36.Text = "分";
            this.label18.BorderStyle = BorderStyle.FixedSingle;
            this.label18.Location = new Point(0x13f, 0x7c);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x18, 1);
            this.label18.TabIndex = 0xe7;
            this.txtMinute.BackColor = SystemColors.Window;
            this.txtMinute.BorderStyle = BorderStyle.None;
            this.txtMinute.Location = new Point(0x143, 0x6a);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.ReadOnly = true;
            this.txtMinute.Size = new Size(0x18, 0x10);
            this.txtMinute.TabIndex = 230;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x396, 0x1d0);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.m_lsvInApply);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "frmInhjalririaCard_selbezo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "住院卡";
            base.Load += new EventHandler(this.frmInhjalririaCard_selbezo_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Binds the selected item's stored row into the form. It also runs with null arguments
        /// when m_mthGetApplyInfo calls it directly.
        /// </summary>
        private void m_lsvInApply_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.m_lsvInApply.SelectedItems.Count != 0) && (this.m_lsvInApply.SelectedItems[0].Tag != null))
            {
                this.m_mthDataBind((DataRow) this.m_lsvInApply.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// Copies a saved application row into the editing controls and leaves new-entry mode. Both
        /// lookups get the row's ID in their Tag, which save reads later.
        /// </summary>
        private void m_mthDataBind(DataRow p_dtrSource)
        {
            this.m_blnIsNew = false;
            this.txtDiag.Text = p_dtrSource["opdiag_vchr"].ToString();
            this.m_txtAREAID_CHR.txtValuse = p_dtrSource["deptname_vchr"].ToString();
            this.m_txtAREAID_CHR.Tag = p_dtrSource["inhjalririadeptid_chr"].ToString().Trim();
            this.m_txtOutPatientDoctor.txtValuse = p_dtrSource["opdoctorname_vhcr"].ToString();
            // Save sends this Tag as the signing doctor's ID, falling back to DoctorID when unset.
            this.m_txtOutPatientDoctor.Tag = p_dtrSource["opdoctorid_chr"].ToString().Trim();
            this.InhjalririaDate = p_dtrSource["apply_dat"].ToString().Trim();
            // Illness codes 1 and 2 tick critical and urgent. Any other value, including 3, empty
            // or DBNull, ticks normal.
            switch (p_dtrSource["illness_int"].ToString())
            {
                case "1":
                    this.chk_danger.Checked = true;
                    break;

                case "2":
                    this.chk_Urgent.Checked = true;
                    break;

                default:
                    this.chk_Normal.Checked = true;
                    break;
            }
            // A row whose register flag is 1 can no longer be saved or deleted; the list shows
            // such rows as registered.
            if (p_dtrSource["registerflag_int"].ToString().Trim() == "1")
            {
                this.btSave.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.btSave.Enabled = true;
                this.btnDelete.Enabled = true;
            }
            // Printing is allowed for any bound row, registered or not.
            this.btPrint.Enabled = true;
        }

        /// <summary>
        /// Loads the wards that accept admissions into the ward lookup. Each row becomes code, name
        /// and ID, in that column order.
        /// </summary>
        public void LoadAreaID()
        {
            DataTable areaSource = new DataTable();
            // The column names, spaces included, are probably what the lookup shows as headers;
            // the third column holds the ward ID.
            areaSource.Columns.Add(" 科室编号 ");
            areaSource.Columns.Add(" 科室名称 ");
            areaSource.Columns.Add("id");
            DataRow newRow;
            DataTable deptTable = null;
            // The flag sent to the service is true when the hjalriria name contains a fixed
            // substring.
            bool isNameMatched = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR.Contains("台山");
            long operationResult = 0L;
            Inf_clsSvc_Doctor_Query serviceProxy = null;
            try
            {
                serviceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                operationResult = serviceProxy.m_lngGetInDept(isNameMatched, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out deptTable);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsSvc_Doctor_Query)操作异常，" + exception.Message);
            }
            finally
            {
                if (serviceProxy != null)
                {
                    serviceProxy = null;
                }
            }
            // A failed call leaves deptTable null, which counts as zero rows.
            int rowCount = (deptTable == null) ? 0 : deptTable.Rows.Count;
            if ((operationResult > 0L) && (rowCount > 0))
            {
                for (int i = 0; i < rowCount; i++)
                {
                    newRow = areaSource.NewRow();
                    DataRow deptRow = deptTable.Rows[i];
                    newRow[0] = deptRow["code_vchr"];
                    newRow[1] = deptRow["deptname_vchr"];
                    newRow[2] = deptRow["deptid_chr"];
                    areaSource.Rows.Add(newRow);
                }
                // The lookup's data is replaced only when rows came back. On failure or an empty
                // result it keeps whatever it had before.
                this.m_txtAREAID_CHR.m_GetDataTable = areaSource;
            }
        }

        /// <summary>
        /// Fills the doctor lookup with outpatient doctors of the login's hjalriria, filtered by
        /// the lookup's current text in upper case. Each doctor becomes number, name and ID.
        /// </summary>
        public void m_mthLoadMainDoctor()
        {
            DataTable dtSource = new DataTable();
            clsEmployeeVO[] empVo = null;
            // The short-circuit order guards the array. Its length is read only after a positive
            // result and a non-null array.
            if ((new clsOpdBase().m_lngGetOPDoctor(base.LoginInfo.m_strHjalririaId, this.m_txtOutPatientDoctor.Text.ToString().Trim().ToUpper(), out empVo) > 0L) && (empVo != null) && (empVo.Length != 0))
            {
                dtSource.Columns.Add("编号\t");
                dtSource.Columns.Add("医生\t");
                dtSource.Columns.Add("ID");
                for (int i = 0; i < empVo.Length; i++)
                {
                    DataRow row2 = dtSource.NewRow();
                    row2[0] = empVo[i].strEmpNO;
                    row2[1] = empVo[i].strName;
                    row2[2] = empVo[i].strEmpID;
                    dtSource.Rows.Add(row2);
                }
                this.m_txtOutPatientDoctor.m_GetDataTable = dtSource;
                dtSource.Dispose();
            }
        }

        /// <summary>
        /// Strips the border from the inner text box of a lookup control so it matches the
        /// borderless card fields.
        /// </summary>
        public void m_mthSetTxtStyle(Control p_conTemp)
        {
            foreach (Control control in p_conTemp.Controls)
            {
                // Only recurses into children that have more than one control of their own.
                if (control.Controls.Count > 1)
                {
                    this.m_mthSetTxtStyle(control);
                }
                if (control is TextBox)
                {
                    ((TextBox) control).BorderStyle = BorderStyle.None;
                    // Stops after the first TextBox found at this level, so a second text box
                    // among the same children keeps its border.
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the current form values into a print value object and lets
        /// clsPrintApplyInHjalriria draw the card onto the page. The date and birth-date parts are
        /// taken from their separate boxes, not from the combined strings.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            clsPrintApplyInHjalriria hjalriria = new clsPrintApplyInHjalriria(new clsApplyInHjalririaPrint_VO { 
                Age = this.Age,
                BirthDay_Day = this.txtAgeDay.Text,
                BirthDay_Month = this.txtAgeMonth.Text,
                BirthDay_Year = this.txtAgeYear.Text,
                Diag = this.txtDiag.Text,
                DoctorName = this.DoctorName,
                HomeAddress = this.HomeAddress,
                HjalririaTitle = this.HjalririaTitle,
                InHjalririaCase = this.InHjalririaCase,
                InhjalririaDate_Day = this.txtInDay.Text,
                InhjalririaDate_Hour = this.txtHour.Text,
                InhjalririaDate_Month = this.txtInMonth.Text,
                InhjalririaDate_Year = this.txtInYear.Text,
                InpatientID = this.InpatientID,
                LinkMan = this.LinkMan,
                Money = this.Money,
                Relation = this.Relation,
                RelationTel = this.RelationTel,
                Room = this.Room,
                Sex = this.Sex,
                PatientName = this.PatientName
            });
            hjalriria.m_mthBegionPrint(e);
        }

        /// <summary>
        /// Reloads the patient's applications from the query service into the list, newest data
        /// replacing old. Every button is disabled until a row is bound or the form enters
        /// new-entry mode.
        /// </summary>
        private void m_mthGetApplyInfo()
        {
            this.m_blnIsNew = false;
            this.btSave.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btPrint.Enabled = false;
            this.m_lsvInApply.Items.Clear();
            DataTable inApplyInfo = null;
            long operationResult = 0L;
            Inf_clsSvc_Doctor_Query serviceProxy = null;
            try
            {
                serviceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                operationResult = serviceProxy.m_lngGetApplyInfo(this.PatientCard, this.PatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out inApplyInfo);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsSvc_Doctor_Query)操作异常，" + exception.Message);
            }
            finally
            {
                if (serviceProxy != null)
                {
                    serviceProxy = null;
                }
            }
            // Each item shows doctor name, application time and registered status. The full
            // DataRow is kept in Tag for binding, saving and deleting.
            if (((operationResult > 0L) && (inApplyInfo != null)) && (inApplyInfo.Rows.Count > 0))
            {
                int rowLength = inApplyInfo.Rows.Count;
                ListViewItem[] swLVI = new ListViewItem[rowLength];
                for (int i = 0; i < rowLength; i++)
                {
                    DataRow row = inApplyInfo.Rows[i];
                    swLVI[i] = new ListViewItem(row["opdoctorname_vhcr"].ToString().Trim());
                    swLVI[i].SubItems.Add(row["apply_dat"].ToString().Trim());
                    swLVI[i].SubItems.Add((row["registerflag_int"].ToString().Trim() == "1") ? "已登记" : "未登记");
                    swLVI[i].Tag = row;
                }
                this.m_lsvInApply.Items.AddRange(swLVI);
            }
            // The handler is called directly to make sure the first row gets bound. With no saved
            // applications the form starts a new entry instead, which enables Save.
            if (this.m_lsvInApply.Items.Count > 0)
            {
                this.m_lsvInApply.Items[0].Selected = true;
                this.m_lsvInApply_SelectedIndexChanged(null, null);
            }
            else
            {
                this.btnNew_Click(null, null);
            }
        }

        /// <summary>
        /// Fetches the patient's contact person, relation, home phone and address by patient ID and
        /// fills the read-only contact boxes from the first row returned.
        /// </summary>
        private void m_mthGetInhjalririaTimes()
        {
            DataTable result = null;
            long operationResult = 0L;
            Inf_clsSvc_Doctor_Query serviceProxy = null;
            try
            {
                serviceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                operationResult = serviceProxy.m_lngGetPatientInfoByID(this.PatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out result);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsSvc_Doctor_Query)操作异常，" + exception.Message);
            }
            finally
            {
                if (serviceProxy != null)
                {
                    serviceProxy = null;
                }
            }
            if ((operationResult > 0L) && (result.Rows.Count > 0))
            {
                this.Relation = result.Rows[0]["PATIENTRELATION_VCHR"].ToString();
                this.RelationTel = result.Rows[0]["homephone_vchr"].ToString();
                this.LinkMan = result.Rows[0]["CONTACTPERSONLASTNAME_VCHR"].ToString();
                this.HomeAddress = result.Rows[0]["HOMEADDRESS_VCHR"].ToString();
            }
        }

        /// <summary>
        /// Hooks the Enter-to-Tab handler onto check boxes.
        /// </summary>
        private void m_mthHandleCheckBoxControl()
        {
            foreach (Control control in base.Controls)
            {
                if (control is CheckBox)
                {
                    control.KeyDown += new KeyEventHandler(this.Control_KeyDown);
                }
            }
        }

        public string Age
        {
            get
            {
                return this.txtAge.Text;
            }
            set
            {
                this.txtAge.Text = value;
            }
        }

        public string BirthDay
        {
            get
            {
                // Builds yyyy-MM-dd from the three birth-date boxes. Month and day are padded with
                // zeros, for example 2019, 3 and 7 give 2019-03-07.
                return (this.txtAgeYear.Text.PadLeft(4, '1') + "-" + this.txtAgeMonth.Text.PadLeft(2, '0') + "-" + this.txtAgeDay.Text.PadLeft(2, '0'));
            }
            // A value that does not parse as a date fills the three boxes with today's server date
            // instead.
            set
            {
                try
                {
                    DateTime time = DateTime.Parse(value);
                    this.txtAgeYear.Text = time.Year.ToString();
                    this.txtAgeMonth.Text = time.Month.ToString();
                    this.txtAgeDay.Text = time.Day.ToString();
                }
                catch
                {
                    DateTime currTime = clsOpdPublic.m_dtGetCurrentTime();
                    this.txtAgeYear.Text = currTime.Year.ToString();
                    this.txtAgeMonth.Text = currTime.Month.ToString();
                    this.txtAgeDay.Text = currTime.Day.ToString();
                }
            }
        }

        public string Diag
        {
            get
            {
                return this.txtDiag.Text;
            }
            set
            {
                // Cuts the value to 30 characters, matching the diagnosis box's MaxLength. For
                // example, a 45-character diagnosis keeps its first 30. The setter does not accept
                // null, because Length is read first.
                if (value.Length > 30)
                {
                    this.m_strOrgDiag = value.Substring(0, 30);
                }
                else
                {
                    this.m_strOrgDiag = value;
                }
                this.txtDiag.Text = this.m_strOrgDiag;
            }
        }

        public string DoctorID
        {
            get
            {
                return this._doctorID;
            }
            set
            {
                this._doctorID = value;
            }
        }

        public string DoctorName
        {
            get
            {
                // The doctor name is the lookup's text; the doctor ID is kept separately in its
                // Tag.
                return this.m_txtOutPatientDoctor.txtValuse;
            }
            set
            {
                this.m_txtOutPatientDoctor.txtValuse = value;
            }
        }

        public string DoctorNO
        {
            get
            {
                return this._DoctorNO;
            }
            set
            {
                this._DoctorNO = value;
            }
        }

        public string HomeAddress
        {
            get
            {
                return this.txtHomeAddress.Text;
            }
            set
            {
                this.txtHomeAddress.Text = value;
            }
        }

        public string HjalririaTitle
        {
            get
            {
                return this.lbeHjalririaTitle.Text;
            }
            set
            {
                // The suffix is added on set, so reading the property returns the full title.
                // Setting X then reading gives X住院卡.
                this.lbeHjalririaTitle.Text = value + "住院卡";
            }
        }

        public string ICDCode
        {
            get
            {
                return this._ICDCode;
            }
            set
            {
                this._ICDCode = value;
            }
        }

        public string ICDName
        {
            get
            {
                return this._ICDName;
            }
            set
            {
                this._ICDName = value;
            }
        }

        public string InhjalririaDate
        {
            get
            {
                // Hour and minute are not padded: year 2024, month 3, day 5, hour 9 and minute 7
                // give 2024-03-05 9:7:00. This string is sent to the service as the application
                // date.
                return (this.txtInYear.Text.PadLeft(4, '1') + "-" + this.txtInMonth.Text.PadLeft(2, '0') + "-" + this.txtInDay.Text.PadLeft(2, '0') + " " + this.txtHour.Text + ":" + this.txtMinute.Text + ":00");
            }
            set
            {
                // An unparsable value fills all five boxes with the current server time.
                try
                {
                    DateTime time = DateTime.Parse(value);
                    this.txtInYear.Text = time.Year.ToString();
                    this.txtInMonth.Text = time.Month.ToString();
                    this.txtInDay.Text = time.Day.ToString();
                    this.txtHour.Text = time.Hour.ToString();
                    this.txtMinute.Text = time.Minute.ToString();
                }
                catch
                {
                    DateTime currTime = clsOpdPublic.m_dtGetCurrentTime();
                    this.txtInYear.Text = currTime.Year.ToString();
                    this.txtInMonth.Text = currTime.Month.ToString();
                    this.txtInDay.Text = currTime.Day.ToString();
                    this.txtHour.Text = currTime.Hour.ToString();
                    this.txtMinute.Text = currTime.Minute.ToString();
                }
            }
        }

        public string InHjalririaCase
        {
            get
            {
                // Normal is the default. Urgent is checked after critical, so urgent wins if both
                // were ever ticked.
                string strRet = "一般";
                if (this.chk_danger.Checked)
                {
                    strRet = "危";
                }
                if (this.chk_Urgent.Checked)
                {
                    strRet = "急";
                }
                return strRet;
            }
            set
            {
                // Sets all three boxes explicitly, so the result does not depend on the check
                // handlers. Any value other than critical or urgent means normal.
                switch (value)
                {
                    case "危":
                        this.chk_danger.Checked = true;
                        this.chk_Urgent.Checked = false;
                        this.chk_Normal.Checked = false;
                        break;

                    case "急":
                        this.chk_danger.Checked = false;
                        this.chk_Urgent.Checked = true;
                        this.chk_Normal.Checked = false;
                        break;

                    default:
                        this.chk_danger.Checked = false;
                        this.chk_Urgent.Checked = false;
                        this.chk_Normal.Checked = true;
                        break;
                }
            }
        }

        public string InpatientID
        {
            get
            {
                return this._INPATIENTID;
            }
            set
            {
                this._INPATIENTID = value;
            }
        }

        public string LinkMan
        {
            get
            {
                return this.txtLinkman.Text;
            }
            set
            {
                this.txtLinkman.Text = value;
            }
        }

        public string Money
        {
            get
            {
                return this.txtMoney.Text;
            }
            set
            {
                this.txtMoney.Text = value;
            }
        }

        public string PatientCard
        {
            get
            {
                return this._patientCard;
            }
            set
            {
                this._patientCard = value;
            }
        }

        public string PatientID
        {
            get
            {
                return this._patientID;
            }
            set
            {
                this._patientID = value;
            }
        }

        public string PatientName
        {
            get
            {
                return this.txtName.Text;
            }
            set
            {
                this.txtName.Text = value;
            }
        }

        public string Relation
        {
            get
            {
                return this.txtRelation.Text;
            }
            set
            {
                this.txtRelation.Text = value;
            }
        }

        public string RelationTel
        {
            get
            {
                return this.txtTel2.Text;
            }
            set
            {
                this.txtTel2.Text = value;
            }
        }

        public string Room
        {
            get
            {
                // The ward name shown in the lookup; the ward ID stays in its Tag.
                return this.m_txtAREAID_CHR.txtValuse;
            }
            set
            {
                this.m_txtAREAID_CHR.txtValuse = value;
            }
        }

        public string Sex
        {
            get
            {
                if (this.chk_Man.Checked)
                {
                    return "男";
                }
                return "女";
            }
            set
            {
                // Any value containing the male character ticks male; anything else, including an
                // empty string, ticks female.
                if (value.IndexOf("男") > -1)
                {
                    this.chk_Man.Checked = true;
                }
                else
                {
                    this.chk_Woman.Checked = true;
                }
            }
        }
    }
}
