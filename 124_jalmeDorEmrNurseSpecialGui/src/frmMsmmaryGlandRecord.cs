/*
 * Builds and prints a nursing record sheet whose grid shows one or more rows for each saved
 * version of each record in the selected patient session. On a session change,
 * m_mthPerformSessionChanged first clears the grid and the shared print state. It then fetches the
 * stored record sets, adds placeholder rows from blank-record entries, and hands each set to
 * m_objGetRecordsValueArr. That method merges close successive edits, builds change-tracking cell
 * values with red marks, and splits the condition note over several rows. It also appends to
 * RecordsArr and arlCustom, which m_lngSubPrint turns into report tables, so printing reflects the
 * last load. Editing opens the companion entry form, and confirming it or removing a record
 * reloads the whole session instead of patching single rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using Base.Nurse.Report;

using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 普外科护理记录（乳腺护理记录单）
    /// </summary>
    public class frmMsmmaryGlandRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        /// <summary>
        /// Grid column styles. InitializeComponent sets each style's MappingName, which ties it to
        /// a column created in m_mthInitDataTable. The order in which the styles are added to
        /// dgtsStyles is the on-screen column order.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        private DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text columns display clsDSTRichTextBoxValue cells, whose text, change-tracking XML
        /// and optional red colour are filled in m_objGetRecordsValueArr.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNIQUID;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcORAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcURINE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcAXILLARYDRAINAGE;
        /// <summary>
        /// OUTCUSTOM1 and CUSTOM1 to CUSTOM3 take their headers from names stored in the records,
        /// so their captions change with the loaded data.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREASTMASS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODCIRCULATION;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSWELLING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPAIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcDRESSING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcELASTICBANDAGE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        /// <summary>
        /// SPECIAL receives one piece of the split condition note per grid row. m_mthInitDataTable
        /// makes it read-only.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Plain text column for the signers' last names, mapped to the ExecuseSign table column.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;

        /// <summary>
        /// Custom column names from the last record version processed by m_objGetRecordsValueArr.
        /// Name 1 feeds the OUTCUSTOM1 header and names 2 to 4 feed CUSTOM1 to CUSTOM3. They are
        /// passed to the entry form and are not reset by m_mthClearPatientRecordInfo, so a session
        /// without versions keeps the previous names here.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        string m_strTempColumnName = "";
        private DataTable dtTempTable;

        /// <summary>
        /// Reference time that decides whether a row's day and time cells are filled.
        /// m_mthClearRecordInfo resets it to DateTime.MinValue.
        /// </summary>
        private DateTime m_dtmPreRecordDate = DateTime.MinValue;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One string[4] of custom names per row produced by m_objGetRecordsValueArr, in row order,
        /// appended across calls. It becomes null when patient info is cleared and is recreated on
        /// the next load. m_lngSubPrint uses it only when its count equals RecordsArr.Length.
        /// </summary>
        private ArrayList arlCustom;
        /// <summary>
        /// Every row array generated since the last clear, across all record sets of the session,
        /// in load order. Placeholder rows are not included. This is the print source.
        /// </summary>
        private object[][] RecordsArr;
        /// <summary>
        /// Set to each version in turn by m_objGetRecordsValueArr, so after a load it holds the
        /// last version of the last record set processed.
        /// </summary>
        private clsMSMMARYGLANDRecord_VO objCurrent;

        /// <summary>
        /// Creates the form, then overrides the designer's sizes. These assignments come after
        /// InitializeComponent, so they replace the form and grid sizes set there.
        /// </summary>
        public frmMsmmaryGlandRecord()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            
            InitializeComponent();

            dtTempTable = new DataTable("RecordDetail");

            this.Size = new Size(816, 544);
            m_dtgRecordDetail.Size = new Size(793, 500);
        }



        /// <summary>
        /// Defines the record table's 29 columns in the exact order of the object[29] rows built by
        /// m_objGetRecordsValueArr. Indexes 0 to 3 hold record date, type, open and modify dates; 4
        /// and 5 the day and time text; 6 to 26 the rich-text cells ending with SPECIAL; 27 the
        /// signers; 28 the creator ID. Inserting or moving a column shifts every index used there,
        /// in m_objGetRecordMainContent and in m_lngSubPrint.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is the only integer column. Generated rows store the record type here,
            // and placeholder rows store 100.
            DataColumn m_dtcRecordType = new DataColumn("RecordType", typeof(System.Int32));
            p_dtbRecordTable.Columns.Add(m_dtcRecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");



            // Empty-string defaults for the day and time columns, so rows added without values,
            // such as the blank rows added with Rows.Add(), show nothing rather than null.
            DataColumn dc = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            dc.DefaultValue = "";
            DataColumn dc1 = p_dtbRecordTable.Columns.Add("RecordTime");
            dc1.DefaultValue = "";
            // The observation columns hold clsDSTRichTextBoxValue objects rather than strings,
            // matching the rich-text column styles that display them.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNIQUID", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("AXILLARYDRAINAGE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREASTMASS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODCIRCULATION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SWELLING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DRESSING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ELASTICBANDAGE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            // Signer names. clmExecuteSign's MappingName and the print table use this same column
            // name.
            DataColumn dc4 = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dc4.DefaultValue = "";
            // Index 28, which m_objGetRecordMainContent reads back as the creator ID.
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // The condition note can be viewed but not typed into in the grid.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            // Each of the 24 column styles added to dgtsStyles goes through the base
            // m_mthSetControl, including the two plain date/time columns and the signer column.
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcTEMPERATURE);
            this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING);
            this.m_mthSetControl(this.m_dtcBLOODPRESS);
            this.m_mthSetControl(this.m_dtcCONSCIOUS);
            this.m_mthSetControl(this.m_dtcTNBLOOD);
            this.m_mthSetControl(this.m_dtcTNIQUID);
            this.m_mthSetControl(this.m_dtcORAL);
            this.m_mthSetControl(this.m_dtcURINE);
            this.m_mthSetControl(this.m_dtcAXILLARYDRAINAGE);
            this.m_mthSetControl(this.m_dtcOUTCUSTOM1);
            this.m_mthSetControl(this.m_dtcBREASTMASS);
            this.m_mthSetControl(this.m_dtcBLOODCIRCULATION);
            this.m_mthSetControl(this.m_dtcSWELLING);
            this.m_mthSetControl(this.m_dtcPAIN);
            this.m_mthSetControl(this.m_dtcDRESSING);
            this.m_mthSetControl(this.m_dtcELASTICBANDAGE);
            this.m_mthSetControl(this.m_dtcCUSTOM1);
            this.m_mthSetControl(this.m_dtcCUSTOM2);
            this.m_mthSetControl(this.m_dtcCUSTOM3);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);


            // Headers use \r\n breaks to push the caption down. The narrow 50-pixel columns get
            // one character per line, so their titles read vertically.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcTEMPERATURE.HeaderText = "  \r\n\r\nT\r\n\r\n℃";
            this.m_dtcPULSE.HeaderText = "  \r\n\r\nP/HR\r\n\r\n次/分";
            this.m_dtcBREATHING.HeaderText = "  \r\n\r\nR\r\n\r\n次/分";
            this.m_dtcBLOODPRESS.HeaderText = "  \r\n\r\nBp\r\n\r\nmmHg";
            this.m_dtcCONSCIOUS.HeaderText = "  \r\n\r\n意\r\n\r\n识";
            this.m_dtcTNBLOOD.HeaderText = "  \r\n\r\n输\r\n\r\n液";
            this.m_dtcTNIQUID.HeaderText = "  \r\n\r\n输\r\n\r\n血";
            this.m_dtcORAL.HeaderText = "  \r\n\r\n口\r\n\r\n服";
            this.m_dtcURINE.HeaderText = "\r\n\r\n  尿";
            this.m_dtcAXILLARYDRAINAGE.HeaderText = "\r\n\r\n腋\r\n窝\r\n引\r\n流\r\n管";
            // Custom headers take the stored names. These are empty before the first load, and
            // m_mthSetCustomColumnName refreshes them after each load.
            this.m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcBREASTMASS.HeaderText = "\r\n\r\n乳\r\n腺\r\n肿\r\n物";
            this.m_dtcBLOODCIRCULATION.HeaderText = "  \r\n\r\n血\r\n\r\n运";
            this.m_dtcSWELLING.HeaderText = "  \r\n\r\n肿\r\n\r\n胀";
            this.m_dtcPAIN.HeaderText = " \r\n\r\n疼\r\n\r\n痛";
            this.m_dtcDRESSING.HeaderText = "  \r\n\r\n敷\r\n\r\n料";
            this.m_dtcELASTICBANDAGE.HeaderText = "\r\n弹\r\n性\r\n绷\r\n带\r\n包\r\n扎";
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn3;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn4;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           病情记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// Resetting the reference time to DateTime.MinValue makes the first row of the next load
        /// show its date and time. The current row index is moved to 0 before the table rows are
        /// removed.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            m_dtmPreRecordDate = DateTime.MinValue;

            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// Wraps a field value in the rich-text control's DST XML, with the modifier's ID and name,
        /// in black text on white. It is used only for a field whose value changes in the next
        /// version of the same record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {

            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);


        }

        /// <summary>
        /// Returns a new records domain for the MSMMARYGLANDRECORD records type on every call.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            jalmeDor.Emr.Base.Gui.clsRecordsDomain objMultiSointTrackDomain =
                new jalmeDor.Emr.Base.Gui.clsRecordsDomain(enmRecordsType.MSMMARYGLANDRECORD);
            return objMultiSointTrackDomain;
        }

        /// <summary>
        /// Rebuilds a grid row's key as a record VO, reading dates and creator from the row's item
        /// array at the indices defined in m_mthInitDataTable.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(
            int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objRecord = null;

            enmDiseaseTrackType p_enmDiseaseType = (enmDiseaseTrackType)p_intRecordType;
           
                // The matching case and the fallback below create the same VO type, so every
                // record type value yields a clsMSMMARYGLANDRecord_VO.
                switch (p_enmDiseaseType)
                {
                    case enmDiseaseTrackType.MSMMARYGLANDRECORD:
                        objRecord = new clsMSMMARYGLANDRecord_VO();
                        break;
                }
           

            if (objRecord == null)
            {
                objRecord = new clsMSMMARYGLANDRecord_VO();
            }

            // Without a current patient, the user is told and null is returned before any date is
            // read.
            if (m_ObjCurrentEmrPatient != null)
            {
                objRecord.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;


            }
            else
            {
                jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            objRecord.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // RecordDate, OpenDate and ModifyDate are string-typed columns, so the item array
            // holds their text form. The casts to string and DateTime.Parse rely on that.
            objRecord.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objRecord.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objRecord.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objRecord.m_strCreateUserID = (string)p_objDataArr[28];
            return objRecord;
        }

        private void frmVesselShrinkRecord_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Maps the record type to its entry form and passes the four custom column names from the
        /// last load. Any other type yields null.
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(
            int p_intRecordType)
        {
            enmDiseaseTrackType p_enmDiseaseType = (enmDiseaseTrackType)p_intRecordType;
            switch (p_enmDiseaseType)
            {
                case enmDiseaseTrackType.MSMMARYGLANDRECORD:
                    return new frmMsmmaryGlandRecord_Con(m_strCustomColumn1, m_strCustomColumn2, m_strCustomColumn3, m_strCustomColumn4);

            }
            return null;
        }

        protected override void m_mthHandleSubFormClosedWithYes(
            jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
        {

            // Reloads the whole session after a confirmed entry form. Rebuilding every row keeps
            // merges, red marks, note pieces and the print arrays consistent with neighbouring
            // versions, which a single-row update would not recalculate.
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);


        }
        protected override void m_mthRemoveDataFromDataTable(
            int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {

            // Removing a record also reloads the whole session. The record type and creation time
            // passed in are not used.
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthModifyRecord(
            int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // The type must be one that m_frmGetRecordForm maps, since its result is used
            // directly. The form is loaded with the current patient and the record's creation
            // time, then shown through the base as an edit.
            frmDiseaseTrackBase m_frmFrom = m_frmGetRecordForm(p_intRecordType);
            m_frmFrom.m_mthSetDiseaseTrackInfo(
                m_ObjCurrentEmrPatient,
                p_dtmCreateRecordTime);
            this.m_mthShowSubForm(m_frmFrom, p_intRecordType, true);
        }

        /// <summary>
        /// Clears everything the grid and printing hold for a patient. RecordsArr and arlCustom
        /// must become null here because m_objGetRecordsValueArr appends to them; otherwise rows
        /// from an earlier load would remain in the print data and skew the count check in
        /// m_lngSubPrint. The custom headers are blanked, but the stored names are kept.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            m_mthClearRecordInfo();

            dtTempTable.Rows.Clear();
            RecordsArr = null;
            arlCustom = null;
            m_dtcCUSTOM1.HeaderText = "";
            m_dtcCUSTOM2.HeaderText = "";
            m_dtcCUSTOM3.HeaderText = "";
            m_dtcOUTCUSTOM1.HeaderText = "";
        }

        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Menu command that asks the base to add a new record of this sheet's type.
            this.m_mthAddNewRecord((int)enmMultiSointTrackType.MSMMARYGLANDRECORD);
        }



        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns one record set into grid rows. Neighbouring entries in m_objRecordArr with
            // equal create and open dates are treated as versions of one record. The first pass
            // splits each version's note and collects per-piece custom names. The second pass
            // emits, for each version not merged into its successor, one full row plus a note-only
            // row per extra note piece. Returns this set's rows and also appends them to
            // RecordsArr; on any exception it shows the message and returns null.
            try
            {
                object[] objReturn;
                ArrayList arlReturn = new ArrayList();
                // One object[4] per version: note text pieces, matching XML pieces, piece count,
                // and per-piece name arrays. The second pass indexes it with intOut.
                ArrayList arlCheckedOut = new ArrayList();
                if (arlCustom == null)
                {
                    arlCustom = new ArrayList();
                }
                // intOut walks arlCheckedOut and rises exactly once per version, whether merged or
                // shown, so it stays equal to the loop index i.
                int intOut = 0;
                int intCreate = 0;
                // Set when the previous version was merged away; it suppresses red marks on the
                // version that absorbs it.
                bool blnMark = false;

                clsMSMMARYGLANDRecord_DataInfo objInfo
                    = new clsMSMMARYGLANDRecord_DataInfo();
                // The hard cast requires a clsMSMMARYGLANDRecord_DataInfo. Any other type throws
                // and ends in the catch below.
                objInfo = (clsMSMMARYGLANDRecord_DataInfo)p_objTransDataInfo;


                // A set with neither versions nor details yields null. A set with only details
                // gets intCreate 0 and returns an empty array.
                if (objInfo.m_objRecordArr == null && objInfo.m_objDetailArr == null)
                {
                    return null;
                }

                if (objInfo.m_objRecordArr != null)
                {
                    string strSPATHOGRAPHY_RIGHT = "";
                    string strPATHOGRAPHY_XML = "";
                    for (int i = 0; i < objInfo.m_objRecordArr.Length; i++)
                    {
                        clsMSMMARYGLANDRecord_VO objRecord = objInfo.m_objRecordArr[i];
                        object[] objRow = new object[4];
                        // The plain note text and its XML are split together, and the second pass
                        // reads the text and XML pieces at the same index.
                        strSPATHOGRAPHY_RIGHT = objRecord.m_strSPATHOGRAPHY_RIGHT;
                        strPATHOGRAPHY_XML = objRecord.m_strPATHOGRAPHY_XML;
                        string[] strDSTTextArr;
                        string[] strDSTXmlArr;
                        // The condition note is split using a 38-byte limit per piece. Each piece
                        // later fills one grid row. Each version keeps one name set per piece,
                        // added to arlCustom only when that version's rows are built.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strSPATHOGRAPHY_RIGHT, strPATHOGRAPHY_XML, 38, out strDSTTextArr, out strDSTXmlArr);

                        objRow[0] = strDSTTextArr;
                        objRow[1] = strDSTXmlArr;
                        objRow[2] = strDSTTextArr.Length;
                        ArrayList arlNames = new ArrayList();
                        objRow[3] = arlNames;
                        arlCheckedOut.Add(objRow);
                        // Adds one name set per note piece, so the names line up with the rows the
                        // second pass will emit. For example, a note split into three pieces adds
                        // three identical arrays. Line breaks are stripped here, while the header
                        // fields below keep them.
                        for (int j = 0; j < strDSTTextArr.Length; j++)
                        {
                            string[] strArr = new string[4];

                            strArr[0] = objRecord.m_strOUTCUSTOM1_NAME.Replace("\r\n", "");
                            strArr[1] = objRecord.m_strCUSTOM1_NAME.Replace("\r\n", "");
                            strArr[2] = objRecord.m_strCUSTOM2_NAME.Replace("\r\n", "");
                            strArr[3] = objRecord.m_strCUSTOM3_NAME.Replace("\r\n", "");
                            arlNames.Add(strArr);
                        }

                        // The last version wins. After the loop these fields hold the final
                        // version's names, and the headers are refreshed once, on that last
                        // iteration.
                        m_strCustomColumn1 = objRecord.m_strOUTCUSTOM1_NAME;
                        m_strCustomColumn2 = objRecord.m_strCUSTOM1_NAME;
                        m_strCustomColumn3 = objRecord.m_strCUSTOM2_NAME;
                        m_strCustomColumn4 = objRecord.m_strCUSTOM3_NAME;

                        if (i == objInfo.m_objRecordArr.Length - 1)
                        {
                            m_mthSetCustomColumnName();
                        }
                    }
                }

                if (objInfo.m_objRecordArr != null)
                {
                    intCreate = objInfo.m_objRecordArr.Length;
                }

                int m_intIntervalHours = 0;
                try
                {
                    // The merge window in hours comes from the hjalriria's system setting. A
                    // missing, null or non-numeric value falls back to 6.
                    m_intIntervalHours = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    m_intIntervalHours = 6;
                }


                // Second pass over the versions in array order. Each version is compared with its
                // neighbours i-1 and i+1.
                for (int i = 0; i < intCreate; i++)
                {
                    objReturn = new object[29];
                    objCurrent = (clsMSMMARYGLANDRecord_VO)objInfo.m_objRecordArr[i];
                    // For the last version, objNext stays a freshly constructed VO rather than
                    // null, so the checks below compare against that object's default field
                    // values.
                    clsMSMMARYGLANDRecord_VO objNext = new clsMSMMARYGLANDRecord_VO();
                    if (i < intCreate - 1)
                    {
                        objNext = (clsMSMMARYGLANDRecord_VO)objInfo.m_objRecordArr[i + 1];
                    }
                    clsMSMMARYGLANDRecord_VO objPrev = null;
                    if (i > 0)
                    {
                        objPrev = (clsMSMMARYGLANDRecord_VO)objInfo.m_objRecordArr[i - 1];
                    }
                    // A version merges into the next when both share create and open dates, the
                    // next was modified by this version's creator (IDs compared after Trim), and
                    // the gap in whole hours is below the window. With the default window of 6:
                    // 08:00 then 13:30 is 5.5 h, truncated to 5, so the versions merge; 08:00 then
                    // 14:10 is 6.17 h, truncated to 6, so both are kept.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan t = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)t.TotalHours < m_intIntervalHours)
                        {
                            // blnMark stays set until the next shown version has been built, so
                            // only that version gets no red text.
                            blnMark = true;
                            // A merged version emits no row, but intOut still moves past its pieces.
                            intOut++;
                            continue;
                        }
                    }

                    // Key, date and time cells are filled only for versions with a real creation
                    // date. Otherwise they stay null and the row carries just the field values.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {

                        objReturn[0] = objCurrent.m_dtmRecordDate;
                        objReturn[1] = (int)enmMultiSointTrackType.MSMMARYGLANDRECORD;
                        objReturn[2] = objCurrent.m_dtmOpenDate;
                        objReturn[3] = objCurrent.m_dtmModifyDate;
                        objReturn[28] = objCurrent.m_strCreateUserID;

                        // The day cell is filled when the record's day differs from
                        // m_dtmPreRecordDate's day, compared as ToString text. The time cell is
                        // filled when the full timestamps differ. After the DateTime.MinValue
                        // reset, an ordinary record at 09:15 gets both its yyyy-MM-dd day and
                        // "09:15".
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objReturn[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objReturn[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // Marks the field being built for red text. It is reset after each field so
                    // one red cell does not carry over to the next.
                    bool isItalic = false;




                    // Each field cell follows one pattern. The text is this version's value. The
                    // XML stays the placeholder unless the next version of the same record holds a
                    // different value, in which case it records this value with the modifier's ID
                    // and name. For example, temperature 36.8 followed by 37.5 gives the first row
                    // tracked XML for 36.8.
                    string text_t = objCurrent.m_strTEMPERATURE_RIGHT;
                    string dstXml_t = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {

                        dstXml_t = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    // Red text appears when the previous array entry of the same record had this
                    // field null or empty and that entry was not merged away. For example, empty
                    // followed by 37.2 shows 37.2 in red.
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strTEMPERATURE_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_t = new clsDSTRichTextBoxValue();
                    objdetailValue_t.m_strText = text_t;
                    objdetailValue_t.m_strDSTXml = dstXml_t;
                    if (isItalic)
                    {
                        objdetailValue_t.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    // Temperature goes to index 6, the TEMPERATURE column.
                    objReturn[6] = objdetailValue_t;





                    // Pulse at index 7, breathing at 8, blood pressure at 9 and consciousness at
                    // 10 repeat the temperature block with only the field and index changed. A
                    // change to the tracking or red rules has to be made in every block, down to
                    // CUSTOM3.
                    string text_p = objCurrent.m_strPULSE_RIGHT;
                    string dstXml_p = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {

                        dstXml_p = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strPULSE_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_p = new clsDSTRichTextBoxValue();

                    objdetailValue_p.m_strText = text_p;
                    objdetailValue_p.m_strDSTXml = dstXml_p;
                    if (isItalic)
                    {
                        objdetailValue_p.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[7] = objdetailValue_p;


                    string text_r = objCurrent.m_strBREATHING_RIGHT;
                    string dstXml_r = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {

                        dstXml_r = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strBREATHING_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_r = new clsDSTRichTextBoxValue();

                    objdetailValue_r.m_strText = text_r;
                    objdetailValue_r.m_strDSTXml = dstXml_r;
                    if (isItalic)
                    {
                        objdetailValue_r.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[8] = objdetailValue_r;


                    string text_b = objCurrent.m_strBLOODPRESS_RIGHT;
                    string dstXml_b = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {

                        dstXml_b = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strBLOODPRESS_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_b = new clsDSTRichTextBoxValue();

                    objdetailValue_b.m_strText = text_b;
                    objdetailValue_b.m_strDSTXml = dstXml_b;
                    if (isItalic)
                    {
                        objdetailValue_b.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[9] = objdetailValue_b;

                    string text_c = objCurrent.m_strCONSCIOUS_RIGHT;
                    string dstXml_c = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {

                        dstXml_c = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strCONSCIOUS_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_c = new clsDSTRichTextBoxValue();

                    objdetailValue_c.m_strText = text_c;
                    objdetailValue_c.m_strDSTXml = dstXml_c;
                    if (isItalic)
                    {
                        objdetailValue_c.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[10] = objdetailValue_c;





                    // Indexes 11 and 12 receive TNBLOOD and TNIQUID in that order, matching the
                    // table's column order; oral and urine follow at 13 and 14.
                    string text_tb = objCurrent.m_strTNBLOOD_RIGHT;
                    string dstXml_tb = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                    {

                        dstXml_tb = m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strTNBLOOD_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_tb = new clsDSTRichTextBoxValue();

                    objdetailValue_tb.m_strText = text_tb;
                    objdetailValue_tb.m_strDSTXml = dstXml_tb;
                    if (isItalic)
                    {
                        objdetailValue_tb.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[11] = objdetailValue_tb;



                    string text_ti = objCurrent.m_strTNIQUID_RIGHT;
                    string dstXml_ti = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTNIQUID_RIGHT != objCurrent.m_strTNIQUID_RIGHT)
                    {

                        dstXml_ti = m_strGetDSTTextXML(objCurrent.m_strTNIQUID_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strTNIQUID_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_ti = new clsDSTRichTextBoxValue();

                    objdetailValue_ti.m_strText = text_ti;
                    objdetailValue_ti.m_strDSTXml = dstXml_ti;
                    if (isItalic)
                    {
                        objdetailValue_ti.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[12] = objdetailValue_ti;




                    string text_or = objCurrent.m_strORAL_RIGHT;
                    string dstXml_or = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                    {

                        dstXml_or = m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strORAL_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_or = new clsDSTRichTextBoxValue();

                    objdetailValue_or.m_strText = text_or;
                    objdetailValue_or.m_strDSTXml = dstXml_or;
                    if (isItalic)
                    {
                        objdetailValue_or.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[13] = objdetailValue_or;



                    string text_ur = objCurrent.m_strURINE_RIGHT;
                    string dstXml_ur = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                    {

                        dstXml_ur = m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strURINE_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_ur = new clsDSTRichTextBoxValue();

                    objdetailValue_ur.m_strText = text_ur;
                    objdetailValue_ur.m_strDSTXml = dstXml_ur;
                    if (isItalic)
                    {
                        objdetailValue_ur.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[14] = objdetailValue_ur;



                    // Axillary drainage goes to index 15, directly before OUTCUSTOM1, as in both
                    // the table and the grid style order.
                    string text_at = objCurrent.m_strAXILLARYDRAINAGE_RIGHT;
                    string dstXml_at = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strAXILLARYDRAINAGE_RIGHT != objCurrent.m_strAXILLARYDRAINAGE_RIGHT)
                    {

                        dstXml_at = m_strGetDSTTextXML(objCurrent.m_strAXILLARYDRAINAGE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strAXILLARYDRAINAGE_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_at = new clsDSTRichTextBoxValue();

                    objdetailValue_at.m_strText = text_at;
                    objdetailValue_at.m_strDSTXml = dstXml_at;
                    if (isItalic)
                    {
                        objdetailValue_at.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[15] = objdetailValue_at;


                    // OUTCUSTOM1 at index 16 sits between drainage and breast mass, although its
                    // header is the first stored custom name.
                    string text_oc1 = objCurrent.m_strOUTCUSTOM1_RIGHT;
                    string dstXml_oc1 = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT)
                    {

                        dstXml_oc1 = m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strOUTCUSTOM1_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_oc1 = new clsDSTRichTextBoxValue();

                    objdetailValue_oc1.m_strText = text_oc1;
                    objdetailValue_oc1.m_strDSTXml = dstXml_oc1;
                    if (isItalic)
                    {
                        objdetailValue_oc1.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[16] = objdetailValue_oc1;


                    // Breast mass through elastic bandage fill indexes 17 to 22 in the table's
                    // column order.
                    string text_bm = objCurrent.m_strBREASTMASS_RIGHT;
                    string dstXml_bm = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREASTMASS_RIGHT != objCurrent.m_strBREASTMASS_RIGHT)
                    {

                        dstXml_bm = m_strGetDSTTextXML(objCurrent.m_strBREASTMASS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strBREASTMASS_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_bm = new clsDSTRichTextBoxValue();

                    objdetailValue_bm.m_strText = text_bm;
                    objdetailValue_bm.m_strDSTXml = dstXml_bm;
                    if (isItalic)
                    {
                        objdetailValue_bm.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[17] = objdetailValue_bm;


                    string text_bc = objCurrent.m_strBLOODCIRCULATION_RIGHT;
                    string dstXml_bc = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODCIRCULATION_RIGHT != objCurrent.m_strBLOODCIRCULATION_RIGHT)
                    {

                        dstXml_bc = m_strGetDSTTextXML(objCurrent.m_strBLOODCIRCULATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strBLOODCIRCULATION_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_bc = new clsDSTRichTextBoxValue();

                    objdetailValue_bc.m_strText = text_bc;
                    objdetailValue_bc.m_strDSTXml = dstXml_bc;
                    if (isItalic)
                    {
                        objdetailValue_bc.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[18] = objdetailValue_bc;

                    string text_sw = objCurrent.m_strSWELLING_RIGHT;
                    string dstXml_sw = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strSWELLING_RIGHT != objCurrent.m_strSWELLING_RIGHT)
                    {

                        dstXml_sw = m_strGetDSTTextXML(objCurrent.m_strSWELLING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strSWELLING_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_sw = new clsDSTRichTextBoxValue();

                    objdetailValue_sw.m_strText = text_sw;
                    objdetailValue_sw.m_strDSTXml = dstXml_sw;
                    if (isItalic)
                    {
                        objdetailValue_sw.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[19] = objdetailValue_sw;




                    string text_p1 = objCurrent.m_strPAIN_RIGHT;
                    string dstXml_p1 = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {

                        dstXml_p1 = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strPAIN_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_p1 = new clsDSTRichTextBoxValue();

                    objdetailValue_p1.m_strText = text_p1;
                    objdetailValue_p1.m_strDSTXml = dstXml_p1;
                    if (isItalic)
                    {
                        objdetailValue_p1.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[20] = objdetailValue_p1;


                    string text_dr = objCurrent.m_strDRESSING_RIGHT;
                    string dstXml_dr = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strDRESSING_RIGHT != objCurrent.m_strDRESSING_RIGHT)
                    {

                        dstXml_dr = m_strGetDSTTextXML(objCurrent.m_strDRESSING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strDRESSING_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_dr = new clsDSTRichTextBoxValue();

                    objdetailValue_dr.m_strText = text_dr;
                    objdetailValue_dr.m_strDSTXml = dstXml_dr;
                    if (isItalic)
                    {
                        objdetailValue_dr.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[21] = objdetailValue_dr;


                    string text_eb = objCurrent.m_strELASTICBANDAGE_RIGHT;
                    string dstXml_eb = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strELASTICBANDAGE_RIGHT != objCurrent.m_strELASTICBANDAGE_RIGHT)
                    {

                        dstXml_eb = m_strGetDSTTextXML(objCurrent.m_strELASTICBANDAGE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strELASTICBANDAGE_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_eb = new clsDSTRichTextBoxValue();

                    objdetailValue_eb.m_strText = text_eb;
                    objdetailValue_eb.m_strDSTXml = dstXml_eb;
                    if (isItalic)
                    {
                        objdetailValue_eb.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[22] = objdetailValue_eb;


                    // The three custom fields fill indexes 23 to 25, under the headers set from
                    // the second to fourth stored names.
                    string text_c1 = objCurrent.m_strCUSTOM1_RIGHT;
                    string dstXml_c1 = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {

                        dstXml_c1 = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strCUSTOM1_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_c1 = new clsDSTRichTextBoxValue();

                    objdetailValue_c1.m_strText = text_c1;
                    objdetailValue_c1.m_strDSTXml = dstXml_c1;
                    if (isItalic)
                    {
                        objdetailValue_c1.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[23] = objdetailValue_c1;


                    string text_c2 = objCurrent.m_strCUSTOM2_RIGHT;
                    string dstXml_c2 = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {

                        dstXml_c2 = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strCUSTOM2_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_c2 = new clsDSTRichTextBoxValue();

                    objdetailValue_c2.m_strText = text_c2;
                    objdetailValue_c2.m_strDSTXml = dstXml_c2;
                    if (isItalic)
                    {
                        objdetailValue_c2.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[24] = objdetailValue_c2;


                    string text_c3 = objCurrent.m_strCUSTOM3_RIGHT;
                    string dstXml_c3 = "<root\t/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                    {

                        dstXml_c3 = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrev.m_strCUSTOM3_RIGHT) && !blnMark)
                    {
                        isItalic = true;
                    }
                    clsDSTRichTextBoxValue objdetailValue_c3 = new clsDSTRichTextBoxValue();

                    objdetailValue_c3.m_strText = text_c3;
                    objdetailValue_c3.m_strDSTXml = dstXml_c3;
                    if (isItalic)
                    {
                        objdetailValue_c3.m_clrTextColor = Color.Red;
                        isItalic = false;
                    }
                    objReturn[25] = objdetailValue_c3;


                    string text_e = "";
                    // A version without signers leaves the cell empty. Each signer's last name is
                    // followed by a space, so two signers produce "X Y " with a trailing space.
                    for (int j = 0; objCurrent.objSignerArr != null && j < objCurrent.objSignerArr.Length; j++)
                    {
                        text_e = text_e + objCurrent.objSignerArr[j].objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                    // Index 27 holds plain text rather than a rich-text value, which is why
                    // m_lngSubPrint converts only indexes 6 to 26 through clsDSTRichTextBoxValue.
                    objReturn[27] = text_e;


                    // The first note piece goes into the version's own row at index 26, so the
                    // note starts on the same row as the observations. The split must return at
                    // least one piece, since [0] is read unconditionally.
                    string text = ((string[])((object[])arlCheckedOut[intOut])[0])[0];
                    string dstXml = ((string[])((object[])arlCheckedOut[intOut])[1])[0];


                    clsDSTRichTextBoxValue objdetailValue = new clsDSTRichTextBoxValue();
                    objdetailValue.m_strText = text;
                    objdetailValue.m_strDSTXml = dstXml;

                    objReturn[26] = objdetailValue;
                    arlReturn.Add(objReturn);

                    // Each further piece becomes a row whose only value is that piece at index 26;
                    // the other 28 cells stay null. A note split into three pieces yields the full
                    // row plus two note-only rows.
                    if (((string[])((object[])arlCheckedOut[intOut])[0]).Length > 1)
                    {
                        for (int j = 1; j < ((string[])((object[])arlCheckedOut[intOut])[0]).Length; j++)
                        {
                            objReturn = new object[29];

                            text = (string)(((string[])((object[])arlCheckedOut[intOut])[0])[j]);
                            dstXml = (string)(((string[])((object[])arlCheckedOut[intOut])[1])[j]);



                            objdetailValue = new clsDSTRichTextBoxValue();
                            objdetailValue.m_strText = text;
                            objdetailValue.m_strDSTXml = dstXml;







                            objReturn[26] = objdetailValue;
                            arlReturn.Add(objReturn);
                        }
                    }


                    // Adds this version's name sets, one per row just emitted, keeping arlCustom
                    // as long as the rows appended to RecordsArr. Merged versions skip this
                    // because they emit no rows.
                    arlCustom.AddRange((ArrayList)((object[])arlCheckedOut[intOut])[3]);
                    blnMark = false;
                    intOut++;
                }

                // The rows are kept in RecordsArr for printing. Each call appends to RecordsArr and
                // arlCustom; both are emptied when the patient record info is cleared.
                object[][] objRecords = new object[arlReturn.Count][];
                for (int i = 0; i < arlReturn.Count; i++)
                {
                    objRecords[i] = (object[])arlReturn[i];
                }
                // Appending grows RecordsArr by this set's rows. With sets of 4 and 3 rows,
                // RecordsArr ends with 7 rows while this call returns 3.
                if (RecordsArr != null)
                {
                    object[][] objAll = new object[RecordsArr.Length + objRecords.Length][];
                    RecordsArr.CopyTo(objAll, 0);
                    objRecords.CopyTo(objAll, RecordsArr.Length);
                    RecordsArr = objAll;
                }
                else
                {
                    RecordsArr = objRecords;
                }

                return objRecords;
            }
            catch (Exception ex)
            {
                // Any exception shows its message and yields null, which
                // m_mthPerformSessionChanged skips as a set without rows.
                MessageBox.Show(ex.Message);
                return null;
            }

        }
    
        private void m_mthSetOtherDetail(
            object[] objDetail,
            int intCurrentDetail,
            int intRowOfCurrentDetail,
            clsMSMMARYGLANDRecord_VO objCurrent,
            out object[] objOtherDetail)
        {
            objOtherDetail = new object[28];

            string text =  ((string[])objDetail[0])[intRowOfCurrentDetail];
            string dstXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
                

            clsDSTRichTextBoxValue objdetailValue = new clsDSTRichTextBoxValue();
            objdetailValue.m_strText = text;
            objdetailValue.m_strDSTXml = dstXml;

            objOtherDetail[26] = objdetailValue;
        }
        
        /// <summary>
        /// Copies the stored names to the four custom headers, shifted by one: name 1 heads
        /// OUTCUSTOM1, and names 2 to 4 head CUSTOM1 to CUSTOM3.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn3;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn4;
        }

        /// <summary>
        /// 改变当前诊疗
        /// </summary>
        /// <param name="p_objSelectedSession">当前选中诊疗</param>
        /// <param name="p_intIndex">序号</param>
        protected override void m_mthPerformSessionChanged(
            clsEmrPatientSessionInfo_VO p_objSelectedSession,
            int p_intIndex)
        {
            // The order matters. Clearing comes first so RecordsArr and arlCustom start empty.
            // Then the patient is updated from the session, read-only state and viewing rights are
            // checked, the record sets are fetched and sorted, and each set's placeholder rows are
            // added before its generated rows.
            try
            {
                // m_mthClearPatientRecordInfo works on the grid, so it runs only once the grid
                // exists.
                if (m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }

                // With no session or patient, the form stays cleared.
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);

                // Copies the session's EMR and HIS identifiers and dates onto the current patient,
                // so later reads of the patient, such as the in-patient date in
                // m_objGetRecordMainContent, refer to the selected session.
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                this.m_mthIsReadOnly();


                // When m_blnCanShowRecordContent refuses, a message is shown and the grid stays
                // empty.
                if (!this.m_blnCanShowRecordContent())
                {

                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                clsTransDataInfo[] objTransDataInfoArr;

                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfoArr);
                // A non-positive result or a null array ends the load with an empty grid, without
                // the automatic new record added at the end.
                if (lngRes <= 0)
                {
                    return;
                }
                if (objTransDataInfoArr == null)
                {
                    return;
                }

                // The base sorts the sets, and grid rows follow the sorted order.
                this.m_mthSortTransData(ref objTransDataInfoArr);

                jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain itemplate = new clsDiseaseTrackAddBlankDomain();
                DataTable dt = new DataTable();

                // Blank-record entries for the patient's registration. Each row's opendate, column
                // 2 and column 3 (a row count) are read below.
                itemplate.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dt);
                for (int i = 0; i < objTransDataInfoArr.Length; i++)
                {
                    if (dt != null && dt.Rows.Count > 0)
                        foreach (DataRow row in dt.Rows)
                        {
                            // A set whose open date matches a blank entry to the second gets
                            // placeholder rows just before its own rows. The first is marked
                            // RecordType 100 with the entry's column 2 in OpenDate, followed by
                            // count minus one empty rows. A count of 3 gives 3 rows; 1 or 0 gives
                            // a single row. Only the first matching entry is used.
                            if (objTransDataInfoArr[i].m_objRecordContent != null)
                                if (objTransDataInfoArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] arr = new object[5];
                                    arr[1] = 100;
                                    arr[2] = row[2].ToString();
                                    this.m_dtbRecords.Rows.Add(arr);
                                    for (int a = 0; a < int.Parse(row[3].ToString()) - 1; a++)
                                    {
                                        m_dtbRecords.Rows.Add();
                                    }
                                    break;
                                }
                        }
                    if (i == 0)
                    {
                        clsMSMMARYGLANDRecord_DataInfo obj = (clsMSMMARYGLANDRecord_DataInfo)objTransDataInfoArr[0];
                        if (obj != null && obj.m_objRecordArr != null)
                        {

                            clsMSMMARYGLANDRecord_VO objFirst = obj.m_objRecordArr[0];
                        }
                    }

                    // Placeholder rows go straight into m_dtbRecords and never reach RecordsArr,
                    // so printing covers only generated rows.
                    object[][] objDetaiArr = this.m_objGetRecordsValueArr(objTransDataInfoArr[i]);


                    if (objDetaiArr != null)
                    {
                        // BeginLoadData turns off notifications, index maintenance and constraints
                        // during the bulk load. LoadDataRow with true accepts each row as
                        // unchanged.
                        this.m_dtbRecords.BeginLoadData();
                        //将数据行加入数据集
                        for (int j = 0; j < objDetaiArr.Length; j++)
                        {
                            this.m_dtbRecords.LoadDataRow(objDetaiArr[j], true);
                        }
                        //结束加载数据
                        this.m_dtbRecords.EndLoadData();

                        // Scrolls to the newest row after each set.
                        this.m_dtgRecordDetail.EnsureVisible(
                            this.m_dtbRecords.Rows.Count - 1);
                    }


                }
                //构建时，自动增加一条
                if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    // The base flag m_blnIfNewDeletedRecord blocks this automatic new record.
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                // Shows the message with its stack trace; rows loaded before the failure stay in
                // the grid.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }


        /// <summary>
        /// 子打印方法，供其它类调用
        /// </summary>
        /// <returns>void</returns>
        protected override long m_lngSubPrint()
        {
            DataSet Ds = new DataSet();


            // Builds three tables for the report (patient header, custom name groups, record rows)
            // and merges them into the print tool's schema. Nothing is printed without a current
            // patient and session, and the method returns 1 in every case.
            if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
            {
                //增加基本信息表
                DataTable tbReport = new DataTable();
                tbReport.Columns.Add("Name");
                tbReport.Columns.Add("Sex");
                tbReport.Columns.Add("Age");
                tbReport.Columns.Add("Dept");
                tbReport.Columns.Add("BedNo");
                tbReport.Columns.Add("InPatientID");

                DataRow dr = tbReport.NewRow();
                dr["Name"] = this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                dr["Sex"] = this.m_ObjCurrentEmrPatient.m_strSEX_CHR;
                dr["Dept"] = this.m_ObjCurrentEmrPatientSession.m_strDeptName;
                dr["Age"] = this.m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                dr["BedNo"] = this.m_ObjCurrentEmrPatient.m_strCODE_CHR;
                dr["InPatientID"] = this.m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;
                tbReport.Rows.Add(dr);
                Ds.Tables.Add(tbReport);
                DataTable tbPathographyType = new DataTable();
                DataTable tbPathographyFirst = new DataTable();

                // The name and record tables get columns and rows only when arlCustom holds
                // exactly one name set per RecordsArr row. Otherwise they stay empty and only the
                // patient table carries data, although the report still runs if RecordsArr has
                // rows.
                if (arlCustom != null && RecordsArr != null && arlCustom.Count > 0 && RecordsArr.Length > 0)
                {
                    if (arlCustom.Count == RecordsArr.Length)
                    {
                        tbPathographyType.Columns.Add("OUTCUSTOM1NAME");
                        tbPathographyType.Columns.Add("CUSTOM1NAME");
                        tbPathographyType.Columns.Add("CUSTOM2NAME");
                        tbPathographyType.Columns.Add("CUSTOM3NAME");
                        tbPathographyType.Columns.Add("Custom");

                        // Mirrors the 29 record columns by position, then adds the 4 names and the
                        // group start: 34 columns, filled by index below.
                        tbPathographyFirst.Columns.Add("RecordDate");
                        tbPathographyFirst.Columns.Add("RecordType");
                        tbPathographyFirst.Columns.Add("OpenDate");
                        tbPathographyFirst.Columns.Add("ModifyDate");
                        tbPathographyFirst.Columns.Add("RecordDateofDay");
                        tbPathographyFirst.Columns.Add("RecordTime");
                        tbPathographyFirst.Columns.Add("TEMPERATURE");
                        tbPathographyFirst.Columns.Add("PULSE");
                        tbPathographyFirst.Columns.Add("BREATHING");
                        tbPathographyFirst.Columns.Add("BLOODPRESS");
                        tbPathographyFirst.Columns.Add("CONSCIOUS");
                        tbPathographyFirst.Columns.Add("TNBLOOD");
                        tbPathographyFirst.Columns.Add("TNIQUID");
                        tbPathographyFirst.Columns.Add("ORAL");
                        tbPathographyFirst.Columns.Add("URINE");
                        tbPathographyFirst.Columns.Add("AXILLARYDRAINAGE");
                        tbPathographyFirst.Columns.Add("OUTCUSTOM1");
                        tbPathographyFirst.Columns.Add("BREASTMASS");
                        tbPathographyFirst.Columns.Add("BLOODCIRCULATION");
                        tbPathographyFirst.Columns.Add("SWELLING");
                        tbPathographyFirst.Columns.Add("PAIN");
                        tbPathographyFirst.Columns.Add("DRESSING");
                        tbPathographyFirst.Columns.Add("ELASTICBANDAGE");
                        tbPathographyFirst.Columns.Add("CUSTOM1");
                        tbPathographyFirst.Columns.Add("CUSTOM2");
                        tbPathographyFirst.Columns.Add("CUSTOM3");
                        tbPathographyFirst.Columns.Add("SPECIAL");
                        tbPathographyFirst.Columns.Add("ExecuseSign");
                        tbPathographyFirst.Columns.Add("CreateUserID");


                        tbPathographyFirst.Columns.Add("OUTCUSTOM1NAME");
                        tbPathographyFirst.Columns.Add("CUSTOM1NAME");
                        tbPathographyFirst.Columns.Add("CUSTOM2NAME");
                        tbPathographyFirst.Columns.Add("CUSTOM3NAME");
                        tbPathographyFirst.Columns.Add("Custom");

                        // Holds the RecordsArr index where the current run of identical name sets
                        // began. Both tables carry it as text, linking each record row to its name
                        // group.
                        int type = 0;
                        string[] strType;
                        for (int i = 0; i < arlCustom.Count; i++)
                        {
                            int j = 0;
                            strType = (string[])arlCustom[i];
                            // The first row always opens group 0.
                            if (i == 0)
                            {
                                dr = tbPathographyType.NewRow();
                                foreach (string a in strType)
                                {
                                    dr[j] = a;
                                    j++;
                                }
                                dr[j] = type.ToString();
                                tbPathographyType.Rows.Add(dr);
                            }
                            else
                            {
                                string[] strPre = (string[])arlCustom[i - 1];
                                bool blnMark = false;
                                // Compares the row's names with the previous row's, position by
                                // position. The first difference starts a new group at i and ends
                                // the loop by pushing j to the length. Rows 0 to 4 with names A
                                // and rows 5 to 7 with names B give the groups (A, "0") and (B,
                                // "5").
                                for (; j < strType.Length; j++)
                                {
                                    if (strType[j] != strPre[j])
                                    {
                                        blnMark = true;
                                        type = i;
                                        j = strType.Length;
                                    }
                                }


                                if (blnMark)
                                {
                                    j = 0;
                                    dr = tbPathographyType.NewRow();
                                    foreach (string a in strType)
                                    {
                                        dr[j] = a;
                                        j++;
                                    }
                                    dr[j] = type.ToString();
                                    tbPathographyType.Rows.Add(dr);
                                }
                            }

                            j = 0;
                            // RecordsArr[i] pairs with arlCustom[i] because both were appended in
                            // the same row order.
                            object[] objRecord = RecordsArr[i];



                            dr = tbPathographyFirst.NewRow();
                            foreach (object obj in objRecord)
                            {
                                string text = "";
                                if (obj != null)
                                {
                                    // Indexes 6 to 26 hold clsDSTRichTextBoxValue cells and print
                                    // as their plain text. Null cells, such as all but index 26 on
                                    // note-only rows, print as empty text. Other values use
                                    // ToString, so date cells print in the culture's default
                                    // format.
                                    if (j >= 6 && j <= 26)
                                    {
                                        clsDSTRichTextBoxValue objTemp = (clsDSTRichTextBoxValue)obj;
                                        text = objTemp.m_strText;
                                    }
                                    else
                                        text = obj.ToString();

                                }
                                dr[j] = text;
                                j++;
                            }
                            // After the 29 record values come this row's 4 names at indexes 29 to
                            // 32 and its group start at 33.
                            foreach (string a in strType)
                            {
                                dr[j] = a;
                                j++;
                            }
                            dr[j] = type.ToString();

                            tbPathographyFirst.Rows.Add(dr);
                        }
                        Ds.Tables.Add(tbPathographyType);
                        Ds.Tables.Add(tbPathographyFirst);
                    }
                }

                // ReportName selects the report. The three built tables are merged into the tool's
                // schema tables Table1 to Table3, and that schema becomes the data source.
                clsCustomPrintTool objCustomPrintTool = new clsCustomPrintTool();
                objCustomPrintTool.ReportName = "frmMsmmaryGlandRecord";
                DataSet dsSchema = objCustomPrintTool.DataSourceSchema;

                dsSchema.Tables["Table1"].Merge(tbReport);
                dsSchema.Tables["Table2"].Merge(tbPathographyType);
                dsSchema.Tables["Table3"].Merge(tbPathographyFirst);

                // Printing needs at least one generated row. m_blnDirectPrint chooses between
                // printing directly and previewing; with no rows, the user is asked to enter data.
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    objCustomPrintTool.DataSource = dsSchema;//需要本地传输数据

                    if (base.m_blnDirectPrint)
                    {
                        objCustomPrintTool.DoPrint();
                    }
                    else
                    {
                        objCustomPrintTool.DoPreview();
                    }
                }
                else
                {
                    MessageBox.Show("请输入数据");
                }
                
            }
            return 1;
        }
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selects the whole row of the current cell each time the cell moves.
            m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base then releases
            // its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMsmmaryGlandRecord));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNBLOOD = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNIQUID = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcORAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcURINE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcAXILLARYDRAINAGE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREASTMASS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODCIRCULATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDRESSING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcELASTICBANDAGE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSWELLING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcCONSCIOUS,
            this.m_dtcTNBLOOD,
            this.m_dtcTNIQUID,
            this.m_dtcORAL,
            this.m_dtcURINE,
            this.m_dtcAXILLARYDRAINAGE,
            this.m_dtcOUTCUSTOM1,
            this.m_dtcBREASTMASS,
            this.m_dtcBLOODCIRCULATION,
            this.m_dtcSWELLING,
            this.m_dtcPAIN,
            this.m_dtcDRESSING,
            this.m_dtcELASTICBANDAGE,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcCUSTOM3,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(800, 561);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Enabled = false;
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(153, 269);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(798, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(796, 29);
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
            // m_dtcCONSCIOUS
            // 
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcTNBLOOD
            // 
            this.m_dtcTNBLOOD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTNBLOOD.m_BlnGobleSet = true;
            this.m_dtcTNBLOOD.m_BlnUnderLineDST = false;
            this.m_dtcTNBLOOD.MappingName = "TNBLOOD";
            this.m_dtcTNBLOOD.Width = 50;
            // 
            // m_dtcTNIQUID
            // 
            this.m_dtcTNIQUID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTNIQUID.m_BlnGobleSet = true;
            this.m_dtcTNIQUID.m_BlnUnderLineDST = false;
            this.m_dtcTNIQUID.MappingName = "TNIQUID";
            this.m_dtcTNIQUID.Width = 50;
            // 
            // m_dtcORAL
            // 
            this.m_dtcORAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcORAL.m_BlnGobleSet = true;
            this.m_dtcORAL.m_BlnUnderLineDST = false;
            this.m_dtcORAL.MappingName = "ORAL";
            this.m_dtcORAL.Width = 50;
            // 
            // m_dtcURINE
            // 
            this.m_dtcURINE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcURINE.m_BlnGobleSet = true;
            this.m_dtcURINE.m_BlnUnderLineDST = false;
            this.m_dtcURINE.MappingName = "URINE";
            this.m_dtcURINE.Width = 50;
            // 
            // m_dtcOUTCUSTOM1
            // 
            this.m_dtcOUTCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM1.MappingName = "OUTCUSTOM1";
            this.m_dtcOUTCUSTOM1.Width = 50;
            // 
            // m_dtcAXILLARYDRAINAGE
            // 
            this.m_dtcAXILLARYDRAINAGE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcAXILLARYDRAINAGE.m_BlnGobleSet = true;
            this.m_dtcAXILLARYDRAINAGE.m_BlnUnderLineDST = false;
            this.m_dtcAXILLARYDRAINAGE.MappingName = "AXILLARYDRAINAGE";
            this.m_dtcAXILLARYDRAINAGE.Width = 50;
            // 
            // m_dtcBREASTMASS
            // 
            this.m_dtcBREASTMASS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBREASTMASS.m_BlnGobleSet = true;
            this.m_dtcBREASTMASS.m_BlnUnderLineDST = false;
            this.m_dtcBREASTMASS.MappingName = "BREASTMASS";
            this.m_dtcBREASTMASS.Width = 50;
            // 
            // m_dtcBLOODCIRCULATION
            // 
            this.m_dtcBLOODCIRCULATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODCIRCULATION.m_BlnGobleSet = true;
            this.m_dtcBLOODCIRCULATION.m_BlnUnderLineDST = false;
            this.m_dtcBLOODCIRCULATION.MappingName = "BLOODCIRCULATION";
            this.m_dtcBLOODCIRCULATION.Width = 50;
            // 
            // m_dtcSWELLING
            // 
            this.m_dtcSWELLING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSWELLING.m_BlnGobleSet = true;
            this.m_dtcSWELLING.m_BlnUnderLineDST = false;
            this.m_dtcSWELLING.MappingName = "SWELLING";
            this.m_dtcSWELLING.Width = 50;
            // 
            // m_dtcPAIN
            // 
            this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPAIN.m_BlnGobleSet = true;
            this.m_dtcPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPAIN.MappingName = "PAIN";
            this.m_dtcPAIN.Width = 50;
            // 
            // m_dtcDRESSING
            // 
            this.m_dtcDRESSING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDRESSING.m_BlnGobleSet = true;
            this.m_dtcDRESSING.m_BlnUnderLineDST = false;
            this.m_dtcDRESSING.MappingName = "DRESSING";
            this.m_dtcDRESSING.Width = 50;
            // 
            // m_dtcELASTICBANDAGE
            // 
            this.m_dtcELASTICBANDAGE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcELASTICBANDAGE.m_BlnGobleSet = true;
            this.m_dtcELASTICBANDAGE.m_BlnUnderLineDST = false;
            this.m_dtcELASTICBANDAGE.MappingName = "ELASTICBANDAGE";
            this.m_dtcELASTICBANDAGE.Width = 50;
            // 
            // m_dtcCUSTOM1
            // 
            this.m_dtcCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
            this.m_dtcCUSTOM1.Width = 50;
            // 
            // m_dtcCUSTOM2
            // 
            this.m_dtcCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
            this.m_dtcCUSTOM2.Width = 50;
            // 
            // m_dtcCUSTOM3
            // 
            this.m_dtcCUSTOM3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM3.m_BlnGobleSet = true;
            this.m_dtcCUSTOM3.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM3.MappingName = "CUSTOM3";
            this.m_dtcCUSTOM3.Width = 50;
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
            // frmMsmmaryGlandRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMsmmaryGlandRecord";
            this.Text = "普外科护理记录（乳腺护理记录单）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
