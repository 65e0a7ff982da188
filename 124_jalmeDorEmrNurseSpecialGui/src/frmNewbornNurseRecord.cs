/*
 * Shows a patient's newborn nursing records as a grid of rows, lets the nurse rename two free-text
 * columns, and prints the sheet in landscape. When a session is chosen, m_mthPerformSessionChanged
 * clears the grid, fetches the session's transfer data, inserts placeholder rows for blank record
 * content, and loads each item's rows from m_objGetRecordsValueArr. That converter hides a record
 * when the next one is a revision of the same entry saved by its creator within a configured
 * number of hours. It also marks changed or newly filled values with DST XML or red text, and
 * spreads the special-situation text over several grid rows. The slot of every value in a row
 * array must match the column order built in m_mthInitDataTable. The fields m_dtmPreRecordDate,
 * sign and objCurrent carry state from one record to the next during a load.
 */
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.Control;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Overrides the record-list members of frmRecordsBase for the newborn record type: which
    /// domain and edit form to use, how rows are built and cleared, and how printing is set up.
    /// </summary>
    public class frmNewbornNurseRecord : frmRecordsBase
    {
        private IContainer components = null;
        /// <summary>
        /// These two plain text columns show the date string at index 4 and the time string at
        /// index 5 of each row. Either can be blank when a record repeats the previous row's day or
        /// moment, or when a row only continues an earlier record.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        private DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Each rich-text column shows a clsDSTRichTextBoxValue from the data column named in its
        /// MappingName, so a cell's text, its DST XML and any red text colour travel together.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETERLEFT;
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETERRIGHT;
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHTREFLEXLEFT;
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHTREFLEXRIGHT;
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private cltDataGridDSTRichTextBox m_dtcINAMOUNT;
        private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private cltDataGridDSTRichTextBox m_dtcOUTAMOUNT;
        private cltDataGridDSTRichTextBox m_dtcFEEDWAY;
        private cltDataGridDSTRichTextBox m_dtcFEEDTYPE;
        private cltDataGridDSTRichTextBox m_dtcOXYGENWAY;
        private cltDataGridDSTRichTextBox m_dtcOXYGENFLOW;
        private cltDataGridDSTRichTextBox m_dtcBOXTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcBOXHUMIDITY;
        private cltDataGridDSTRichTextBox m_dtcPHOTOTHERAPY;
        private cltDataGridDSTRichTextBox m_dtcEYESPROTECT;
        private cltDataGridDSTRichTextBox m_dtcPERINEUMPROTECT;
        private cltDataGridDSTRichTextBox m_dtcNAVELINSTANCE;
        /// <summary>
        /// CUSTOM1 and CUSTOM2 are grid columns 25 and 26. Their headers are names the nurse sets
        /// by double-clicking, not fixed labels, and their values come from the record's
        /// CUSTOM1_RIGHT and CUSTOM2_RIGHT fields.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        /// <summary>
        /// SPECIAL holds one split piece of the special-situation text per grid row;
        /// m_mthInitDataTable makes its editor read-only.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to the ExecuseSign data column, which receives the first signer's last name on the
        /// first row of each record.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Created in the constructor and emptied together with the patient; the grid itself is
        /// bound to m_dtbRecords, not to this table.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Header text for CUSTOM1, either built with line breaks by m_mthSaveColumnNameToDB or
        /// read back from a loaded record. The same text is handed to the print tool.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        /// <summary>
        /// Raw name returned by the rename dialog. m_mthSaveColumnNameToDB shortens this field
        /// piece by piece while building the header, so it is reset before each dialog.
        /// </summary>
        private string m_strTempColumnName = "";
        /// <summary>
        /// Record date of the last record that emitted rows during a load. A following record on
        /// the same day gets no date cell, and one at the same moment gets no time cell. MinValue
        /// means no row has been emitted yet.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// The record being converted in m_objGetRecordsValueArr. It is a field, so after the main
        /// loop it still holds the last processed record, whose date the final loop reads.
        /// </summary>
        private clsNewbornNurseRecord_VO objCurrent;
        /// <summary>
        /// Counts the rows emitted for the current record, so that only the first row gets the
        /// signer's name. It goes back to 0 after each record.
        /// </summary>
        private int sign;

        public frmNewbornNurseRecord()
        {
            this.InitializeComponent();
            this.dtTempTable = new DataTable("RecordDetail");
            // These sizes are set after InitializeComponent, so they replace the client size and
            // grid size written there: the form becomes 816 by 544 and the grid 777 by 500.
            base.Size = new Size(0x330, 0x220);
            base.m_dtgRecordDetail.Size = new Size(0x309, 500);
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
        /// Supplies a domain object bound to enmRecordsType.NewbornNurseRecord for this form's
        /// records.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.NewbornNurseRecord);
        }

        /// <summary>
        /// Builds the record header for a grid row from its cell values. p_objDataArr must follow
        /// the m_mthInitDataTable order, where 0 is RecordDate, 2 OpenDate, 3 ModifyDate and 33
        /// CreateUserID.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, params object[] p_objDataArr)
        {
            clsTrackRecordContent content = null;
            enmDiseaseTrackType type = (enmDiseaseTrackType) p_intRecordType;
            // Both branches create the same value object, so every record type ends up as a
            // clsNewbornNurseRecord_VO, and content is never null after the second check.
            if (type == enmDiseaseTrackType.NewbornNurseRecord)
            {
                content = new clsNewbornNurseRecord_VO();
            }
            if (content == null)
            {
                content = new clsNewbornNurseRecord_VO();
            }
            // Without a current patient there is no ID or admission date to fill in, so the user
            // is told and null is returned.
            if (base.m_ObjCurrentEmrPatient == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The patient ID and admission date come from the current patient, not from the row's
            // cells.
            content.m_strInPatientID = base.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            content.m_dtmInPatientDate = base.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // DateTime.Parse throws if the cell is null or not a date, so this works only for rows
            // that carry all three dates as strings.
            content.m_dtmCreateDate = DateTime.Parse((string) p_objDataArr[0]);
            content.m_dtmOpenDate = DateTime.Parse((string) p_objDataArr[2]);
            content.m_dtmModifyDate = DateTime.Parse((string) p_objDataArr[3]);
            content.m_strCreateUserID = (string) p_objDataArr[33];
            return content;
        }

        /// <summary>
        /// Only the newborn record type has an edit form here; any other type gets null.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            if (p_intRecordType == (int) enmDiseaseTrackType.NewbornNurseRecord)
            {
                return new frmNewbornNurseRecord_Con();
            }
            return null;
        }

        /// <summary>
        /// Wraps the text in DST XML tagged with the modifying user's ID and name and drawn black
        /// on white. m_objGetRecordsValueArr uses it to mark a value that differs in the next
        /// revision of the same entry.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selecting the whole row of the current cell keeps the highlight on the record row
            // the user is working in.
            base.m_dtgRecordDetail.Select(base.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            // Renaming is possible only while a patient is loaded, because the name is saved
            // against that patient's registration ID.
            if (base.m_ObjCurrentEmrPatient != null)
            {
                // Only a left double-click counts. HitTest turns the pointer position into the
                // grid column under it.
                if ((e.Button == MouseButtons.Left) && (e.Clicks == 2))
                {
                    DataGrid.HitTestInfo info = base.m_dtgRecordDetail.HitTest(e.X, e.Y);
                    // 25 and 26 are the positions of m_dtcCUSTOM1 and m_dtcCUSTOM2 among the
                    // column styles added in InitializeComponent: date, time, 23 fixed clinical
                    // columns, then the two custom ones. Adding or moving a column there changes
                    // these numbers.
                    if ((info.Column == 0x19) || (info.Column == 0x1a))
                    {
                        this.m_strTempColumnName = "";
                        this.m_mthSetCustomColumn(info.Column);
                    }
                }
            }
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Unlike m_mthClearRecordInfo, this also clears the two custom headings and the names
        /// handed to the print tool. Names from one patient then never appear over another
        /// patient's data.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            base.m_dtgRecordDetail.CurrentRowIndex = 0;
            base.m_dtbRecords.Rows.Clear();
            // m_mthClearRecordInfo also resets m_dtmPreRecordDate, which the next load relies on
            // for its first date and time cells.
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            this.m_strCustomColumn1 = "";
            this.m_strCustomColumn2 = "";
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
        }

        protected override void m_mthClearRecordInfo()
        {
            // MinValue differs from any real record date, so the first record of the next load
            // always shows both its date and its time.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            base.m_dtgRecordDetail.CurrentRowIndex = 0;
            base.m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// After the edit form is accepted, the whole session is reloaded instead of patching one
        /// row. Hidden revisions, red marks, date blanking and row splits are then recomputed for
        /// every record.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Builds the 34 columns of m_dtbRecords. Their positions are the indices used in the row
        /// arrays from m_objGetRecordsValueArr and read in m_objGetRecordMainContent, so a column
        /// added or moved here must be matched in both.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // RecordDate, RecordType, OpenDate and ModifyDate (indices 0 to 3) have no column
            // style, so the grid does not show them; they identify the record behind a row.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is the only int column. Loaded record rows put 238 (0xee) in it, and
            // placeholder rows for blank content put 100.
            DataColumn column = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(column);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // A default of empty string lets rows created with fewer values, such as the
            // placeholder rows, show blank date, time and sign cells instead of DBNull.
            DataColumn column2 = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            column2.DefaultValue = "";
            DataColumn column3 = p_dtbRecordTable.Columns.Add("RecordTime");
            column3.DefaultValue = "";
            // Each clinical column holds a clsDSTRichTextBoxValue, so one cell carries text, DST
            // XML and text colour together.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETERLEFT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETERRIGHT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHTREFLEXLEFT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHTREFLEXRIGHT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INAMOUNT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTAMOUNT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FEEDWAY", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FEEDTYPE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OXYGENWAY", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OXYGENFLOW", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BOXTEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BOXHUMIDITY", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PHOTOTHERAPY", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("EYESPROTECT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PERINEUMPROTECT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("NAVELINSTANCE", typeof(clsDSTRichTextBoxValue));
            // CUSTOM1 and CUSTOM2 are indices 29 and 30 of a row array; their headers come from
            // the names stored with the records.
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            // SPECIAL is index 31; long special-situation text is spread over several consecutive
            // rows in this column.
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            // The data column name ExecuseSign must match clmExecuteSign.MappingName for the sign
            // to appear in the grid.
            DataColumn column4 = p_dtbRecordTable.Columns.Add("ExecuseSign");
            column4.DefaultValue = "";
            // CreateUserID at index 33 is the last column and has no column style, so it is kept
            // in the row but not displayed.
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // The special-situation cells are read-only in the grid; their text arrives already
            // split into pieces.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            base.m_mthSetControl(this.clmRecordDateofDay);
            base.m_mthSetControl(this.clmCreateTime);
            base.m_mthSetControl(this.m_dtcCONSCIOUS);
            base.m_mthSetControl(this.m_dtcPUPILDIAMETERLEFT);
            base.m_mthSetControl(this.m_dtcPUPILDIAMETERRIGHT);
            base.m_mthSetControl(this.m_dtcPUPILLIGHTREFLEXLEFT);
            base.m_mthSetControl(this.m_dtcPUPILLIGHTREFLEXRIGHT);
            base.m_mthSetControl(this.m_dtcTEMPERATURE);
            base.m_mthSetControl(this.m_dtcPULSE);
            base.m_mthSetControl(this.m_dtcBREATHING);
            base.m_mthSetControl(this.m_dtcBLOODOXYGEN);
            base.m_mthSetControl(this.m_dtcINCONTENT);
            base.m_mthSetControl(this.m_dtcINAMOUNT);
            base.m_mthSetControl(this.m_dtcOUTCONTENT);
            base.m_mthSetControl(this.m_dtcOUTAMOUNT);
            base.m_mthSetControl(this.m_dtcFEEDWAY);
            base.m_mthSetControl(this.m_dtcFEEDTYPE);
            base.m_mthSetControl(this.m_dtcOXYGENWAY);
            base.m_mthSetControl(this.m_dtcOXYGENFLOW);
            base.m_mthSetControl(this.m_dtcBOXTEMPERATURE);
            base.m_mthSetControl(this.m_dtcBOXHUMIDITY);
            base.m_mthSetControl(this.m_dtcPHOTOTHERAPY);
            base.m_mthSetControl(this.m_dtcEYESPROTECT);
            base.m_mthSetControl(this.m_dtcPERINEUMPROTECT);
            base.m_mthSetControl(this.m_dtcNAVELINSTANCE);
            base.m_mthSetControl(this.m_dtcCUSTOM1);
            base.m_mthSetControl(this.m_dtcCUSTOM2);
            base.m_mthSetControl(this.m_dtcSPECIAL);
            // Headers put \r\n between characters so the text stacks vertically and fits the
            // 27-pixel columns set in InitializeComponent. Leading blank lines move shorter
            // headers down.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n\r\n 日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n\r\n 时间";
            this.m_dtcCONSCIOUS.HeaderText = "\r\n意\r\n\r\n\r\n识";
            this.m_dtcPUPILDIAMETERLEFT.HeaderText = "\r\n左\r\n瞳\r\n孔\r\n直\r\n径";
            this.m_dtcPUPILDIAMETERRIGHT.HeaderText = "\r\n右\r\n瞳\r\n孔\r\n直\r\n径";
            this.m_dtcPUPILLIGHTREFLEXLEFT.HeaderText = "左\r\n瞳\r\n孔\r\n对\r\n光\r\n反\r\n射";
            this.m_dtcPUPILLIGHTREFLEXRIGHT.HeaderText = "右\r\n瞳\r\n孔\r\n对\r\n光\r\n反\r\n射";
            this.m_dtcTEMPERATURE.HeaderText = "\r\nT\r\n\r\n\r\n℃";
            this.m_dtcPULSE.HeaderText = "\r\nP/\r\nHR\r\n\r\n次/\r\n分";
            this.m_dtcBREATHING.HeaderText = "\r\nR\r\n\r\n次\r\n/\r\n分";
            this.m_dtcBLOODOXYGEN.HeaderText = "\r\n血\r\n氧\r\n饱\r\n和\r\n度\r\n%";
            this.m_dtcINCONTENT.HeaderText = "\r\n进\r\n入\r\n内\r\n容";
            this.m_dtcINAMOUNT.HeaderText = "\r\n进\r\n入\r\n量";
            this.m_dtcOUTCONTENT.HeaderText = "\r\n出\r\n去\r\n内\r\n容";
            this.m_dtcOUTAMOUNT.HeaderText = "\r\n出\r\n去\r\n量";
            this.m_dtcFEEDWAY.HeaderText = "\r\n喂\r\n养\r\n方\r\n式";
            this.m_dtcFEEDTYPE.HeaderText = "\r\n喂\r\n养\r\n类\r\n型";
            this.m_dtcOXYGENWAY.HeaderText = "\r\n吸\r\n氧\r\n方\r\n式";
            this.m_dtcOXYGENFLOW.HeaderText = "\r\n吸氧\r\n\r\n流量\r\nL/\r\nmin";
            this.m_dtcBOXTEMPERATURE.HeaderText = "\r\n箱\r\n温";
            this.m_dtcBOXHUMIDITY.HeaderText = "\r\n箱\r\n湿\r\n度";
            this.m_dtcPHOTOTHERAPY.HeaderText = "\r\n光\r\n疗";
            this.m_dtcEYESPROTECT.HeaderText = "\r\n眼\r\n部\r\n保\r\n护";
            this.m_dtcPERINEUMPROTECT.HeaderText = "\r\n会\r\n阴\r\n保\r\n护";
            this.m_dtcNAVELINSTANCE.HeaderText = "\r\n脐\r\n部\r\n情\r\n况";
            // The custom headers start as whatever the fields hold. After a patient is cleared
            // this is empty, until m_objGetRecordsValueArr reads stored names from a record.
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            this.m_dtcSPECIAL.HeaderText = "\r\n特\r\n殊\r\n情\r\n况\r\n记\r\n录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n\r\n护士签名";
        }

        /// <summary>
        /// Lays out the grid. The 29 column styles are added in the order date, time, 23 clinical
        /// columns, CUSTOM1, CUSTOM2, SPECIAL and sign, which fixes the column numbers tested in
        /// m_dtgRecordDetail_MouseDown. Each style is bound to an m_dtbRecords column by
        /// MappingName, and most rich-text columns are 27 pixels wide, with pulse at 35 and oxygen
        /// flow at 39. The grid's cell and mouse events and the append menu item are wired to this
        /// form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOrthopedicsNurseRecord));
            this.clmRecordDateofDay = new DataGridTextBoxColumn();
            this.clmCreateTime = new DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETERLEFT = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETERRIGHT = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHTREFLEXLEFT = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHTREFLEXRIGHT = new cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new cltDataGridDSTRichTextBox();
            this.m_dtcINCONTENT = new cltDataGridDSTRichTextBox();
            this.m_dtcINAMOUNT = new cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new cltDataGridDSTRichTextBox();
            this.m_dtcOUTAMOUNT = new cltDataGridDSTRichTextBox();
            this.m_dtcFEEDWAY = new cltDataGridDSTRichTextBox();
            this.m_dtcFEEDTYPE = new cltDataGridDSTRichTextBox();
            this.m_dtcOXYGENWAY = new cltDataGridDSTRichTextBox();
            this.m_dtcOXYGENFLOW = new cltDataGridDSTRichTextBox();
            this.m_dtcBOXTEMPERATURE = new cltDataGridDSTRichTextBox();
            this.m_dtcBOXHUMIDITY = new cltDataGridDSTRichTextBox();
            this.m_dtcPHOTOTHERAPY = new cltDataGridDSTRichTextBox();
            this.m_dtcEYESPROTECT = new cltDataGridDSTRichTextBox();
            this.m_dtcPERINEUMPROTECT = new cltDataGridDSTRichTextBox();
            this.m_dtcNAVELINSTANCE = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new DataGridTextBoxColumn();
            this.m_dtgRecordDetail.BeginInit();
            this.m_dtbRecords.BeginInit();
            this.m_pnlNewBase.SuspendLayout();
            base.SuspendLayout();
            this.dgtsStyles.GridColumnStyles.AddRange(new DataGridColumnStyle[] { 
                this.clmRecordDateofDay, this.clmCreateTime, this.m_dtcCONSCIOUS, this.m_dtcPUPILDIAMETERLEFT, this.m_dtcPUPILDIAMETERRIGHT, this.m_dtcPUPILLIGHTREFLEXLEFT, this.m_dtcPUPILLIGHTREFLEXRIGHT, this.m_dtcTEMPERATURE, this.m_dtcPULSE, this.m_dtcBREATHING, 
                this.m_dtcBLOODOXYGEN, this.m_dtcINCONTENT, this.m_dtcINAMOUNT, this.m_dtcOUTCONTENT, this.m_dtcOUTAMOUNT, this.m_dtcFEEDWAY, this.m_dtcFEEDTYPE, this.m_dtcOXYGENWAY, this.m_dtcOXYGENFLOW, this.m_dtcBOXTEMPERATURE, 
                this.m_dtcBOXHUMIDITY, this.m_dtcPHOTOTHERAPY, this.m_dtcEYESPROTECT, this.m_dtcPERINEUMPROTECT, this.m_dtcNAVELINSTANCE, this.m_dtcCUSTOM1, this.m_dtcCUSTOM2, this.m_dtcSPECIAL, this.clmExecuteSign
             });
            this.m_dtgRecordDetail.BackgroundColor = Color.Gray;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new Point(0x10, 0x4d);
            this.m_dtgRecordDetail.Size = new Size(0x3d9, 400);
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.CurrentCellChanged += new EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.MouseDown += new MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            this.m_cmdModifyPatientInfo.Location = new Point(0x310, -147);
            this.m_pnlNewBase.Location = new Point(0x10, 7);
            this.m_pnlNewBase.Size = new Size(0x3d9, 60);
            this.m_pnlNewBase.Visible = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new Size(0x3d7, 0x1d);
            this.mniAppend.Click += new EventHandler(this.mniAppend_Click);
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 60;
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 0x2d;
            this.m_dtcCONSCIOUS.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 0x1b;
            this.m_dtcPUPILDIAMETERLEFT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPUPILDIAMETERLEFT.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETERLEFT.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETERLEFT.MappingName = "PUPILDIAMETERLEFT";
            this.m_dtcPUPILDIAMETERLEFT.Width = 0x1b;
            this.m_dtcPUPILDIAMETERRIGHT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPUPILDIAMETERRIGHT.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETERRIGHT.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETERRIGHT.MappingName = "PUPILDIAMETERRIGHT";
            this.m_dtcPUPILDIAMETERRIGHT.Width = 0x1b;
            this.m_dtcPUPILLIGHTREFLEXLEFT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPUPILLIGHTREFLEXLEFT.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHTREFLEXLEFT.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHTREFLEXLEFT.MappingName = "PUPILLIGHTREFLEXLEFT";
            this.m_dtcPUPILLIGHTREFLEXLEFT.Width = 0x1b;
            this.m_dtcPUPILLIGHTREFLEXRIGHT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPUPILLIGHTREFLEXRIGHT.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHTREFLEXRIGHT.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHTREFLEXRIGHT.MappingName = "PUPILLIGHTREFLEXRIGHT";
            this.m_dtcPUPILLIGHTREFLEXRIGHT.Width = 0x1b;
            this.m_dtcTEMPERATURE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 0x1b;
            this.m_dtcPULSE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 0x23;
            this.m_dtcBREATHING.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 0x1b;
            this.m_dtcBLOODOXYGEN.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 0x1b;
            this.m_dtcINCONTENT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcINCONTENT.m_BlnGobleSet = true;
            this.m_dtcINCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcINCONTENT.MappingName = "INCONTENT";
            this.m_dtcINCONTENT.Width = 0x1b;
            this.m_dtcINAMOUNT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcINAMOUNT.m_BlnGobleSet = true;
            this.m_dtcINAMOUNT.m_BlnUnderLineDST = false;
            this.m_dtcINAMOUNT.MappingName = "INAMOUNT";
            this.m_dtcINAMOUNT.Width = 0x1b;
            this.m_dtcOUTCONTENT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcOUTCONTENT.m_BlnGobleSet = true;
            this.m_dtcOUTCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcOUTCONTENT.MappingName = "OUTCONTENT";
            this.m_dtcOUTCONTENT.Width = 0x1b;
            this.m_dtcOUTAMOUNT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcOUTAMOUNT.m_BlnGobleSet = true;
            this.m_dtcOUTAMOUNT.m_BlnUnderLineDST = false;
            this.m_dtcOUTAMOUNT.MappingName = "OUTAMOUNT";
            this.m_dtcOUTAMOUNT.Width = 0x1b;
            this.m_dtcFEEDWAY.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcFEEDWAY.m_BlnGobleSet = true;
            this.m_dtcFEEDWAY.m_BlnUnderLineDST = false;
            this.m_dtcFEEDWAY.MappingName = "FEEDWAY";
            this.m_dtcFEEDWAY.Width = 0x1b;
            this.m_dtcFEEDTYPE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcFEEDTYPE.m_BlnGobleSet = true;
            this.m_dtcFEEDTYPE.m_BlnUnderLineDST = false;
            this.m_dtcFEEDTYPE.MappingName = "FEEDTYPE";
            this.m_dtcFEEDTYPE.Width = 0x1b;
            this.m_dtcOXYGENWAY.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcOXYGENWAY.m_BlnGobleSet = true;
            this.m_dtcOXYGENWAY.m_BlnUnderLineDST = false;
            this.m_dtcOXYGENWAY.MappingName = "OXYGENWAY";
            this.m_dtcOXYGENWAY.Width = 0x1b;
            this.m_dtcOXYGENFLOW.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcOXYGENFLOW.m_BlnGobleSet = true;
            this.m_dtcOXYGENFLOW.m_BlnUnderLineDST = false;
            this.m_dtcOXYGENFLOW.MappingName = "OXYGENFLOW";
            this.m_dtcOXYGENFLOW.Width = 0x27;
            this.m_dtcBOXTEMPERATURE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcBOXTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcBOXTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcBOXTEMPERATURE.MappingName = "BOXTEMPERATURE";
            this.m_dtcBOXTEMPERATURE.Width = 0x1b;
            this.m_dtcBOXHUMIDITY.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcBOXHUMIDITY.m_BlnGobleSet = true;
            this.m_dtcBOXHUMIDITY.m_BlnUnderLineDST = false;
            this.m_dtcBOXHUMIDITY.MappingName = "BOXHUMIDITY";
            this.m_dtcBOXHUMIDITY.Width = 0x1b;
            this.m_dtcPHOTOTHERAPY.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPHOTOTHERAPY.m_BlnGobleSet = true;
            this.m_dtcPHOTOTHERAPY.m_BlnUnderLineDST = false;
            this.m_dtcPHOTOTHERAPY.MappingName = "PHOTOTHERAPY";
            this.m_dtcPHOTOTHERAPY.Width = 0x1b;
            this.m_dtcEYESPROTECT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcEYESPROTECT.m_BlnGobleSet = true;
            this.m_dtcEYESPROTECT.m_BlnUnderLineDST = false;
            this.m_dtcEYESPROTECT.MappingName = "EYESPROTECT";
            this.m_dtcEYESPROTECT.Width = 0x1b;
            this.m_dtcPERINEUMPROTECT.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcPERINEUMPROTECT.m_BlnGobleSet = true;
            this.m_dtcPERINEUMPROTECT.m_BlnUnderLineDST = false;
            this.m_dtcPERINEUMPROTECT.MappingName = "PERINEUMPROTECT";
            this.m_dtcPERINEUMPROTECT.Width = 0x1b;
            this.m_dtcNAVELINSTANCE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcNAVELINSTANCE.m_BlnGobleSet = true;
            this.m_dtcNAVELINSTANCE.m_BlnUnderLineDST = false;
            this.m_dtcNAVELINSTANCE.MappingName = "NAVELINSTANCE";
            this.m_dtcNAVELINSTANCE.Width = 0x1b;
            this.m_dtcCUSTOM1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
            this.m_dtcCUSTOM1.Width = 0x1b;
            this.m_dtcCUSTOM2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
            this.m_dtcCUSTOM2.Width = 0x1b;
            this.m_dtcSPECIAL.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_dtcSPECIAL.m_BlnGobleSet = true;
            this.m_dtcSPECIAL.m_BlnUnderLineDST = false;
            this.m_dtcSPECIAL.MappingName = "SPECIAL";
            this.m_dtcSPECIAL.Width = 0x1b;
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 100;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3f8, 0x28d);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "frmNewbornNurseRecord";
            this.Text = "新生婴儿护理记录（主窗体）";
            this.m_dtgRecordDetail.EndInit();
            this.m_dtbRecords.EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Opens the edit form for the record created at p_dtmCreateRecordTime, handing it the
        /// current patient and that creation time, and shows it through the base with true as the
        /// last argument.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase subForm = this.m_frmGetRecordForm(p_intRecordType);
            subForm.m_mthSetDiseaseTrackInfo(base.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            base.m_mthShowSubForm(subForm, p_intRecordType, true);
        }

        /// <summary>
        /// Reloads the grid for the selected hospital session. Everything is cleared first, the
        /// session's HIS admission date, HIS inpatient ID and registration ID are copied onto the
        /// patient, and then, if the user may view the content, each transfer-data item is turned
        /// into rows. Any exception is shown with its stack trace and leaves whatever rows were
        /// already loaded.
        /// </summary>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (this.m_dtgRecordDetail != null)
                {
                    // Clearing comes before the session and patient checks, so choosing no session
                    // still empties the grid.
                    this.m_mthClearPatientRecordInfo();
                }
                // Both a session and a current patient are required; without either, the grid
                // stays empty after the clear.
                if ((p_objSelectedSession != null) && (base.m_ObjCurrentEmrPatient != null))
                {
                    base.m_mthOnlySetPatientInfo(base.m_ObjCurrentEmrPatient);
                    // The session's IDs must be copied onto the patient before the reads below,
                    // because the blank-content lookup uses m_strREGISTERID_CHR from the patient.
                    base.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                    base.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                    base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                    this.m_mthIsReadOnly();
                    if (base.m_blnCanShowRecordContent())
                    {
                        clsTransDataInfo[] infoArray = null;
                        // A count of zero or a null array leaves the grid empty and also skips the
                        // automatic new record below, since that step sits inside this branch.
                        long num = base.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out infoArray);
                        if ((num > 0L) && (infoArray != null))
                        {
                            // Sorting before the loop matters: rows are appended in loop order,
                            // and m_dtmPreRecordDate blanks a date or time only when it matches
                            // the record just before.
                            base.m_mthSortTransData(ref infoArray);
                            DataTable p_dtbContent = null;
                            // Blank-content rows are matched to items by open date. Column 2 of a
                            // matching row becomes the OpenDate cell, and column 3 is the number
                            // of grid rows to reserve.
                            new clsDiseaseTrackAddBlankDomain().m_lngGetBlankRecordContent(base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out p_dtbContent);
                            // Items are handled in sorted order; each may first add placeholder
                            // rows and then its own record rows.
                            for (int i = 0; i < infoArray.Length; i++)
                            {
                                object[] values;
                                // A null or empty blank-content table skips the placeholder step
                                // for every item.
                                if ((p_dtbContent != null) && (p_dtbContent.Rows.Count > 0))
                                {
                                    foreach (DataRow row in p_dtbContent.Rows)
                                    {
                                        // Both open dates are formatted to whole seconds before
                                        // comparing, so a fraction of a second between the stored
                                        // values does not prevent a match. A cell that
                                        // DateTime.Parse cannot read throws into the outer catch.
                                        if ((infoArray[i].m_objRecordContent != null) && (infoArray[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")))
                                        {
                                            // The placeholder gets RecordType 100 and the blank
                                            // row's column 2 as OpenDate, and the remaining
                                            // columns take their defaults. With row[3] equal to 3,
                                            // this row plus two empty rows are added, reserving
                                            // three grid rows ahead of the item's own rows.
                                            values = new object[] { null, 100, row[2].ToString(), null, null };
                                            base.m_dtbRecords.Rows.Add(values);
                                            // A count of 1 or less adds only the marked row; a
                                            // non-numeric count throws into the outer catch.
                                            for (int k = 0; k < (int.Parse(row[3].ToString()) - 1); k++)
                                            {
                                                base.m_dtbRecords.Rows.Add(new object[0]);
                                            }
                                            // Only the first matching blank row is used for each
                                            // item.
                                            break;
                                        }
                                    }
                                }
                                // A null result, from an item without records or from a caught
                                // error, adds nothing for this item, and the loop moves on.
                                object[][] valueArr = this.m_objGetRecordsValueArr(infoArray[i]);
                                if (valueArr != null)
                                {
                                    // BeginLoadData suspends notifications, index maintenance and
                                    // constraints while the rows go in, and EndLoadData turns them
                                    // back on.
                                    base.m_dtbRecords.BeginLoadData();
                                    for (int j = 0; j < valueArr.Length; j++)
                                    {
                                        // Passing true accepts each loaded row at once, so the
                                        // rows do not count as pending additions.
                                        base.m_dtbRecords.LoadDataRow(valueArr[j], true);
                                    }
                                    base.m_dtbRecords.EndLoadData();
                                    base.m_dtgRecordDetail.EnsureVisible(base.m_dtbRecords.Rows.Count - 1);
                                }
                            }
                            // When nothing at all was loaded, a new empty record is started
                            // automatically, unless m_blnIfNewDeletedRecord is set.
                            if ((base.m_dtbRecords.Rows.Count == 0) && !base.m_blnIfNewDeletedRecord)
                            {
                                base.m_mthAutoAddNewRecord();
                            }
                        }
                    }
                    else
                    {
                        // Shown when the base does not allow the content to be shown; the message
                        // says the record is archived and the current user has no permission to
                        // view it.
                        clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Turns m_strTempColumnName into a multi-line header, stores it through the modify
        /// service, and hands it back through p_strColumnName. That parameter is emptied first, so
        /// an empty pending name is saved as an empty heading. Names of four to six characters stay
        /// on one line, longer ones are cut into three-character lines, and names of one to three
        /// characters get one character per line.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            p_strColumnName = "";
            // The service proxy is created before any check, and the save call at the end runs
            // whether or not a name was built.
            global::Emr.Nurse.Special.Gui.Inf_clsNewbornNurseRecord_Service_Modify modify = clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsNewbornNurseRecord_Service_Modify>();
            if (this.m_strTempColumnName != "")
            {
                int index;
                int length = this.m_strTempColumnName.Length;
                // Worked case: "ABCDEFGHIJ" emits "ABC", then "DEF", and stops once the rest,
                // "GHIJ", has only one character beyond its first three. The header becomes
                // "ABC\r\nDEF\r\nGHIJ", so the last line always has four to six characters.
                if (length > 3)
                {
                    while (this.m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + this.m_strTempColumnName.Substring(0, 3) + "\r\n";
                        // The field itself is shortened on each pass, so after this method
                        // m_strTempColumnName no longer holds the full name.
                        this.m_strTempColumnName = this.m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName = p_strColumnName + this.m_strTempColumnName;
                }
                else
                {
                    for (index = 0; index < length; index++)
                    {
                        // Each short-name character is preceded by a line break, matching the
                        // vertical style of the fixed headers: "AB" becomes "\r\nA\r\nB".
                        p_strColumnName = p_strColumnName + "\r\n" + this.m_strTempColumnName[index].ToString();
                    }
                }
            }
            // The name is stored per hjalriria and per registration, so each patient stay keeps its
            // own two headings.
            modify.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Opens the rename dialog with the column's current header and, on Yes, saves the new name
        /// and shows it. Any other dialog result leaves the header and the stored name unchanged.
        /// p_intColumn must be 25 or 26; other values still open the dialog but save nothing.
        /// </summary>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The header is read from the first table style with its display line breaks removed,
            // so the dialog receives the name as one line.
            string str = base.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn column = new frmSetCustomDataGridColumn(str);
            this.m_strTempColumnName = "";
            // Only DialogResult.Yes counts as confirmation. Any other result returns here with the
            // pending name empty.
            if (column.ShowDialog() == DialogResult.Yes)
            {
                this.m_strTempColumnName = column.m_StrSetName;
            }
            else
            {
                return;
            }
            // The column number decides which stored field, CUSTOM1_NAME or CUSTOM2_NAME, receives
            // the text and which header is refreshed.
            if (p_intColumn == 0x19)
            {
                // The ref argument is the field itself, so saving also updates m_strCustomColumn1,
                // which m_objGetPrintTool later hands to the print tool.
                this.m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref this.m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            }
            if (p_intColumn == 0x1a)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref this.m_strCustomColumn2);
                this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            }
        }

        /// <summary>
        /// Copies the stored custom names onto the two column headers; m_objGetRecordsValueArr
        /// calls it whenever a loaded record carries a CUSTOM1 name.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
        }

        /// <summary>
        /// Builds a detail row holding only one piece of the special-situation text.
        /// intRowOfCurrentDetail picks the piece from the split text and XML arrays in objDetail,
        /// and the pair becomes the SPECIAL cell at index 31.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsNewbornNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            // 34 (0x22) slots, one per m_mthInitDataTable column.
            objOtherDetail = new object[0x22];
            string[] strArray = (string[]) objDetail[0];
            string[] strArray2 = (string[]) objDetail[1];
            string str = strArray[intRowOfCurrentDetail];
            string str2 = strArray2[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue value2 = new clsDSTRichTextBoxValue();
            value2.m_strText = str;
            value2.m_strDSTXml = str2;
            objOtherDetail[0x1f] = value2;
        }

        /// <summary>
        /// Instead of removing one row, the whole grid is rebuilt by reloading the current session.
        /// Rows that depended on the removed record through date blanking, hiding or red marks are
        /// recomputed as well.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthStartPrint()
        {
            try
            {
                // A missing DefaultPageSettings is replaced with new PageSettings before the
                // orientation is set; landscape must be set before the base print routine runs.
                if (base.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    base.m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                base.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception exception)
            {
                // An exception whose message contains "No Printers installed" gets a short
                // no-printer notice, and any other error shows its text. In both cases printing is
                // still handed to the base afterwards.
                if (exception.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(exception.Message);
                }
            }
            base.m_mthStartPrint();
        }

        private void mniAppend_Click(object sender, EventArgs e)
        {
            // Appends a record of type 238 (0xee), the same value written into the RecordType cell
            // of every loaded record row.
            this.m_mthAddNewRecord(0xee);
        }

        /// <summary>
        /// The print tool receives the custom headers as currently held, line breaks included, so
        /// printouts carry the same names as the grid.
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {
            string strCustomColumn1 = this.m_strCustomColumn1;
            string strCustomColumn2 = this.m_strCustomColumn2;
            return new clsNewbornNurseRecord_PrintTool(strCustomColumn1, strCustomColumn2);
        }

        /// <summary>
        /// Turns one transfer-data item into grid rows for its records, as arrays indexed like the
        /// m_mthInitDataTable columns. For each shown record, the first row carries the dates, the
        /// 25 clinical values, the signer's last name when there is one, and the first piece of the
        /// special-situation text. Every further piece of that text gets a row of its own. Any
        /// exception is shown and null is returned, which the caller treats as nothing to add.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            int num3;
            try
            {
                string[] strArray = null;
                string[] strArray2 = null;
                // list collects finished row arrays in output order; list2 holds one split
                // special-text entry per record, in record order.
                ArrayList list = new ArrayList();
                ArrayList list2 = new ArrayList();
                // num indexes list2 and moves forward once per record, whether the record is
                // hidden or shown.
                int num = 0;
                int length = 0;
                // flag lives from a hidden record into the next one; flag2 lives only within one
                // pass of the main loop.
                bool flag = false;
                bool flag2 = false;
                clsNewbornNurseRecord_DataInfo info = new clsNewbornNurseRecord_DataInfo();
                // The cast throws if another transfer-data type is passed, which the catch turns
                // into a message and a null result.
                info = (clsNewbornNurseRecord_DataInfo) p_objTransDataInfo;
                // Without records there is nothing to show, so null is returned before any field
                // of the form is touched.
                if ((info.m_objRecordArr == null) && (info.m_objRecordArr == null))
                {
                    return null;
                }
                if (info.m_objRecordArr != null)
                {
                    // First pass: one list2 entry per record, in the same order, so list2[num] and
                    // m_objRecordArr[num] describe the same record while num advances once per
                    // record.
                    for (int i = 0; i < info.m_objRecordArr.Length; i++)
                    {
                        // objArray slots: 0 holds the text pieces, 1 the matching XML pieces, 2
                        // the piece count as an int.
                        object[] objArray = new object[3];
                        clsNewbornNurseRecord_VO record = info.m_objRecordArr[i];
                        string item = record.m_strSPECIAL_VCHR;
                        string xmlContent = record.m_strSPECIAL_XML;
                        // A record with a CUSTOM1 name sets both custom headers, CUSTOM2 included
                        // even when it is empty. The last such record in the array therefore
                        // decides the headers, and records with an empty CUSTOM1 name leave them
                        // alone.
                        if (record.m_strCUSTOM1_NAME != "")
                        {
                            this.m_strCustomColumn1 = record.m_strCUSTOM1_NAME;
                            this.m_strCustomColumn2 = record.m_strCUSTOM2_NAME;
                            this.m_mthSetCustomColumnName();
                        }
                        // m_mthSplitXmlByBytes, given 38 (0x26), splits the special text and its
                        // XML into parallel arrays. Each element later becomes the SPECIAL cell of
                        // one grid row.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(item, xmlContent, 0x26, out strArray, out strArray2);
                        objArray[0] = strArray;
                        objArray[1] = strArray2;
                        objArray[2] = strArray.Length;
                        list2.Add(objArray);
                    }
                }
                if (info.m_objRecordArr != null)
                {
                    length = info.m_objRecordArr.Length;
                }
                // num4 stays 0 and is only the starting piece for the final loop.
                int num4 = 0;
                int num5 = 0;
                try
                {
                    // The threshold in hours comes from system setting "3001" for the current
                    // hjalriria.
                    num5 = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // Any failure to read or parse the setting, including a missing or non-numeric
                    // value, falls back to 6 hours.
                    num5 = 6;
                }
                for (int j = 0; j < length; j++)
                {
                    // flag2 records whether this record's rows were produced from its list2 entry.
                    flag2 = false;
                    object[] objArray2 = new object[0x22];
                    // objCurrent is set here and keeps the last processed record after the loop
                    // ends.
                    this.objCurrent = info.m_objRecordArr[j];
                    // For the last record, _vo is a freshly created value object rather than a
                    // neighbour, so the comparisons below use that object's own field values.
                    clsNewbornNurseRecord_VO _vo = new clsNewbornNurseRecord_VO();
                    if (j < (length - 1))
                    {
                        _vo = info.m_objRecordArr[j + 1];
                    }
                    // _vo2 is the previous record, or null for the first one.
                    clsNewbornNurseRecord_VO _vo2 = null;
                    if (j > 0)
                    {
                        _vo2 = info.m_objRecordArr[j - 1];
                    }
                    // A record is hidden when the next one is a revision of the same entry (same
                    // create and open dates) saved by this record's creator within num5 hours.
                    // With num5 = 6, modify times 08:00 and 13:30 give 5.5 hours, truncated to 5,
                    // so the earlier record is hidden; 08:00 and 14:00 give 6, and both stay. A
                    // next revision with an earlier modify time gives a negative number and also
                    // hides.
                    if (((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && ((_vo.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim()) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)))
                    {
                        if (((int) (_vo.m_dtmModifyDate - this.objCurrent.m_dtmModifyDate).TotalHours) < num5)
                        {
                            // flag keeps the record shown right after this hidden one from
                            // being painted red by the !flag tests below.
                            flag = true;
                            // num still advances, so list2 stays aligned with the records. The
                            // continue also skips the flag reset at the end of the loop, which is
                            // how flag reaches the next record.
                            num++;
                            continue;
                        }
                    }
                    // Records with a MinValue create date get no date, time, type or header cells,
                    // only the clinical values below.
                    if (this.objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Index 0 is RecordDate, 2 OpenDate, 3 ModifyDate and 33 CreateUserID, the
                        // same slots m_objGetRecordMainContent reads back.
                        objArray2[0] = this.objCurrent.m_dtmRecordDate;
                        objArray2[1] = 0xee;
                        objArray2[2] = this.objCurrent.m_dtmOpenDate;
                        objArray2[3] = this.objCurrent.m_dtmModifyDate;
                        objArray2[0x21] = this.objCurrent.m_strCreateUserID;
                        // Dates are compared as whole days, times as full values. With the
                        // previous row at 08:00 and this record at 10:00 on the same day, index 4
                        // stays empty and index 5 shows "10:00"; at exactly 08:00 both stay empty.
                        if (this.objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objArray2[4] = this.objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (this.m_dtmPreRecordDate != this.objCurrent.m_dtmRecordDate)
                        {
                            objArray2[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    // flag3 is the red-text marker for the field in hand; each block resets it
                    // after use, so it never carries into the next field.
                    bool flag3 = false;
                    // The 25 blocks from here to index 30 follow one pattern. The current _RIGHT
                    // value is the text, and the XML is a bare <root /> unless the next record is
                    // a revision of the same entry with a different value; then the text is
                    // wrapped with this record's modifier. The text turns red when the previous
                    // record is a revision of the same entry whose value was empty and that record
                    // was not hidden.
                    string p_strText = this.objCurrent.m_strCONSCIOUS_RIGHT;
                    string p_strDSTXml = "<root />";
                    // Example: revisions A then B of one entry, with temperature 36.5 in A and
                    // 37.0 in B. A's cell gets DST XML naming A's modifier and B's cell keeps
                    // <root />, unless A is hidden by the hour threshold.
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strCONSCIOUS_RIGHT != this.objCurrent.m_strCONSCIOUS_RIGHT))
                    {
                        // The XML uses this record's modify user, not the next one's, so the mark
                        // names whoever saved this value.
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCONSCIOUS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    // Worked case: if the previous revision left this field empty and this one
                    // fills it, the new value is drawn red. Nothing turns red if that previous
                    // revision was hidden, because flag is then true.
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strCONSCIOUS_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    clsDSTRichTextBoxValue value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    // Index 6 is CONSCIOUS; the following blocks fill indices 7 to 30 in the
                    // column order of m_mthInitDataTable.
                    objArray2[6] = value2;
                    p_strText = this.objCurrent.m_strPUPILDIAMETERLEFT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPUPILDIAMETERLEFT_RIGHT != this.objCurrent.m_strPUPILDIAMETERLEFT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILDIAMETERLEFT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPUPILDIAMETERLEFT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[7] = value2;
                    p_strText = this.objCurrent.m_strPUPILDIAMETERRIGHT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPUPILDIAMETERRIGHT_RIGHT != this.objCurrent.m_strPUPILDIAMETERRIGHT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILDIAMETERRIGHT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPUPILDIAMETERRIGHT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[8] = value2;
                    p_strText = this.objCurrent.m_strPUPILLIGHTREFLEXLEFT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPUPILLIGHTREFLEXLEFT_RIGHT != this.objCurrent.m_strPUPILLIGHTREFLEXLEFT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILLIGHTREFLEXLEFT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPUPILLIGHTREFLEXLEFT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[9] = value2;
                    p_strText = this.objCurrent.m_strPUPILLIGHTREFLEXRIGHT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPUPILLIGHTREFLEXRIGHT_RIGHT != this.objCurrent.m_strPUPILLIGHTREFLEXRIGHT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILLIGHTREFLEXRIGHT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPUPILLIGHTREFLEXRIGHT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[10] = value2;
                    p_strText = this.objCurrent.m_strTEMPERATURE_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strTEMPERATURE_RIGHT != this.objCurrent.m_strTEMPERATURE_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strTEMPERATURE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strTEMPERATURE_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[11] = value2;
                    p_strText = this.objCurrent.m_strPULSE_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPULSE_RIGHT != this.objCurrent.m_strPULSE_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPULSE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPULSE_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[12] = value2;
                    p_strText = this.objCurrent.m_strBREATHING_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strBREATHING_RIGHT != this.objCurrent.m_strBREATHING_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBREATHING_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strBREATHING_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[13] = value2;
                    p_strText = this.objCurrent.m_strBLOODOXYGEN_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strBLOODOXYGEN_RIGHT != this.objCurrent.m_strBLOODOXYGEN_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBLOODOXYGEN_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strBLOODOXYGEN_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[14] = value2;
                    p_strText = this.objCurrent.m_strINCONTENT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strINCONTENT_RIGHT != this.objCurrent.m_strINCONTENT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strINCONTENT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strINCONTENT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[15] = value2;
                    p_strText = this.objCurrent.m_strINAMOUNT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strINAMOUNT_RIGHT != this.objCurrent.m_strINAMOUNT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strINAMOUNT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strINAMOUNT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x10] = value2;
                    p_strText = this.objCurrent.m_strOUTCONTENT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strOUTCONTENT_RIGHT != this.objCurrent.m_strOUTCONTENT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strOUTCONTENT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strOUTCONTENT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x11] = value2;
                    p_strText = this.objCurrent.m_strOUTAMOUNT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strOUTAMOUNT_RIGHT != this.objCurrent.m_strOUTAMOUNT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strOUTAMOUNT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strOUTAMOUNT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x12] = value2;
                    p_strText = this.objCurrent.m_strFEEDWAY_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strFEEDWAY_RIGHT != this.objCurrent.m_strFEEDWAY_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strFEEDWAY_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strFEEDWAY_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x13] = value2;
                    p_strText = this.objCurrent.m_strFEEDTYPE_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strFEEDTYPE_RIGHT != this.objCurrent.m_strFEEDTYPE_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strFEEDTYPE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strFEEDTYPE_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[20] = value2;
                    p_strText = this.objCurrent.m_strOXYGENWAY_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strOXYGENWAY_RIGHT != this.objCurrent.m_strOXYGENWAY_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strOXYGENWAY_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strOXYGENWAY_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x15] = value2;
                    p_strText = this.objCurrent.m_strOXYGENFLOW_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strOXYGENFLOW_RIGHT != this.objCurrent.m_strOXYGENFLOW_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strOXYGENFLOW_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strOXYGENFLOW_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x16] = value2;
                    p_strText = this.objCurrent.m_strBOXTEMPERATURE_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strBOXTEMPERATURE_RIGHT != this.objCurrent.m_strBOXTEMPERATURE_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBOXTEMPERATURE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strBOXTEMPERATURE_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x17] = value2;
                    p_strText = this.objCurrent.m_strBOXHUMIDITY_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strBOXHUMIDITY_RIGHT != this.objCurrent.m_strBOXHUMIDITY_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBOXHUMIDITY_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strBOXHUMIDITY_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x18] = value2;
                    p_strText = this.objCurrent.m_strPHOTOTHERAPY_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPHOTOTHERAPY_RIGHT != this.objCurrent.m_strPHOTOTHERAPY_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPHOTOTHERAPY_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPHOTOTHERAPY_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x19] = value2;
                    p_strText = this.objCurrent.m_strEYESPROTECT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strEYESPROTECT_RIGHT != this.objCurrent.m_strEYESPROTECT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strEYESPROTECT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strEYESPROTECT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x1a] = value2;
                    p_strText = this.objCurrent.m_strPERINEUMPROTECT_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strPERINEUMPROTECT_RIGHT != this.objCurrent.m_strPERINEUMPROTECT_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPERINEUMPROTECT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strPERINEUMPROTECT_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x1b] = value2;
                    p_strText = this.objCurrent.m_strNAVELINSTANCE_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strNAVELINSTANCE_RIGHT != this.objCurrent.m_strNAVELINSTANCE_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strNAVELINSTANCE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strNAVELINSTANCE_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x1c] = value2;
                    // The custom values go to indices 29 and 30 whatever names the headers carry;
                    // renaming a header neither moves nor changes these values.
                    p_strText = this.objCurrent.m_strCUSTOM1_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strCUSTOM1_RIGHT != this.objCurrent.m_strCUSTOM1_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strCUSTOM1_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[0x1d] = value2;
                    p_strText = this.objCurrent.m_strCUSTOM2_RIGHT;
                    p_strDSTXml = "<root />";
                    if ((((_vo != null) && (_vo.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (_vo.m_strCUSTOM2_RIGHT != this.objCurrent.m_strCUSTOM2_RIGHT))
                    {
                        p_strDSTXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((((_vo2 != null) && (_vo2.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate)) && (_vo2.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)) && (string.IsNullOrEmpty(_vo2.m_strCUSTOM2_RIGHT) && !flag))
                    {
                        flag3 = true;
                    }
                    value2 = new clsDSTRichTextBoxValue();
                    value2.m_strText = p_strText;
                    value2.m_strDSTXml = p_strDSTXml;
                    if (flag3)
                    {
                        value2.m_clrTextColor = Color.Red;
                        flag3 = false;
                    }
                    objArray2[30] = value2;
                    // The break at the end means this body runs at most once per record. It emits
                    // one row per special-text piece of the record's list2 entry.
                    while (num < list2.Count)
                    {
                        int index;
                        // num9 is the number of pieces for this record; a special text split into
                        // three pieces produces three rows.
                        int num9 = ((string[]) ((object[]) list2[num])[0]).Length;
                        for (index = 0; index < num9; index++)
                        {
                            this.sign++;
                            // sign counts the rows of this record, so the signer's name goes only
                            // on its first row.
                            if (this.sign == 1)
                            {
                                // A null or empty objSignerArr leaves the sign column empty.
                                if ((this.objCurrent.objSignerArr != null) && (this.objCurrent.objSignerArr.Length > 0))
                                {
                                    // Only the first signer's m_strLASTNAME_VCHR is shown, however
                                    // many signers the record has.
                                    p_strText = this.objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objArray2[0x20] = p_strText;
                                }
                            }
                            if (index < ((string[]) ((object[]) list2[num])[0]).Length)
                            {
                                // Each row gets one text piece with its matching XML piece in the
                                // SPECIAL slot, index 31.
                                p_strText = ((string[]) ((object[]) list2[num])[0])[index];
                                p_strDSTXml = ((string[]) ((object[]) list2[num])[1])[index];
                                value2 = new clsDSTRichTextBoxValue();
                                value2.m_strText = p_strText;
                                value2.m_strDSTXml = p_strDSTXml;
                                objArray2[0x1f] = value2;
                            }
                            // After the first row, objArray2 is a fresh empty array, so
                            // continuation rows carry only the special piece: no dates, no
                            // RecordType and no clinical values. Three pieces give one full row
                            // followed by two rows with only index 31 set.
                            list.Add(objArray2);
                            objArray2 = new object[0x22];
                        }
                        // Resetting sign and recording this record's date prepares the signer
                        // logic and the date and time blanking for the next record.
                        this.sign = 0;
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        num++;
                        flag2 = true;
                        break;
                    }
                    // Runs only when this record's rows were not produced above and every list2
                    // entry has been used. It then emits rows based on the signers instead of the
                    // special text, with the date cleared if the previous record fell on the same
                    // day.
                    if (!flag2 && (num == list2.Count))
                    {
                        if (this.objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objArray2[4] = null;
                        }
                        // num10 is the signer count, 0 when objSignerArr is null, so a record
                        // without signers adds no row in this branch.
                        int num10 = (this.objCurrent.objSignerArr == null) ? 0 : this.objCurrent.objSignerArr.Length;
                        for (int k = 0; k < num10; k++)
                        {
                            if (this.objCurrent.objSignerArr != null)
                            {
                                this.sign++;
                                if (this.sign == 1)
                                {
                                    p_strText = this.objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objArray2[0x20] = p_strText;
                                }
                            }
                            // Each signer gets a row. Every row after the first is a fresh empty
                            // array, so only the first carries the record's values and the name.
                            list.Add(objArray2);
                            objArray2 = new object[0x22];
                        }
                        // m_dtmPreRecordDate and sign are set here as well, so the next record
                        // starts from this record's date with a zero count.
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        this.sign = 0;
                    }
                    // The hidden-record marker lasts for exactly one shown record.
                    flag = false;
                }
                // Walks any list2 entries left after the main loop, starting each at piece num4,
                // and builds SPECIAL-only detail arrays. The first piece gets the time always and
                // the date when the day changed.
                while (((list2 != null) && (num < list2.Count)) && (list2.Count > 0))
                {
                    if (num4 < ((string[]) ((object[]) list2[num])[0]).Length)
                    {
                        for (num3 = num4; num3 < ((string[]) ((object[]) list2[num])[0]).Length; num3++)
                        {
                            object[] objOtherDetail = new object[0x22];
                            // m_mthSetOtherDetail fills only the SPECIAL slot from piece num3; the
                            // date and time slots are stamped afterwards on the first piece.
                            this.m_mthSetOtherDetail((object[]) list2[num], num, num3, null, out objOtherDetail);
                            if (num3 == 0)
                            {
                                // The day change is compared as yyyyMMdd strings, the same
                                // whole-day rule used for the main rows.
                                if (this.objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOtherDetail[4] = this.objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objOtherDetail[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        // After an entry's pieces are walked, num moves to the next entry and num4
                        // restarts at 0.
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        num++;
                        num4 = 0;
                    }
                }
                // The ArrayList of rows becomes the jagged array that m_mthPerformSessionChanged
                // loads row by row with LoadDataRow.
                object[][] objArray4 = new object[list.Count][];
                for (num3 = 0; num3 < list.Count; num3++)
                {
                    objArray4[num3] = (object[]) list[num3];
                }
                return objArray4;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return null;
            }
        }
    }
}
