/*
 * Shows a patient's nursing observations in a grid, turning each saved record into one or more
 * rows of a 33-column table. On a session change, m_mthPerformSessionChanged clears the grid,
 * fetches and sorts the stay's data, adds placeholder rows for blank records and passes each data
 * item to m_objGetRecordsValueArr. That converter hides revisions the same user replaced soon
 * after, marks superseded values with DST markup, colours newly filled values red, and spreads
 * intake, output, special notes and signer over extra rows. m_dtmPreRecordDate persists across
 * records and calls until m_mthClearRecordInfo resets it, and edits or removals reload the whole
 * session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.ObjectGenerator;
using System.Drawing.Printing;


using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using Emr.Nurse.Special.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// frmRenalMedicine 的摘要说明。
    /// </summary>
    public class frmRenalMedicine : frmRecordsBase
    {
        #region DataGridView
        /// <summary>
        /// Grid column styles. InitializeComponent adds them to dgtsStyles in this same order, so
        /// each style's position there is its grid column index. That order puts m_dtcCUSTOM at
        /// position 25, the index the double-click handler tests for. Each MappingName ties a style
        /// to the DataTable column of that name.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcIRRITATION;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSKIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcEDEMA;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWEAK;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWEIGHT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOXYGEN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcFROWSTY;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSHORTNESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCOUGHSPUTUM;
        /// <summary>
        /// Custom column. Its caption is empty after m_mthClearPatientRecordInfo. It is set again
        /// when a loaded record carries a custom name, or through the double-click dialog.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM;
        /// <summary>
        /// Special-notes column. m_objGetRecordsValueArr splits its text with
        /// ctlRichTextBox.m_mthSplitXmlByBytes at a width of 38 and shows one piece per grid row.
        /// m_mthInitDataTable makes its editor read-only.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;

        #endregion

        /// <summary>
        /// Caption of the custom column, including line breaks. It is set from a record's
        /// m_strCUSTOM_NAME while records are converted, or rebuilt by m_mthSaveColumnNameToDB
        /// after the dialog. m_mthSetCustomColumnName copies it into the header.
        /// </summary>
        string m_strCustomColumn = "";
        /// <summary>
        /// Name typed in the custom-column dialog, before wrapping. m_mthSetCustomColumn fills it.
        /// m_mthSaveColumnNameToDB consumes it three characters at a time, so after a long name is
        /// saved it holds only the tail.
        /// </summary>
        string m_strTempColumnName = "";

        /// <summary>
        /// Created with the name RecordDetail in the constructor and emptied together with the
        /// patient's other data in m_mthClearPatientRecordInfo.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Record date of the last record turned into rows. It leaves the date cell blank when a
        /// record falls on the same day as the one before it, and the time cell blank when the full
        /// timestamp repeats. Only m_mthClearRecordInfo resets it, to DateTime.MinValue. It is not
        /// reset between calls to m_objGetRecordsValueArr, so the blanking also runs across the
        /// data items of one session.
        /// </summary>
        DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Record currently being converted in m_objGetRecordsValueArr. It is a field, so the code
        /// after the main loop still sees the last record processed.
        /// </summary>
        clsRenalMedicineVO objCurrent;
        /// <summary>
        /// Counts the rows emitted for the current record, so the signer's name goes into the first
        /// row only. It is set back to 0 after each record.
        /// </summary>
        int sign;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the designer controls, then sets the form to 816×544 and the grid to 793×500.
        /// </summary>
        public frmRenalMedicine()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            dtTempTable = new DataTable("RecordDetail");

            //调整窗体大小和DataGrid的大小
            this.Size = new Size(816, 544);
            // Set after InitializeComponent, so this size replaces the 796×549 grid size from the
            // designer code.
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }

        /// <summary>
        /// Builds the record table's columns, and their order matters. m_objGetRecordsValueArr
        /// fills object[33] arrays by position, and m_objGetRecordMainContent reads slots 0, 2, 3
        /// and 32 back, so inserting or moving a column shifts every index. Afterwards it registers
        /// each grid style through m_mthSetControl and sets the stacked header captions, where each
        /// \r\n starts a new header line.
        /// </summary>
        protected override void m_mthInitDataTable(System.Data.DataTable p_dtbRecordTable)
        {
            // Slot 0 has no type given, so it is a string column. It holds the record date, which
            // m_objGetRecordMainContent parses back with DateTime.Parse.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Slot 1 holds the record type as an int. Placeholder rows for blank records put
            // BLANKRECORD here; converted records put RENALMEDICINERECORD.
            DataColumn iLocationIndex = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(iLocationIndex);
            // Slots 2 and 3 are also string columns. They hold the open time and modify time of
            // the record revision shown in the row.
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // Slots 4 and 5 are the visible date and time cells. LoadDataRow takes a null slot as
            // the column default, so rows that leave them null show an empty string here.
            DataColumn dmcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            dmcRecordDateofDay.DefaultValue = "";
            DataColumn dmcRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            dmcRecordTime.DefaultValue = "";

            // Slots 6 to 30 hold clsDSTRichTextBoxValue cells: text, DST markup and an optional
            // colour. In order they are: conscious state; pupil diameter and light reaction for
            // each side; temperature, pulse, breathing, blood pressure and oxygen saturation;
            // intake content and volume at 16 and 17; output content and volume at 18 and 19;
            // IRRITATION to CUSTOM at 20 to 29; and SPECIAL at 30.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof (clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("IRRITATION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SKIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("EDEMA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WEAK", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WEIGHT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FROWSTY", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SHORTNESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("COUGHSPUTUM", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));

            // Slot 31 holds the signer's name. The column name ExecuseSign must match
            // clmExecuteSign's MappingName exactly.
            DataColumn dmcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dmcExecuteSign.DefaultValue = "";

            // Slot 32 holds the create user ID, which m_objGetRecordMainContent reads back.
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // Makes the special-notes cell editor read-only; its text is shown split across
            // several rows.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            // m_mthSetControl runs once for each of the 28 column styles, in grid order.
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime );
            this.m_mthSetControl(this.m_dtcCONSCIOUS );
            this.m_mthSetControl(this.m_dtcPUPILDIAMETER1);
            this.m_mthSetControl(this.m_dtcPUPILDIAMETER2);
            this.m_mthSetControl(this.m_dtcPUPILLIGHT1);
            this.m_mthSetControl(this.m_dtcPUPILLIGHT2);
            this.m_mthSetControl(this.m_dtcTEMPERATURE);
            this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING);
            this.m_mthSetControl(this.m_dtcBLOODPRESS);
            this.m_mthSetControl(this.m_dtcBLOODOXYGEN);
            this.m_mthSetControl(this.m_dtcINCONTENT);
            this.m_mthSetControl(this.m_dtcINVOLUME);
            this.m_mthSetControl(this.m_dtcOUTCONTENT);
            this.m_mthSetControl(this.m_dtcOUTVOLUME);
            this.m_mthSetControl(this.m_dtcIRRITATION);
            this.m_mthSetControl(this.m_dtcSKIN);
            this.m_mthSetControl(this.m_dtcEDEMA);
            this.m_mthSetControl(this.m_dtcWEAK);
            this.m_mthSetControl(this.m_dtcWEIGHT);
            this.m_mthSetControl(this.m_dtcOXYGEN);
            this.m_mthSetControl(this.m_dtcFROWSTY);
            this.m_mthSetControl(this.m_dtcSHORTNESS);
            this.m_mthSetControl(this.m_dtcCOUGHSPUTUM);
            this.m_mthSetControl(this.m_dtcCUSTOM);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);

            // The leading \r\n pairs move short captions down within the tall multi-line header.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
            this.m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
            this.m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
            this.m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";
            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            this.m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcIRRITATION.HeaderText = "  尿\r\n  路\r\n  刺\r\n  激\r\n  征";
            this.m_dtcSKIN.HeaderText = "  \r\n  皮\r\n  肤\r\n  情\r\n  况\r\n ";
            this.m_dtcEDEMA.HeaderText = "  \r\n  水\r\n\r\n  肿\r\n  ";
            this.m_dtcWEAK.HeaderText =" \r\n  乏\r\n\r\n  力\r\n ";
            this.m_dtcWEIGHT.HeaderText = "  \r\n  体\r\n  重\r\n  kg\r\n  ";
            this.m_dtcOXYGEN.HeaderText = "  \r\n  吸\r\n  氧\r\n  L/\r\n  min\r\n  ";
            this.m_dtcFROWSTY.HeaderText = "  \r\n  胸\r\n\r\n  闷\r\n  ";
            this.m_dtcSHORTNESS.HeaderText = "  \r\n  气\r\n\r\n  促\r\n  ";
            this.m_dtcCOUGHSPUTUM.HeaderText = "  \r\n  咳\r\n  嗽\r\n  咳\r\n  痰\r\n  ";
            // m_strCustomColumn is still empty when the table is first built. The caption is
            // filled in later, when records or the dialog supply a name.
            this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// Resets the row state used while converting records, then empties the record table.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // After this, the next record's date is compared against DateTime.MinValue rather than
            // against a record from an earlier load.
            m_dtmPreRecordDate = DateTime.MinValue;
            // Moves the grid cursor to the first row before the rows are removed.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// Wraps a value in DST markup that records p_strModifyUserID and p_strModifyUserName, with
        /// black text on white. m_objGetRecordsValueArr uses it for values that a later revision of
        /// the same record changes.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Ties this form to the RENALMEDICINERECORD type in the records domain.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.RENALMEDICINERECORD);
        }

        /// <summary>
        /// Rebuilds the header of a saved record from a grid row, where p_objDataArr holds the
        /// row's 33 slots. Whatever the record type, the result is a clsRenalMedicineVO. Without a
        /// current patient it shows a message and returns null.
        /// </summary>
        protected override ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent _objTrackRecordContent = null;

            enmDiseaseTrackType _enmDiseaseTrackType = (enmDiseaseTrackType)p_intRecordType;
            if (_enmDiseaseTrackType == enmDiseaseTrackType.RENALMEDICINERECORD)
            {
                _objTrackRecordContent = new clsRenalMedicineVO();
            }

            if (_objTrackRecordContent == null)
                _objTrackRecordContent = new clsRenalMedicineVO();

            if (base.m_ObjCurrentEmrPatient != null)
            {
                _objTrackRecordContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }

            _objTrackRecordContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slots 0, 2 and 3 are string columns holding date text on a record's first row.
            // DateTime.Parse turns them back into the create, open and modify times. Slot 0, the
            // record date, becomes m_dtmCreateDate.
            _objTrackRecordContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            _objTrackRecordContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            _objTrackRecordContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            // Slot 32 is the create user ID that m_objGetRecordsValueArr copied from the record.
            _objTrackRecordContent.m_strCreateUserID = (string)p_objDataArr[32];

            return _objTrackRecordContent;
        }

        /// <summary>
        /// Picks the editing form for a record type: frmRenalMedicine_Con for RENALMEDICINERECORD,
        /// and null for any other type.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType _enmDiseaseTrackType = (enmDiseaseTrackType)p_intRecordType;
            if (_enmDiseaseTrackType == enmDiseaseTrackType.RENALMEDICINERECORD)
            {
                return new frmRenalMedicine_Con();
            }
            return null;
        }

        /// <summary>
        /// After the editing form closes with Yes, the whole session is reloaded with index 0.
        /// Every row, including hidden revisions and red marking, is then rebuilt from freshly
        /// fetched data.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// A record can span several rows, and the colouring of its neighbours depends on it.
        /// Reloading the session recomputes all of them instead of deleting single rows.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, System.DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Opens the editing form on an existing record, identified by its create time.
        /// p_intRecordType must be RENALMEDICINERECORD, the only type m_frmGetRecordForm returns a
        /// form for.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase _frmDiseaseTrack = this.m_frmGetRecordForm(p_intRecordType);
            _frmDiseaseTrack.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            base.m_mthShowSubForm(_frmDiseaseTrack, p_intRecordType, true);
        }

        /// <summary>
        /// Clears everything shown for the patient: the grid rows, the conversion state (through
        /// m_mthClearRecordInfo), the temporary table and the custom caption. The next load sets
        /// the caption again from the records.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            //先清空自定义的列名
            this.m_dtcCUSTOM.HeaderText = "";
        }

        /// <summary>
        /// Menu handler that starts a new record of the renal-medicine type through the base class.
        /// </summary>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.RENALMEDICINERECORD);
        }
        /// <summary>
        /// Turns one transfer data item into grid rows. The first pass splits each record's
        /// special-notes text into lines. The second pass walks the records in order, skips
        /// revisions that the next one replaces soon after, fills one object[33] per row, and adds
        /// extra rows for intake, output, special lines and the signer. It returns null when both
        /// arrays are null or anything throws, and an empty array when no record produced a row.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            string[] strSplitView = null;
            string[] strSplitXml = null;
            try
            {
                object[] _objContentArr;

                ArrayList aryList = new ArrayList();
                ArrayList objsplitList=new ArrayList();
                int intCount = 0;

                int intUBound = 0;

                bool blnWarn = false;

                bool delete = false;
                clsRenalMedicine_DataInfo renalinfo = new clsRenalMedicine_DataInfo();
    
                renalinfo = (clsRenalMedicine_DataInfo)p_objTransDataInfo;


                //非空判断
                if (renalinfo.m_objRecordArr == null && renalinfo.m_objDetailArr == null)
                {
                    return null;
                }

                if (renalinfo.m_objRecordArr != null)
                {
                    //创建存储区间列最大的行数组objSplit的数组链表
                    string stringView = "";//存储显示字符串

                    string stringselect = "";//存储xml格式的字符串
                    // One split entry per record, in record order, so objsplitList[i] belongs to
                    // m_objRecordArr[i]. The second loop finds it through intCount, which moves in
                    // step with i.
                    for (int i = 0; i < renalinfo.m_objRecordArr.Length; i++)
                    {
                        clsRenalMedicineVO bodyobj = renalinfo.m_objRecordArr[i];
                        // Layout of a split entry: [0] display lines (string[]), [1] the matching
                        // DST markup lines (string[]), [2] the line count. The row loop reads the
                        // length of [0] directly.
                        object[] splitObj = new object[3];
            
                        stringView = bodyobj.m_strSPECIAL_VCHR;
                        stringselect = bodyobj.m_strSPECIAL_XML;


                        // A record with a non-empty custom name sets the column caption. When
                        // several records carry one, the last in the array wins.
                        if (bodyobj.m_strCUSTOM_NAME != "")
                        {
                            m_strCustomColumn = bodyobj.m_strCUSTOM_NAME;
                            //设置自定义的栏目名称
                            this.m_mthSetCustomColumnName();
                        }

                        // Splits the special-notes text and its markup at a width of 38, giving
                        // parallel arrays. Each line becomes one grid row.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(stringView, stringselect, 38, out strSplitView, out strSplitXml);
                        splitObj[0] = strSplitView;
                        splitObj[1] = strSplitXml;
                        splitObj[2] = strSplitView.Length;

                        objsplitList.Add(splitObj);//将创建的存储对象放入ArrayList数组
                    }
                }
                // intUBound stays 0 when there are no records, so the main loop does nothing and
                // the result is empty.
                if (renalinfo.m_objRecordArr != null)
                    intUBound = renalinfo.m_objRecordArr.Length;

                int tempcount = 0;
                int tempINT = 0;

                try
                {
                    // The threshold in hours is the system setting read under key 3001 for the
                    // current hjalriria. If the setting is missing or not an integer, 6 is used.
                    tempINT = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch { tempINT = 6; }

                // Main pass, one record at a time. intCount is the index of the current record's
                // split entry. It is raised on the skip path, and again after a record's rows are
                // built.
                for (int i = 0; i < intUBound; i++)
                {
                    delete = false;
          
                    // A fresh array for this record's first row. Each row added to aryList is a
                    // separate array, replaced after every Add.
                    _objContentArr = new object[33];

                    //获得当前的内容实体
                    objCurrent =renalinfo.m_objRecordArr[i];

                    // For the last record, next is an empty clsRenalMedicineVO rather than null,
                    // so the comparisons below run against its default fields.
                    clsRenalMedicineVO next = new clsRenalMedicineVO();
                    if (i < intUBound - 1)
                        next = renalinfo.m_objRecordArr[i + 1];


                    // last is the preceding record in the array, or null for the first one. It
                    // only decides red text and never hides a record.
                    clsRenalMedicineVO last = null;
                    if (i > 0)
                        last = renalinfo.m_objRecordArr[i - 1];



                    // A record counts as replaced when the next one has the same create date and
                    // open date and was modified by the user who created this one, that is, a
                    // later save with the same open time.
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                            && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)//同一执行人，同一打开时间
                    {
                        // Example with the default threshold of 6. This record modified at 08:00
                        // and the next at 13:30 gives 5.5 hours, truncated to 5, so this record is
                        // hidden. The next at 14:10 gives 6 after truncation, so both stay.
                        TimeSpan ts = next.m_dtmModifyDate - objCurrent.m_dtmModifyDate;

                        if ((int)ts.TotalHours < tempINT)
                        {
                            // blnWarn stays true for the record shown right after this skipped
                            // one, and the red-marking checks below all require it to be false.
                            blnWarn = true;
                            // Keeps intCount on the next record's split entry. The hidden record
                            // produces no row.
                            intCount++;
                            continue;
                        }

                    }

                    //entry the main values
                    if (objCurrent.m_dtmCreateDate != System.DateTime.MinValue)
                    {

                        // Only the record's first row gets these header slots. Slots 0 to 3 and 32
                        // are what m_objGetRecordMainContent reads back.
                        _objContentArr[0] = objCurrent.m_dtmRecordDate;
                        _objContentArr[1] = (int)enmDiseaseTrackType.RENALMEDICINERECORD;
                        _objContentArr[2] = objCurrent.m_dtmOpenDate;
                        _objContentArr[3] = objCurrent.m_dtmModifyDate;
                        _objContentArr[32] = objCurrent.m_strCreateUserID;
                        // The date cell is filled only when the day differs from the previously
                        // converted record. Example: records at 08:00 and 14:00 on the same day
                        // show the date once, and the second row shows only its time.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                            _objContentArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");//在RecordDateofDay赋值
                        // The time cell is filled only when the full timestamp differs, so two
                        // records with the same date and time show it once.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            _objContentArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");//在RecordTime赋值
                    }

         

                    // The pattern below repeats for each observation field. The text is always
                    // this revision's value. The markup becomes DST markup naming this revision's
                    // modifier when the next revision of the same record holds a different value,
                    // and stays <root /> otherwise. The text turns red when the previous revision
                    // of the same record had the field empty and blnWarn is false.
                    bool IfChanged = false;//判断是否修改过

                    string stringView = "";
                    string stringSelect = "<root />";

               

                    //
                    //意识
                    stringView = objCurrent.m_strCONSCIOUS_RIGHT;
                    stringSelect = "<root />";
                    // "Same record" here means the same create date and open date. The modifier
                    // check used for hiding is not part of this test.
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        // Marks this value as superseded: the following revision changed it, and
                        // the markup records who saved this version.
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    // Red text for a value that was empty in the preceding revision of the same
                    // record, that is, filled in by this save.
                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strCONSCIOUS_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    // The cell object keeps text, markup and colour together. A new one is made
                    // for each field.
                    clsDSTRichTextBoxValue _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    // IfChanged is cleared right after use, so the next field starts from false.
                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    // CONSCIOUS slot. The blocks below fill slots 7 to 15 in column order.
                    _objContentArr[6] = _objTempDSTRtf;




                    //瞳孔左直径
                    stringView = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strPUPILDIAMETER1_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[7] = _objTempDSTRtf;



                    //瞳孔右直径
                    stringView = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strPUPILDIAMETER2_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[8] = _objTempDSTRtf;




                    //对光反射
                    stringView = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strPUPILLIGHT1_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[9] = _objTempDSTRtf;

                    //对光反射  
                    stringView = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strPUPILLIGHT2_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[10] = _objTempDSTRtf;
                    //体温  
                    stringView = objCurrent.m_strTEMPERATURE_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strTEMPERATURE_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[11] = _objTempDSTRtf;



                    //脉搏  
                    stringView = objCurrent.m_strPULSE_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strPULSE_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[12] = _objTempDSTRtf;


                    //呼吸  
                    stringView = objCurrent.m_strBREATHING_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strBREATHING_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[13] = _objTempDSTRtf;



                    //血压 
                    stringView = objCurrent.m_strBLOODPRESS_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strBLOODPRESS_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[14] = _objTempDSTRtf;


                    //血氧 
                    stringView = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strBLOODOXYGEN_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[15] = _objTempDSTRtf;




                    //尿路刺激
                    stringView = objCurrent.m_strIRRITATION_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strIRRITATION_RIGHT != objCurrent.m_strIRRITATION_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strIRRITATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strIRRITATION_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    // After BLOODOXYGEN at 15, the slots jump to 20. Slots 16 to 19 are the intake
                    // and output cells, filled later per row.
                    _objContentArr[20] = _objTempDSTRtf;

                    //皮肤情况
                    stringView = objCurrent.m_strSKIN_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strSKIN_RIGHT != objCurrent.m_strSKIN_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strSKIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strSKIN_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[21] = _objTempDSTRtf;

                    //水肿
                    stringView = objCurrent.m_strEDEMA_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strEDEMA_RIGHT != objCurrent.m_strEDEMA_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strEDEMA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strEDEMA_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[22] = _objTempDSTRtf;



                    //乏力
                    stringView = objCurrent.m_strWEAK_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strWEAK_RIGHT != objCurrent.m_strWEAK_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strWEAK_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strWEAK_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[23] = _objTempDSTRtf;



                    //体重
                    stringView = objCurrent.m_strWEIGHT_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strWEIGHT_RIGHT != objCurrent.m_strWEIGHT_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strWEIGHT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strWEIGHT_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[24] = _objTempDSTRtf;

                    //吸氧
                    stringView = objCurrent.m_strOXYGEN_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strOXYGEN_RIGHT != objCurrent.m_strOXYGEN_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strOXYGEN_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }

                    _objContentArr[25] = _objTempDSTRtf;



                    //胸闷
                    stringView = objCurrent.m_strFROWSTY_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strFROWSTY_RIGHT != objCurrent.m_strFROWSTY_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strFROWSTY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strFROWSTY_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[26] = _objTempDSTRtf;
                    //气促
                    stringView = objCurrent.m_strSHORTNESS_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strSHORTNESS_RIGHT != objCurrent.m_strSHORTNESS_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strSHORTNESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strSHORTNESS_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[27] = _objTempDSTRtf;

                    //咳嗽咳痰
                    stringView = objCurrent.m_strCOUGHSPUTUM_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strCOUGHSPUTUM_RIGHT != objCurrent.m_strCOUGHSPUTUM_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strCOUGHSPUTUM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strCOUGHSPUTUM_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    _objContentArr[28] = _objTempDSTRtf;

                    //自定义 
                    stringView = objCurrent.m_strCUSTOM_RIGHT;
                    stringSelect = "<root />";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                             && next.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        stringSelect = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (last != null && last.m_dtmCreateDate == objCurrent.m_dtmCreateDate && last.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(last.m_strCUSTOM_RIGHT) && blnWarn == false)
                    {
                        IfChanged = true;
                    }

                    _objTempDSTRtf = new clsDSTRichTextBoxValue();
                    _objTempDSTRtf.m_strText = stringView;
                    _objTempDSTRtf.m_strDSTXml = stringSelect;

                    if (IfChanged == true)
                    {
                        _objTempDSTRtf.m_clrTextColor = Color.Red;
                        IfChanged = false;
                    }


                    // CUSTOM slot 29. SPECIAL at 30 and the signer at 31 are filled in the row
                    // loop below.
                    _objContentArr[29] = _objTempDSTRtf;




                    //objsplitList中的每一个object[3]的添加，将自己的值放置在该行所对应的部位
                    while (intCount < objsplitList.Count)
                    {
                        // Runs once per record: intCount matches the record, the rows are built
                        // and the loop breaks. Intake and output come from XML lists parsed by
                        // m_suSplitXML, which returns null for none.
                        frmRenalMedicine.InOrOutItem[] inArr = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        frmRenalMedicine.InOrOutItem[] outArr = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The record's row count is the largest of: intake items, output items,
                        // signers and special-notes lines. Example: 2 intakes, 1 output, 1 signer
                        // and 3 special lines give 3 rows. If all four are 0, the record adds no
                        // row at all.
                        int intMaxRows = Math.Max(Math.Max(Math.Max(inArr == null ? 0 : inArr.Length, outArr == null ? 0 : outArr.Length)
                                                                       , objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),
                                                                   ((string[])((object[])objsplitList[intCount])[0]).Length);
                        // Row k carries the k-th intake, output and special line where they exist.
                        // Row 0 also keeps the header and observation slots filled above; later
                        // rows start empty.
                        for (int k = 0; k < intMaxRows; k++)
                        {
                            // Rows past the end of the intake list leave slots 16 and 17 null.
                            if (inArr != null && inArr.Length > 0 && k < inArr.Length)
                            {
                                stringView = inArr[k].Name;
                                stringSelect = "<root />";
                                _objTempDSTRtf = new clsDSTRichTextBoxValue();
                                _objTempDSTRtf.m_strText = stringView;
                                _objTempDSTRtf.m_strDSTXml = stringSelect;

                                _objContentArr[16] = _objTempDSTRtf;

                                //入量
                                stringView = inArr[k].Amount;
                                stringSelect = "<root />";
                                _objTempDSTRtf = new clsDSTRichTextBoxValue();
                                _objTempDSTRtf.m_strText = stringView;
                                _objTempDSTRtf.m_strDSTXml = stringSelect;

                                _objContentArr[17] = _objTempDSTRtf;
                            }

                            // Output fills slots 18 and 19 independently of intake, so a row can
                            // have intake without output, or the reverse.
                            if (outArr != null && outArr.Length > 0 && k < outArr.Length)
                            {
                                stringView = outArr[k].Name;
                                stringSelect = "<root />";
                                _objTempDSTRtf = new clsDSTRichTextBoxValue();
                                _objTempDSTRtf.m_strText = stringView;
                                _objTempDSTRtf.m_strDSTXml = stringSelect;

                                _objContentArr[18] = _objTempDSTRtf;

                                //出量
                                stringView = outArr[k].Amount;
                                stringSelect = "<root />";
                                _objTempDSTRtf = new clsDSTRichTextBoxValue();
                                _objTempDSTRtf.m_strText = stringView;
                                _objTempDSTRtf.m_strDSTXml = stringSelect;

                                _objContentArr[19] = _objTempDSTRtf;
                            }

                            // sign counts this record's rows, so only row 0 gets a name in slot
                            // 31. Only the first signer's last name is used, even when several
                            // signers widen the row count.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                stringView = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                _objContentArr[31] = stringView;

                            }

                            // Special line k with its own markup line, taken from this record's
                            // split entry.
                            if (k < ((string[])((object[])objsplitList[intCount])[0]).Length)
                            {
                                stringView = ((string[])((object[])objsplitList[intCount])[0])[k];
                                stringSelect = ((string[])((object[])objsplitList[intCount])[1])[k];
                                _objTempDSTRtf = new clsDSTRichTextBoxValue();
                                _objTempDSTRtf.m_strText = stringView;
                                _objTempDSTRtf.m_strDSTXml = stringSelect;

                                _objContentArr[30] = _objTempDSTRtf;
                            }

                            // Adds the row and starts a new empty array, so the header slots
                            // appear only in the record's first row.
                            aryList.Add(_objContentArr);
                            _objContentArr = new object[33];
                        }

                        // Puts the per-record counter back to 0. m_dtmPreRecordDate takes this
                        // record's date for the next comparison.
                        sign = 0;
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCount = intCount + 1;
                        delete = true;
                        break;
                    }


                    // Handles a record for which no split entry remains. It adds one row per
                    // signer, with slot 31 set in the first, and no row when there are no signers.
                    if (delete == false && intCount == objsplitList.Count)//如果之前的objSplit长度小于存储区间的这个数组长度，将剩余长度补全为空格
                    {
                        // When this record is on the same day as the previous one, the date cell
                        // is emptied.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                            _objContentArr[4] = null;

                        int k = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;

                        for (int tempCount = 0; tempCount < k; tempCount++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    stringView = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                    _objContentArr[31] = stringView;

                                }
                            }

                            aryList.Add(_objContentArr);

                            _objContentArr = new object[33];

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }

                    // Cleared at the end of every record that was not hidden. A hidden record
                    // jumps past this line with continue.
                    blnWarn = false;
                }

                while (objsplitList != null && intCount < objsplitList.Count && objsplitList.Count > 0)
                {
                    if (tempcount < ((string[])((object[])objsplitList[intCount])[0]).Length)
                    {
                        for (int u = tempcount; u < ((string[])((object[])objsplitList[intCount])[0]).Length; u++)
                        {
                            object[] tempOBJ = new object[33];

                            m_mthSetOtherDetail((object[])objsplitList[intCount], intCount, u, null, out tempOBJ);

                            if (u == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                    tempOBJ[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");

                                tempOBJ[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }


                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCount = intCount + 1;
                        tempcount = 0;

                    }

                }

                // Copies the collected rows into a jagged array in creation order. Each inner
                // array has 33 slots matching the table's columns.
                object[][] _objResultArr = new object[aryList.Count][];
                for (int j = 0; j < aryList.Count; j++)
                    _objResultArr[j] = (object[])aryList[j];

                return _objResultArr;


            }
            catch (Exception objE)
            {
                // Any failure during conversion shows the exception text and returns null.
                // m_mthPerformSessionChanged then loads no rows for this item.
                System.Windows.Forms.MessageBox.Show(objE.Message);

                return null;
            }
        }

        /// <summary>
        /// Builds a row that holds, in slot 30, only line intRowOfCurrentDetail of split entry
        /// objDetail together with its markup. All other slots are null.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsRenalMedicineVO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[33];

            string stringView = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string stringSelect = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue _objTempDSTRtf = new clsDSTRichTextBoxValue();
            _objTempDSTRtf.m_strText = stringView;
            _objTempDSTRtf.m_strDSTXml = stringSelect;

            objOtherDetail[30] = _objTempDSTRtf;
        }

        #region 自定义栏目设置代码
        /// <summary>
        /// Opens the caption dialog on a left double-click over the custom column, once a patient
        /// is loaded. Other columns and buttons do nothing.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            //未选择病人之前不能进行自定义栏目的设置
            if (m_ObjCurrentEmrPatient == null)
                return;

            // On MouseDown, e.Clicks is 2 only for the second press of a double-click.
            if(e.Button == (System.Windows.Forms.MouseButtons.Left) && e.Clicks == 2)
            {
                System.Windows.Forms.DataGrid.HitTestInfo info;
                info = m_dtgRecordDetail.HitTest(e.X,e.Y); 
                // Column 25 is m_dtcCUSTOM in the column-style order from InitializeComponent.
                // Reordering the styles there changes which column this test hits.
                if(info.Column == 25)
                {
                    // Clears any leftover name before the dialog can supply a new one.
                    m_strTempColumnName = "";
                   m_mthSetCustomColumn(info.Column);
                }
            }
        }

        /// <summary>
        /// 设置自定义栏目的列名
        /// </summary>
        /// <param name="p_intColumn">Datagrid设置列索引</param>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The dialog starts from the current caption with its line breaks removed, so a
            // wrapped caption such as AB\r\nCDE shows as ABCDE.
            string _strColumnName = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn _frmSet = new frmSetCustomDataGridColumn(_strColumnName);
            m_strTempColumnName = "";
            // Only a Yes result saves. Any other result returns and leaves both the caption and
            // the stored name as they were.
            if (_frmSet.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = _frmSet.m_StrSetName;
            }
            else
            {
                return;
            }

            // Only the custom column at 25 has a stored name. It is saved under the key
            // CUSTOM_NAME, and the new wrapped caption then goes straight into the header.
            if (p_intColumn == 25)
            {
                m_mthSaveColumnNameToDB("CUSTOM_NAME", ref m_strCustomColumn);
                this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            }
        }

        /// <summary>
        /// Reads the new name from m_strTempColumnName, which the caller must set first, and
        /// consumes it while wrapping. Writes the wrapped caption into p_strColumnName and saves it
        /// for the current hjalriria and stay. The service's return value is not checked.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The caption is rebuilt from scratch, so an empty m_strTempColumnName saves and shows
            // an empty caption.
            p_strColumnName = "";

            // A service proxy is created on each call; only its m_lngSetCustomColumnName is used.
            Inf_clsRenalMedicine_Service_Modify _objSetColumnName = clsServiceProxyFactory.Create<Inf_clsRenalMedicine_Service_Modify>();
            if (m_strTempColumnName != "")
            {
                int _intCharNum = m_strTempColumnName.Length;
                // Names longer than three characters are cut into three-character lines, and the
                // last line takes the rest. Example: ABCDEFGH becomes ABC\r\nDEFGH, because after
                // DEFGH only GH would follow. Names of four to six characters stay on one line.
                if (_intCharNum > 3)
                {
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName +=  m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName += m_strTempColumnName;
                }
                else
                {
                    // Names of one to three characters are stacked one character per line, each
                    // preceded by a line break, so AB becomes \r\nA\r\nB.
                    for (int i = 0; i < _intCharNum; i++)
                    {
                        p_strColumnName += "\r\n" + m_strTempColumnName[i].ToString();
                    }
                }
            }
            
            // The register ID used here is the one m_mthPerformSessionChanged copied from the
            // selected session.
            _objSetColumnName.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex , p_strColumnName);

        }

        /// <summary>
        /// Copies m_strCustomColumn into the custom column header. It is called while records are
        /// converted.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
        }
        #endregion 

        /// <summary>
        /// 刷新病人的记录
        /// </summary>
        /// <param name="p_objSelectedSession">选定的就诊记录</param>
        /// <param name="p_intIndex"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            // Reloads everything for the chosen stay, in a fixed order: clear the grid, copy
            // session data onto the patient, check read-only state and archive rights, fetch and
            // sort the data, then add blank-record rows and converted rows for each data item. Any
            // exception shows its message and stack trace and keeps the rows loaded so far.
            try
            {
                if (m_dtgRecordDetail != null)
                {
                    // Clearing also resets m_dtmPreRecordDate, so date blanking starts afresh for
                    // this load.
                    m_mthClearPatientRecordInfo();
                }
                // With no session or no patient, the grid stays empty.
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                // These session values must be on the patient before records are built. The EMR
                // admission date goes into record headers, and the register ID keys both the
                // blank-record query and custom caption saves.
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
               
                m_mthIsReadOnly();
                // For an archived case the user may not read, it shows a message and stops with an
                // empty grid.
                if (!base.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                clsTransDataInfo[] _objDataArr = null;
                // A result of 0 or less, or no array, means there is nothing to show. The method
                // then returns without reaching the automatic new record at the end.
                long _lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out _objDataArr);
                if (_lngRes <= 0 || _objDataArr == null)
                {
                    return;
                }
                // Items are appended in this sorted order, so the sort decides the row order of
                // the whole grid.
                base.m_mthSortTransData(ref _objDataArr);

                clsDiseaseTrackAddBlankDomain _objDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable _dtbBlankRecord = null;
                // Each blank-record row has an opendate column, a value in column 2 copied into
                // the placeholder, and a row count in column 3.
                _objDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out _dtbBlankRecord);

                object[][] _objResultArr;
                for (int i = 0; i < _objDataArr.Length; i++)
                {
                    if (_dtbBlankRecord != null && _dtbBlankRecord.Rows.Count > 0)
                    {
                        foreach (DataRow _dmrBlank in _dtbBlankRecord.Rows)
                        {
                            if (_objDataArr[i].m_objRecordContent != null)
                            {
                                // A blank record goes before the data item whose record open time
                                // matches its opendate to the second; both are formatted as
                                // yyyy-MM-dd HH:mm:ss for the comparison.
                                if (_objDataArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(_dmrBlank["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // Placeholder row with five slots. Slot 1 marks it as
                                    // BLANKRECORD and slot 2 takes the blank's column 2; the other
                                    // columns get their defaults or nulls.
                                    object[] _objRowsArr = new object[3 + 2];
                                    _objRowsArr[1] = (int)enmDiseaseTrackType.BLANKRECORD;
                                    _objRowsArr[2] =_dmrBlank[2].ToString();
                                    m_dtbRecords.Rows.Add(_objRowsArr);//增加一行
                                    // Adds empty rows so the placeholder spans the stored count.
                                    // Example: a count of 4 gives the marked row plus 3 empty
                                    // ones; a count of 1 or less adds none.
                                    for (int j = 0; j < int.Parse(_dmrBlank[3].ToString())-1; j++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[0]);//增加行数
                                    }
                                    // Only the first matching blank record is used for each data
                                    // item.
                                    break;
                                }
                            }
                        }
                    }

                    if (i == 0)
                    {
                        clsRenalMedicine_DataInfo info = (clsRenalMedicine_DataInfo)_objDataArr[0];
                        if (info != null)
                        {
                            if (info.m_objRecordArr != null)
                            {
                                clsRenalMedicineVO vo = info.m_objRecordArr[0];
                            }
                        }
                    }

                    // Each data item is converted separately, but m_dtmPreRecordDate carries over.
                    // A record on the same day as the previous item's last record therefore shows
                    // no date.
                    _objResultArr = m_objGetRecordsValueArr(_objDataArr[i]);

                    if (_objResultArr != null)
                    {
                        // BeginLoadData suspends notifications, index maintenance and constraints
                        // for the batch. LoadDataRow with true accepts each row, so the rows count
                        // as unchanged.
                        m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < _objResultArr.Length; j++)
                        {
                            this.m_dtbRecords.LoadDataRow(_objResultArr[j], true);
                        }

                        m_dtbRecords.EndLoadData();
                        // Scrolls to the last loaded row after each item.
                        this.m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }

                // An empty grid gets a new record started automatically, unless
                // m_blnIfNewDeletedRecord is set.
                if (m_dtbRecords.Rows.Count == 0 && m_blnIfNewDeletedRecord == false)
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch(Exception objE)
            {
                System.Windows.Forms.MessageBox.Show(objE.Message + "\r\n" + objE.StackTrace);
            }
        }

        /// <summary>
        /// Switches the print document to landscape before the base class prints. A failure here
        /// only shows a message, and base.m_mthStartPrint runs either way.
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                // A print document without default page settings gets a new PageSettings before
                // the orientation is set.
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
                }
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception objE)
            {
                // Detects a missing printer from the exception message text and shows a short
                // notice instead of the raw message.
                if (objE.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(objE.Message);
                }
            }

            base.m_mthStartPrint();
        }

        /// <summary>
        /// Supplies the print layout for this record type to the base class printing.
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {
            return new clsRenalMedicine_PrintTool();
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Selects the whole row of the current cell, so the row highlight follows the cursor.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);

        }

        #region Xml解析For  入量，出量
        /// <summary>
        /// Parses intake or output XML into name and amount pairs, in document order. The text is
        /// read as a fragment, so several top-level elements are allowed. Only elements named NAME
        /// and AMOUNT are handled; wrapper elements are passed over. It returns null for null or
        /// empty input and when no AMOUNT element is found, never an empty array, and callers count
        /// null as zero items.
        /// </summary>
        private frmRenalMedicine.InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            frmRenalMedicine.InOrOutItem[] year = null;
          

            if (String.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // This context lets XmlTextReader take the string as an element fragment rather than a
            // whole document.
            XmlParserContext context = new XmlParserContext(null, null,null, System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);

            XmlTextReader tr = new XmlTextReader(
                p_strXML, XmlNodeType.Element, context);

            tr.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver, external references in the text are not fetched.
            tr.XmlResolver = null;
            List<frmRenalMedicine.InOrOutItem> arry = new List<frmRenalMedicine.InOrOutItem>();

            // Starting item, so an AMOUNT before any NAME adds an entry whose Name is null.
            frmRenalMedicine.InOrOutItem temp = new frmRenalMedicine.InOrOutItem();

            while (tr.Read())
            {
                switch (tr.NodeType)
                {

                    case XmlNodeType.Element:
                        // A NAME element starts a new item. A NAME not followed by an AMOUNT is
                        // dropped, because only AMOUNT adds to the list.
                        if (tr.Name == "NAME")
                        {
                            temp = new frmRenalMedicine.InOrOutItem();
                            temp.Name = tr.ReadString();
                        }
                        else if (tr.Name == "AMOUNT")
                        {
                            // Adding copies the struct, so later changes to temp do not alter
                            // stored items. Two AMOUNTs after one NAME give two entries with the
                            // same name.
                            temp.Amount = tr.ReadString();
                            arry.Add(temp);
                        }
                        break;
                   
                }
            }

            if (arry.Count > 0)
                year = arry.ToArray();
            
            return year;
        }
        #endregion


        #region Windows 窗体设计器生成的代码
        /// <summary>
        ///  清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on explicit disposal, then lets the base form
            // dispose its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. It creates the column styles, adds them to dgtsStyles in grid order and
        /// sets each MappingName to its DataTable column. It sets widths of 50 for most
        /// observations, 250 for special notes and 120 for the signer. It also wires the grid's
        /// cell-change and mouse handlers and the append menu item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRenalMedicine));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcIRRITATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSKIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcEDEMA = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWEAK = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWEIGHT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcFROWSTY = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSHORTNESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCOUGHSPUTUM = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).BeginInit();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgtsStyles
            // 
            this.dgtsStyles.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.clmRecordDateofDay,
            this.clmCreateTime,
            this.m_dtcCONSCIOUS,
            this.m_dtcPUPILDIAMETER1,
            this.m_dtcPUPILDIAMETER2,
            this.m_dtcPUPILLIGHT1,
            this.m_dtcPUPILLIGHT2,
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcBLOODOXYGEN,
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTVOLUME,
            this.m_dtcIRRITATION,
            this.m_dtcSKIN,
            this.m_dtcEDEMA,
            this.m_dtcWEAK,
            this.m_dtcWEIGHT,
            this.m_dtcOXYGEN,
            this.m_dtcFROWSTY,
            this.m_dtcSHORTNESS,
            this.m_dtcCOUGHSPUTUM,
            this.m_dtcCUSTOM,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(8, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(796, 549);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(71, 199);
            this.chkModifyWithoutMatk.Size = new System.Drawing.Size(10, 24);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(105, 209);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(794, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(792, 29);
            // 
            // clmRecordDateofDay
            // 
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 80;
            // 
            // clmCreateTime
            // 
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 60;
            // 
            // m_dtcCONSCIOUS
            // 
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcPUPILDIAMETER1
            // 
            this.m_dtcPUPILDIAMETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            // 
            // m_dtcPUPILDIAMETER2
            // 
            this.m_dtcPUPILDIAMETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            // 
            // m_dtcPUPILLIGHT1
            // 
            this.m_dtcPUPILLIGHT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            // 
            // m_dtcPUPILLIGHT2
            // 
            this.m_dtcPUPILLIGHT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
            // 
            // m_dtcTEMPERATURE
            // 
            this.m_dtcTEMPERATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            // 
            // m_dtcPULSE
            // 
            this.m_dtcPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 50;
            // 
            // m_dtcBREATHING
            // 
            this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 50;
            // 
            // m_dtcBLOODPRESS
            // 
            this.m_dtcBLOODPRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            // 
            // m_dtcBLOODOXYGEN
            // 
            this.m_dtcBLOODOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            // 
            // m_dtcINCONTENT
            // 
            this.m_dtcINCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINCONTENT.m_BlnGobleSet = true;
            this.m_dtcINCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcINCONTENT.MappingName = "INCONTENT";
            this.m_dtcINCONTENT.Width = 50;
            // 
            // m_dtcINVOLUME
            // 
            this.m_dtcINVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINVOLUME.m_BlnGobleSet = true;
            this.m_dtcINVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcINVOLUME.MappingName = "INVOLUME";
            this.m_dtcINVOLUME.Width = 50;
            // 
            // m_dtcOUTCONTENT
            // 
            this.m_dtcOUTCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCONTENT.m_BlnGobleSet = true;
            this.m_dtcOUTCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcOUTCONTENT.MappingName = "OUTCONTENT";
            this.m_dtcOUTCONTENT.Width = 50;
            // 
            // m_dtcOUTVOLUME
            // 
            this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
            // 
            // m_dtcIRRITATION
            // 
            this.m_dtcIRRITATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcIRRITATION.m_BlnGobleSet = true;
            this.m_dtcIRRITATION.m_BlnUnderLineDST = false;
            this.m_dtcIRRITATION.MappingName = "IRRITATION";
            this.m_dtcIRRITATION.Width = 50;
            // 
            // m_dtcSKIN
            // 
            this.m_dtcSKIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSKIN.m_BlnGobleSet = true;
            this.m_dtcSKIN.m_BlnUnderLineDST = false;
            this.m_dtcSKIN.MappingName = "SKIN";
            this.m_dtcSKIN.Width = 50;
            // 
            // m_dtcEDEMA
            // 
            this.m_dtcEDEMA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcEDEMA.m_BlnGobleSet = true;
            this.m_dtcEDEMA.m_BlnUnderLineDST = false;
            this.m_dtcEDEMA.MappingName = "EDEMA";
            this.m_dtcEDEMA.Width = 50;
            // 
            // m_dtcWEAK
            // 
            this.m_dtcWEAK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWEAK.m_BlnGobleSet = true;
            this.m_dtcWEAK.m_BlnUnderLineDST = false;
            this.m_dtcWEAK.MappingName = "WEAK";
            this.m_dtcWEAK.Width = 50;
            // 
            // m_dtcWEIGHT
            // 
            this.m_dtcWEIGHT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWEIGHT.m_BlnGobleSet = true;
            this.m_dtcWEIGHT.m_BlnUnderLineDST = false;
            this.m_dtcWEIGHT.MappingName = "WEIGHT";
            this.m_dtcWEIGHT.Width = 50;
            // 
            // m_dtcOXYGEN
            // 
            this.m_dtcOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOXYGEN.m_BlnGobleSet = true;
            this.m_dtcOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcOXYGEN.MappingName = "OXYGEN";
            this.m_dtcOXYGEN.Width = 50;
            // 
            // m_dtcFROWSTY
            // 
            this.m_dtcFROWSTY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFROWSTY.m_BlnGobleSet = true;
            this.m_dtcFROWSTY.m_BlnUnderLineDST = false;
            this.m_dtcFROWSTY.MappingName = "FROWSTY";
            this.m_dtcFROWSTY.Width = 50;
            // 
            // m_dtcSHORTNESS
            // 
            this.m_dtcSHORTNESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSHORTNESS.m_BlnGobleSet = true;
            this.m_dtcSHORTNESS.m_BlnUnderLineDST = false;
            this.m_dtcSHORTNESS.MappingName = "SHORTNESS";
            this.m_dtcSHORTNESS.Width = 50;
            // 
            // m_dtcCOUGHSPUTUM
            // 
            this.m_dtcCOUGHSPUTUM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCOUGHSPUTUM.m_BlnGobleSet = true;
            this.m_dtcCOUGHSPUTUM.m_BlnUnderLineDST = false;
            this.m_dtcCOUGHSPUTUM.MappingName = "COUGHSPUTUM";
            this.m_dtcCOUGHSPUTUM.Width = 50;
            // 
            // m_dtcCUSTOM
            // 
            this.m_dtcCUSTOM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM.m_BlnGobleSet = true;
            this.m_dtcCUSTOM.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM.MappingName = "CUSTOM";
            this.m_dtcCUSTOM.Width = 50;
            // 
            // m_dtcSPECIAL
            // 
            this.m_dtcSPECIAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSPECIAL.m_BlnGobleSet = true;
            this.m_dtcSPECIAL.m_BlnUnderLineDST = false;
            this.m_dtcSPECIAL.MappingName = "SPECIAL";
            this.m_dtcSPECIAL.Width = 250;
            // 
            // clmExecuteSign
            // 
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            // 
            // frmRenalMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 634);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRenalMedicine";
            this.Text = "护理记录（肾内科）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Name and amount of one intake or output entry, read from XML by m_suSplitXML. As a
        /// struct, it is copied whenever it is stored or passed on.
        /// </summary>
        public struct InOrOutItem
        {

            public string Name;
            public string Amount;

        }
        #endregion
    }
}
