using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 妇科护理记录单
    /// </summary>
    public class frmGynecologyNurseRecord : frmRecordsBase
    {
        /// <summary>
        /// Grid column bound to data-table column "RecordDateofDay" (index 4).
        /// m_objGetRecordsValueArr fills it only on the first row of a new calendar day, so the day
        /// is not repeated on following rows.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;

        /// <summary>
        /// Rich-text column styles, one for each observation. Their order in the
        /// dgtsStyles.AddRange call of InitializeComponent fixes each grid column's position. That
        /// order puts m_dtcCUSTOM1 at 23 and m_dtcCUSTOM2 at 24, the two numbers that
        /// m_dtgRecordDetail_MouseDown checks.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        /// <summary>
        /// Bound to "RecordTime" (index 5), which receives an HH:mm string only when a row's full
        /// record timestamp differs from the previously emitted one.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcVENTRALPAIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWOUNDPAIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCATHETER;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcRETENTION;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcFETAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONTRACTIONS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCERVICAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcVAGINABLEED;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcVAGINALDISCHARGE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcKNEEREFLEX;
        /// <summary>
        /// Header text comes from m_strCustomColumn1, which is empty until a loaded record or the
        /// naming dialog supplies a name.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        /// <summary>
        /// Header text comes from m_strCustomColumn2 and is set together with m_dtcCUSTOM1 wherever
        /// custom names are loaded.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        /// <summary>
        /// Made read-only in m_mthInitDataTable. Each grid row shows one line of a record's split
        /// special text in this column, so a long note occupies several rows.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to "ExecuseSign" (index 30), which receives the first signer's last name on the
        /// first row of each record only.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Created in the constructor and emptied whenever the patient's record info is cleared.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Record date of the most recently emitted record, compared with the next record to decide
        /// whether the day and time cells are filled. m_mthClearRecordInfo resets it to
        /// DateTime.MinValue, so the first record after a reload shows its day and time. It is not
        /// reset between record sets within one load, so the suppression of repeated days continues
        /// across sets.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        //保存当前记录信息，供打印时使用
        private clsGynecologyNurseRecord_VO objCurrent;
        /// <summary>
        /// 定义集合，保存出入量
        /// </summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// Text read from a NAME element by m_suSplitXML, kept exactly as read.
            /// </summary>
            public string Name;
            /// <summary>
            /// Text read from the AMOUNT element that follows a NAME; it stays a string, so units
            /// or non-numeric text pass through unchanged.
            /// </summary>
            public string Amount;
        }
        //控制名字在页面上显示
        private int sign;
        /// <summary>
        /// Container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Display name of custom column 1. It is loaded from the first non-empty CUSTOM1 name in a
        /// record set, or set by m_mthSaveColumnNameToDB in line-broken form, and is also passed to
        /// the print tool.
        /// </summary>
        private string m_strCustomColumn1 = "";
        /// <summary>
        /// Display name of custom column 2. It is loaded together with column 1's name, because the
        /// copy happens only when the CUSTOM1 name is non-empty.
        /// </summary>
        private string m_strCustomColumn2 = "";
        /// <summary>
        /// Raw name typed into the naming dialog. m_mthSaveColumnNameToDB consumes it, cutting it
        /// down three characters at a time while it builds the formatted name.
        /// </summary>
        private string m_strTempColumnName = "";

        /// <summary>
        /// Builds the designer layout first, because the column styles used by m_mthInitDataTable
        /// are created there.
        /// </summary>
        public frmGynecologyNurseRecord()
        {
            InitializeComponent();
            dtTempTable = new System.Data.DataTable("RecordDetail");
            // Overrides the sizes set in InitializeComponent (grid 803x526), leaving the form at
            // 816x544 and the grid at 793x500.
            this.Size = new System.Drawing.Size(816, 544);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500);
        }

        /// <summary>
        /// Defines the 32 columns. Their positions must match the object[32] rows built in
        /// m_objGetRecordsValueArr: 0 RecordDate, 1 RecordType, 2 OpenDate, 3 ModifyDate, 4 day, 5
        /// time, 6 to 29 rich-text fields, 30 signature, 31 CreateUserID. m_objGetRecordMainContent
        /// reads indices 0, 2, 3 and 31 back by position.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Columns added by name only are string columns, so the DateTime values placed in
            // slots 0, 2 and 3 are stored as text. This is why m_objGetRecordMainContent casts
            // those cells to string and parses them.
            p_dtbRecordTable.Columns.Add("RecordDate");
            DataColumn rct = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(rct);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // An empty-string default lets rows that omit the day show a blank cell, because
            // LoadDataRow replaces null values with the column default.
            DataColumn RecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            RecordDateofDay.DefaultValue = "";
            // Same empty default for the time cell, which is left null on every row after a
            // record's first row.
            DataColumn createtime = p_dtbRecordTable.Columns.Add("RecordTime");
            createtime.DefaultValue = "";
            // Observation columns hold clsDSTRichTextBoxValue objects, so each cell carries its
            // text, its trace XML and an optional text color set by m_objGetRecordsValueArr.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VENTRALPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDDRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CATHETER", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("RETENTION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FETAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONTRACTIONS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CERVICAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VAGINABLEED", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VAGINALDISCHARGE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("KNEEREFLEX", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            // This local DataColumn shares its name with the int field sign but shadows it only
            // inside this method.
            DataColumn sign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            sign.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // Keeps the special-record column from being edited in the grid's rich-text box.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            m_mthSetControl(clmRecordDateofDay);
            m_mthSetControl(clmCreateTime);
            m_mthSetControl(m_dtcCONSCIOUS);
            m_mthSetControl(m_dtcTEMPERATURE);
            m_mthSetControl(m_dtcPULSE);
            m_mthSetControl(m_dtcBREATHING);
            m_mthSetControl(m_dtcBLOODPRESS);
            m_mthSetControl(m_dtcBLOODOXYGEN);
            m_mthSetControl(m_dtcVENTRALPAIN);
            m_mthSetControl(m_dtcWOUNDPAIN);
            m_mthSetControl(m_dtcWOUNDDRESS);
            m_mthSetControl(m_dtcCATHETER);
            m_mthSetControl(m_dtcRETENTION);
            m_mthSetControl(m_dtcFETAL);
            m_mthSetControl(m_dtcCONTRACTIONS);
            m_mthSetControl(m_dtcINCONTENT);
            m_mthSetControl(m_dtcINVOLUME);
            m_mthSetControl(m_dtcOUTCONTENT);
            m_mthSetControl(m_dtcOUTVOLUME);
            m_mthSetControl(m_dtcCERVICAL);
            m_mthSetControl(m_dtcVAGINABLEED);
            m_mthSetControl(m_dtcVAGINALDISCHARGE);
            m_mthSetControl(m_dtcKNEEREFLEX);
            m_mthSetControl(m_dtcCUSTOM1);
            m_mthSetControl(m_dtcCUSTOM2);
            m_mthSetControl(m_dtcSPECIAL);
            m_mthSetControl(clmExecuteSign);

            // Headers embed CRLF pairs so each label is drawn as a vertical stack of short pieces
            // inside a narrow column.
            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";
            m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";

            m_dtcVENTRALPAIN.HeaderText = "  腹\r\n\r\n\r\n\r\n  痛\r\n";
            m_dtcWOUNDPAIN.HeaderText = "  伤\r\n  口\r\n  疼\r\n  痛\r\n\r\n";
            m_dtcWOUNDDRESS.HeaderText = "  留\r\n  置\r\n  尿\r\n  管\r\n\r\n";
            m_dtcCATHETER.HeaderText = "  留\r\n  置\r\n  镇\r\n  痛\r\n  泵\r\n";
            m_dtcRETENTION.HeaderText = "  胎\r\n  心\r\n  次\r\n  /\r\n  分\r\n";
            m_dtcFETAL.HeaderText = "  宫\r\n\r\n\r\n\r\n  缩";
            m_dtcCONTRACTIONS.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
            m_dtcCERVICAL.HeaderText = "  宫\r\n  颈\r\n  扩\r\n  张\r\n  cm";
            m_dtcVAGINABLEED.HeaderText = "  阴\r\n  道\r\n  流\r\n  血\r\n  ml";
            m_dtcVAGINALDISCHARGE.HeaderText = "  阴\r\n  道\r\n  分\r\n  泌\r\n  物";
            m_dtcKNEEREFLEX.HeaderText = "  膝\r\n\r\n  反\r\n\r\n  射";
            // Custom headers start from the stored names; m_mthSetCustomColumnName and
            // m_mthSetCustomColumn update them later.
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// Resets the per-load state before the rows are rebuilt.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // DateTime.MinValue never matches a real record date, so the first record of the next
            // load shows both its day and its time.
            this.m_dtmPreRecordDate = System.DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// Wraps a value with the modifier's ID and name into trace XML with black text on a white
        /// background, using ctlRichTextBox.clsXmlTool. m_objGetRecordsValueArr uses it to tag a
        /// value that the next revision of the same record changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        /// <summary>
        /// Supplies the records domain bound to enmRecordsType.GynecologyNursingRecord.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.GynecologyNursingRecord);
        }
        /// <summary>
        /// 获取记录文书的主内容(包括病人编号、创建时间、打开时间等通用信息),确保病历类型正确
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_objDataArr">Datatable中的一行</param>
        /// <returns></returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            // Both branches below create the same VO type, so any record type number yields a
            // clsGynecologyNurseRecord_VO.
            clsTrackRecordContent objRecord = null;

            enmDiseaseTrackType objType = (enmDiseaseTrackType)p_intRecordType;
            if (objType == enmDiseaseTrackType.GynecologyNursingRecord)
            {
                objRecord = new clsGynecologyNurseRecord_VO();
            }
            if (objRecord == null)
            {
                objRecord = new clsGynecologyNurseRecord_VO();
            }

            // With no current patient, the method shows a message and returns null before reading
            // any row data.
            if (this.m_ObjCurrentEmrPatient != null)
            {
                objRecord.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }

            // The inpatient date comes from the patient object that m_mthPerformSessionChanged
            // updates from the selected session.
            objRecord.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Indices 0, 2, 3 and 31 follow the column layout of m_mthInitDataTable, and these
            // cells must hold parseable date text for DateTime.Parse to succeed.
            objRecord.m_dtmCreateDate = System.DateTime.Parse((string)p_objDataArr[0]);
            objRecord.m_dtmOpenDate = System.DateTime.Parse((string)p_objDataArr[2]);
            objRecord.m_dtmModifyDate = System.DateTime.Parse((string)p_objDataArr[3]);
            objRecord.m_strCreateUserID = (string)p_objDataArr[31];

            return objRecord;
        }

        /// <summary>
        /// Maps a record type to its editor sub-form. Only the gynecology type yields a form; every
        /// other type returns null.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType intType = (enmDiseaseTrackType)p_intRecordType;
            if (intType == enmDiseaseTrackType.GynecologyNursingRecord)
            {
                return new frmGynecologyNurseRecord_Con();
            }
            return (null);
        }

        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // Rebuilds the whole display from the stored records instead of patching single rows.
            // This override does not read the index argument.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Removal also refreshes by reloading the whole session; the type and time arguments
            // are not read here.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 修改已有的病程记录
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_dtmCreateRecordTime"></param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Expects the gynecology record type, because m_frmGetRecordForm returns null for any
            // other type and the result is used directly.
            frmDiseaseTrackBase frmSub = this.m_frmGetRecordForm(p_intRecordType);
            // Points the sub-form at the current patient and the record's creation time so it
            // opens that record for editing.
            frmSub.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(frmSub, p_intRecordType, true);
        }
        
        /// <summary>
        /// 清除病人病程文书相关信息
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Clears the grid rows, then runs m_mthClearRecordInfo, which also resets
            // m_dtmPreRecordDate.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            // Only the headers are blanked. The fields m_strCustomColumn1 and m_strCustomColumn2
            // keep their values, which m_objGetPrintTool reads.
            m_dtcCUSTOM1.HeaderText = "";
            m_dtcCUSTOM2.HeaderText = "";
        }

        /// <summary>
        /// 增加记录

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Menu handler that starts a new gynecology nursing record through the base form.
            m_mthAddNewRecord((int)enmDiseaseTrackType.GynecologyNursingRecord);
        }

        /// <summary>
        /// Turns one clsGynecologyNurseRecord_DataInfo into grid rows of 32 slots each. The method
        /// first splits every record's special text into lines, then walks the revisions in order.
        /// For each revision it either skips it as superseded or emits rows carrying the
        /// observations, the intake and output items, the signer and the special-text lines.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                object[] objValueArr;
                // arlRecord collects finished row arrays in display order. arlMedicalAdviceArr
                // holds one entry per record: [0] the text lines of the special note, [1] the
                // matching XML lines, [2] the line count.
                ArrayList arlRecord = new ArrayList();
                ArrayList arlMedicalAdviceArr = new ArrayList();
                // j indexes arlMedicalAdviceArr and advances once for each record that emits rows
                // through the j loop. k is the record count. flag becomes true at the first
                // skipped revision. blSet tells whether the current record used the j loop.
                int j = 0;
                int k = 0;
                bool flag = false;
                bool blSet = false;
                clsGynecologyNurseRecord_DataInfo objInfo = new clsGynecologyNurseRecord_DataInfo();
                // A DataInfo of another type makes this cast throw; the outer catch then shows the
                // message and returns null.
                objInfo = (clsGynecologyNurseRecord_DataInfo)p_objTransDataInfo;
                // Returns null only when both arrays are null. If only details exist, k stays 0
                // and the method returns an empty array.
                if (objInfo.m_objRecordArr == null && objInfo.m_objDetailArr == null)
                {
                    return null;
                }
                if (objInfo.m_objRecordArr != null)
                {
                    string str;
                    string[] name1 = null, name2 = null;
                    for (int o = 0; o < objInfo.m_objRecordArr.Length; o++)
                    {
                        clsGynecologyNurseRecord_VO objvalueifo = objInfo.m_objRecordArr[o];
                        object[] objValueArrcss = new object[3];
                        str = objvalueifo.m_strSPECIAL_RIGHT;
                        string strxml = objvalueifo.m_strSPECIAL_XML;
                        // Custom names are taken from every record whose CUSTOM1 name is not
                        // empty, so the last such record wins, and the headers are updated at
                        // once.
                        if (objvalueifo.m_strCUSTOM1_NAME != "")
                        {
                            m_strCustomColumn1 = objvalueifo.m_strCUSTOM1_NAME;
                            m_strCustomColumn2 = objvalueifo.m_strCUSTOM2_NAME;
                            m_mthSetCustomColumnName();
                        }
                        // Splits the special text and its XML into parallel line arrays, passing
                        // 38 as the size limit. The lines are later placed in slot 29, one per
                        // grid row.
                        ctlRichTextBox.m_mthSplitXmlByBytes(str, strxml, 38, out name1, out name2);
                        objValueArrcss[0] = name1;
                        objValueArrcss[1] = name2;
                        // The stored count reads name1.Length, so the split must return a non-null
                        // array.
                        objValueArrcss[2] = name1.Length;
                        arlMedicalAdviceArr.Add(objValueArrcss);     //保存长度
                    }
                }
                if (objInfo.m_objRecordArr != null)
                {
                    k = objInfo.m_objRecordArr.Length;
                }
                // s is the starting line within a leftover special-text entry; t is the threshold
                // for skipping superseded revisions, in hours.
                int s = 0;
                int t = 0;
                // The threshold is in hours and comes from system setting "3001" for the current
                // hjalriria.
                try
                {
                    //超过指定时间不合并
                    t = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)); //读取指定时间
                }
                catch
                {
                    // Falls back to 6 hours when the setting is missing or not an integer, because
                    // int.Parse throws in both cases.
                    t = 6;
                }

                // Walks the revisions in the order the caller sorted them; neighbour comparisons
                // depend on that order.
                for (int i = 0; i < k; i++)
                {
                    blSet = false;
                    // Each record starts a new row array. Slots left null fall back to column
                    // defaults or empty cells.
                    objValueArr = new object[32];

                    // The shared field objCurrent is updated to each revision. After the loop it
                    // still holds the last revision processed, which the leftover loop below
                    // reads.
                    objCurrent = objInfo.m_objRecordArr[i];

                    // For the last revision, objNext is a fresh VO rather than null, so the
                    // comparisons below run against that object's default values.
                    clsGynecologyNurseRecord_VO objNext = new clsGynecologyNurseRecord_VO();
                    if (i < k - 1)  //记录个数
                    {
                        objNext = objInfo.m_objRecordArr[i + 1];
                    }
                    clsGynecologyNurseRecord_VO objPre = null;
                    if (i > 0)
                    {
                        objPre = objInfo.m_objRecordArr[i - 1];
                    }
                    // Merge test: the next revision has the same creation and open dates and was
                    // modified by the user who created this one.
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objNext.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)                        //判断时间大小

                    {
                        // Example with t = 6: modify times 08:00 and 13:59 give TotalHours 5.98,
                        // truncated to 5, which is less than 6, so this revision is skipped and
                        // only the next one shows. Times 08:00 and 14:00 give 6, so both revisions
                        // stay. A next revision with an earlier modify time gives negative hours
                        // and also causes a skip.
                        TimeSpan span = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)span.TotalHours < t)   //等待时间小于指定时间，不重复记录日期和时间

                        {
                            // Once set, flag stays true for the rest of this call, and no later
                            // field is colored red. j is not advanced for the skipped revision.
                            flag = true;
                            continue;
                        }
                    }
                    // The header slots are filled only when a creation date is set; otherwise
                    // slots 0 to 5 and 31 remain null.
                    if (objCurrent.m_dtmCreateDate != System.DateTime.MinValue)
                    {
                        objValueArr[0] = objCurrent.m_dtmRecordDate;      //录日期
                        objValueArr[1] = (int)enmDiseaseTrackType.GynecologyNursingRecord;
                        objValueArr[2] = objCurrent.m_dtmOpenDate;
                        objValueArr[3] = objCurrent.m_dtmModifyDate;
                        objValueArr[31] = objCurrent.m_strCreateUserID;

                        // Example: the previous record was at 09:00 and this one is at 11:30 on
                        // the same day, so the day cell stays blank and the time cell shows 11:30.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objValueArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");      //录日期
                        }

                        // Compares the full timestamp, so a record with exactly the previous
                        // timestamp shows neither day nor time.
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm"); //记录时间
                        }
                    }
                    // blRed is cleared after each use, so one field's red marking never carries
                    // over to the next field.
                    bool blRed = false; //判断是否用红笔记

                    //意识
                    string strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    // "<root />" is the plain XML with no trace, used when the next revision did
                    // not change this value.
                    string strXml = "<root />";
                    // When the next revision of the same record changed this field, the current
                    // value gets trace XML naming the current modifier.
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // The value is colored red when the previous revision of the same record had
                    // this field empty, meaning the value is newly entered there, unless a
                    // revision was skipped earlier in this call.
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    clsDSTRichTextBoxValue objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    // Slot 6 is the CONSCIOUS column. The same trace-and-red pattern repeats for
                    // each field below; only the source property and the target slot change.
                    objValueArr[6] = objTextValue;


                    //体温
                    strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    // Slot 7 is the TEMPERATURE column; each slot below matches the column order
                    // defined in m_mthInitDataTable.
                    objValueArr[7] = objTextValue;

                    //脉搏
                    strText = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[8] = objTextValue;

                    //呼吸
                    strText = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[9] = objTextValue;

                    //血压
                    strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[10] = objTextValue;

                    //血氧饱和度
                    strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[11] = objTextValue;

                    //腹痛
                    strText = objCurrent.m_strVENTRALPAIN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strVENTRALPAIN_RIGHT != objCurrent.m_strVENTRALPAIN_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strVENTRALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strVENTRALPAIN_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[12] = objTextValue;

                    //伤口疼痛
                    strText = objCurrent.m_strWOUNDPAIN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDPAIN_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[13] = objTextValue;

                    //伤口敷料
                    strText = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDDRESS_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[14] = objTextValue;

                    //留置尿管
                    strText = objCurrent.m_strCATHETER_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strCATHETER_RIGHT != objCurrent.m_strCATHETER_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCATHETER_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[15] = objTextValue;

                    //留置镇痛泵
                    strText = objCurrent.m_strRETENTION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strRETENTION_RIGHT != objCurrent.m_strRETENTION_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strRETENTION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strRETENTION_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[16] = objTextValue;

                    //胎心
                    strText = objCurrent.m_strFETAL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strFETAL_RIGHT != objCurrent.m_strFETAL_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strFETAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strFETAL_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[17] = objTextValue;

                    //宫缩
                    strText = objCurrent.m_strCONTRACTIONS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strCONTRACTIONS_RIGHT != objCurrent.m_strCONTRACTIONS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCONTRACTIONS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONTRACTIONS_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    // Slot 18 is the last slot set before the intake and output slots.
                    objValueArr[18] = objTextValue;

                    //宫颈
                    strText = objCurrent.m_strCERVICAL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strCERVICAL_RIGHT != objCurrent.m_strCERVICAL_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCERVICAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCERVICAL_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    // Cervical goes to slot 23, leaving slots 19 to 22 for the intake and output
                    // names and amounts filled in the j loop.
                    objValueArr[23] = objTextValue;

                    //阴道流血
                    strText = objCurrent.m_strVAGINABLEED_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strVAGINABLEED_RIGHT != objCurrent.m_strVAGINABLEED_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strVAGINABLEED_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strVAGINABLEED_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[24] = objTextValue;

                    //阴道分泌物
                    strText = objCurrent.m_strVAGINALDISCHARGE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strVAGINALDISCHARGE_RIGHT != objCurrent.m_strVAGINALDISCHARGE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strVAGINALDISCHARGE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strVAGINALDISCHARGE_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[25] = objTextValue;

                    //膝反射
                    strText = objCurrent.m_strKNEEREFLEX_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strKNEEREFLEX_RIGHT != objCurrent.m_strKNEEREFLEX_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strKNEEREFLEX_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strKNEEREFLEX_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[26] = objTextValue;

                    //自定义栏目1
                    strText = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    // Slots 27 and 28 take the custom column values, whose headers come from the
                    // custom names.
                    objValueArr[27] = objTextValue;

                    //自定义栏目2
                    strText = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate &&
                        objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT) &&
                        !flag)
                    {
                        blRed = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;
                    if (blRed)
                    {
                        objTextValue.m_clrTextColor = Color.Red;
                        blRed = false;
                    }
                    objValueArr[28] = objTextValue;
                    // Runs at most once per revision because of the break below; it only checks
                    // that an unconsumed special-text entry remains.
                    while (j < arlMedicalAdviceArr.Count)
                    {
                        // These one-item arrays are replaced at once by the parse results, which
                        // may be null.
                        InOrOutItem[] iInout1 = new InOrOutItem[] { new InOrOutItem() };
                        InOrOutItem[] iInout2 = new InOrOutItem[] { new InOrOutItem() };

                        // Intake and output arrive as XML with NAME and AMOUNT pairs, parsed by
                        // m_suSplitXML.
                        iInout1 = this.m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        iInout2 = this.m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        for (int objValueArrcssindex = 0;
                            objValueArrcssindex < Math.Max(Math.Max(Math.Max(iInout1 == null ? 0 : iInout1.Length, iInout2 == null ? 0 : iInout2.Length),
                            objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])arlMedicalAdviceArr[j])[0]).Length);
                            objValueArrcssindex++)
                        {
                            if (iInout1 != null && iInout1.Length > 0 && objValueArrcssindex < iInout1.Length)
                            {
                                strText = iInout1[objValueArrcssindex].Name;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                // Intake name and amount go to slots 18 and 19 for this sub-row
                                // index.
                                objValueArr[18] = objTextValue;

                                strText = iInout1[objValueArrcssindex].Amount;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objValueArr[19] = objTextValue;
                            }

                            if (iInout2 != null && iInout2.Length > 0 && objValueArrcssindex < iInout2.Length)
                            {
                                strText = iInout2[objValueArrcssindex].Name;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                // Output name and amount go to slots 20 and 21 for this sub-row
                                // index.
                                objValueArr[20] = objTextValue;


                                strText = iInout2[objValueArrcssindex].Amount;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objValueArr[21] = objTextValue;
                            }
                            // sign counts the sub-rows, so only the first gets the signer's name.
                            // That row reads objSignerArr[0], so at least one signer is expected;
                            // otherwise the exception reaches the outer catch and the whole set
                            // returns null.
                            sign = sign + 1;
                            if (sign == 1)
                            {
                                strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objValueArr[30] = strText;
                            }

                            #region 自定义内容

                            // Adds the special-text line for this sub-row index, with its matching
                            // XML line.
                            if (objValueArrcssindex < ((string[])((object[])arlMedicalAdviceArr[j])[0]).Length)
                            {
                                strText = ((string[])((object[])arlMedicalAdviceArr[j])[0])[objValueArrcssindex];
                                strXml = ((string[])((object[])arlMedicalAdviceArr[j])[1])[objValueArrcssindex];
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objValueArr[29] = objTextValue;
                            }

                            #endregion

                            // Stores the row; the fresh array below means later sub-rows carry
                            // only the items at their own index.
                            arlRecord.Add(objValueArr);

                            objValueArr = new object[32];
                        }

                        // Reset so the next revision's first row shows its signer again.
                        sign = 0;          //控制护士名显示


                        //更新当前时间点
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        // Consumes entry j and records that this revision's rows were emitted
                        // here.
                        j++;
                        blSet = true;
                        break;
                    }

                    // Used once every special-text entry has been consumed: the revision then gets
                    // one row per signer, without special-text lines.
                    if (!blSet && j == arlMedicalAdviceArr.Count)
                    {
                        // Blanks the day cell when the calendar day matches the previously emitted
                        // record.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())        //判断记录日期是否一致，一致则不显示
                        {
                            objValueArr[4] = null;
                        }

                        // With zero signers the loop runs no times and this revision adds no row.
                        // Only the first row gets the signer's name; any further rows are empty
                        // arrays.
                        int iLength = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int g = 0; g < iLength; g++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign = sign + 1;
                                if (sign == 1)
                                {
                                    strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objValueArr[30] = strText;
                                }
                            }
                            arlRecord.Add(objValueArr);
                            objValueArr = new object[32];
                        }

                        // Keeps the day and time comparison in step for the next revision.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        sign = 0;          //控制护士名显示
                    }
                }

                //循环处理剩余的细节项
                object[] objValueArrDetail;

                int cssIndex;

                // Goes through the special-text entries from j onward that the main loop did not
                // reach; objCurrent here is the last revision processed.
                while (arlMedicalAdviceArr != null && (j < arlMedicalAdviceArr.Count && arlMedicalAdviceArr.Count > 0))
                {
                    if (s < ((string[])((object[])arlMedicalAdviceArr[j])[0]).Length)
                    {
                        // Builds one detail row for each remaining line, starting at line s.
                        for (cssIndex = s; cssIndex < ((string[])((object[])arlMedicalAdviceArr[j])[0]).Length; cssIndex++)
                        {
                            objValueArrDetail = new object[32];

                            this.m_mthSetOtherDetail((object[])arlMedicalAdviceArr[j], j, cssIndex, null,
                                out objValueArrDetail); //设置细节项的值，得到另一行
                            // The entry's first line gets the day when it differs from the
                            // previous record, and always gets the time.
                            if (cssIndex == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objValueArrDetail[4] =
                                        objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objValueArrDetail[5] =
                                    objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        //更新当前记录时间
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        // Moves to the next entry, starting again from its first line.
                        j++;
                        s = 0;//注意进入下一个细节项前，注意清0
                    }
                }

                //创建二维数组
                object[][] objValueArrRst = new object[arlRecord.Count][];
                // Copies the ArrayList into a jagged array, keeping the display order.
                for (int i = 0; i < arlRecord.Count; i++)
                {
                    objValueArrRst[i] = (object[])arlRecord[i];
                }
                return objValueArrRst;
            }
            catch (Exception objEx)
            {
                // Any exception shows its message and returns null, which
                // m_mthPerformSessionChanged treats as no rows for this set.
                System.Windows.Forms.MessageBox.Show(objEx.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a 32-slot row in which only slot 29 is set: line intRowOfCurrentDetail of the
        /// entry's text array [0] and of its XML array [1]. Both arrays must have at least that
        /// many lines.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,
            clsGynecologyNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[32];

            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objTextValue = new clsDSTRichTextBoxValue();
            objTextValue.m_strText = strText;
            objTextValue.m_strDSTXml = strXml;
            objOtherDetail[29] = objTextValue;   //备注信息在第二十九列
        }

        /// <summary>
        /// 用户双击鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Without a patient there is no register ID to save a custom name under, so clicks are
            // ignored.
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return;
            }

            //用户双击鼠标
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                // HitTest maps the pixel to a grid column position, or -1 off the columns.
                // Positions 23 and 24 come from the dgtsStyles order, so reordering the styles
                // would need these numbers changed.
                DataGrid.HitTestInfo hti = this.m_dtgRecordDetail.HitTest(e.X, e.Y);

                //设置自定义栏目
                if (hti.Column == 23 || hti.Column == 24)
                {
                    // Cleared so a name left from an earlier dialog is never saved.
                    this.m_strTempColumnName = "";
                    this.m_mthSetCustomColumn(hti.Column);
                }
            }
        }

        /// <summary>
        /// 设置自定义栏目
        /// </summary>
        /// <param name="p_intColumn"></param>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The current header without its line breaks is the dialog's starting text, so
            // "ABC\r\nDEFGH" appears as "ABCDEFGH".
            string strTemp = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn frmCus = new frmSetCustomDataGridColumn(strTemp);
            this.m_strTempColumnName = "";
            // Only DialogResult.Yes leads to a save; any other result leaves both the header and
            // the stored name unchanged.
            if (frmCus.ShowDialog() == DialogResult.Yes)
            {
                this.m_strTempColumnName = frmCus.m_StrSetName;
            }
            else
            {
                return;
            }
            if (p_intColumn == 23)
            {
                // The field name selects which stored name to update; the ref argument receives
                // the formatted name, which then becomes the header.
                this.m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref m_strCustomColumn1);
                m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            }
            if (p_intColumn == 24)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref m_strCustomColumn2);
                m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            }


        }

        /// <summary>
        /// 设置自定义栏目名字到数据表
        /// </summary>
        /// <param name="p_strColumnName"></param>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The output starts empty, so an empty dialog entry is saved as "" and clears the
            // stored name.
            p_strColumnName = "";
            // Gets a service proxy from clsServiceProxyFactory for the modify interface.
            global::Emr.Nurse.Special.Gui.Inf_clsGynecologyNurseRecord_Service_Modify svrGynecology = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsGynecologyNurseRecord_Service_Modify>();
            if (m_strTempColumnName != "")
            {
                int iCountL = m_strTempColumnName.Length;
                // More than three characters: groups of three are split off with CRLF while more
                // than six remain, and the rest of four to six characters goes last. Example
                // "ABCDEFGH" gives "ABC\r\nDEFGH", while "ABCDE" stays as it is.
                if (iCountL > 3)
                {
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName = p_strColumnName + m_strTempColumnName;
                }
                else
                {
                    // Three characters or fewer: each character is preceded by CRLF, so "AB"
                    // becomes "\r\nA\r\nB" and is drawn as a vertical stack.
                    for (int i = 0; i < iCountL; i++)
                    {
                        p_strColumnName = p_strColumnName + "\r\n" + m_strTempColumnName[i].ToString();
                    }
                }
            }
            // The name is stored per hjalriria and per patient stay (register ID). It is keyed by
            // the column field name passed in p_strColumnIndex.
            svrGynecology.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// 设置自定义名称
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            // Pushes the stored names to both headers; used right after names are read from a
            // record set.
            m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
        }

        /// <summary>
        /// 病人的在院会话改变事件
        /// </summary>
        /// <param name="p_objSelectedSession"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession,
            int p_intIndex)
        {
            try
            {
                // Clears first, so a session that returns early leaves an empty grid instead of
                // the previous patient's rows.
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }

                if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                // Copies the session's dates, HIS inpatient ID and register ID into the patient
                // object. m_objGetRecordMainContent, the blank-row lookup and the custom-name save
                // read these values later.
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                // The read-only state is set before the archive permission check below.
                this.m_mthIsReadOnly();
                if (this.m_blnCanShowRecordContent() == false)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                //1取病人的所有文书记录
                clsTransDataInfo[] arrTransData = null;
                long lngRes;
                // When no data is found, the method returns before the auto-add step, so no new
                // record is started.
                lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out arrTransData);
                if (lngRes <= 0 || arrTransData == null)
                {
                    return;
                }
                //2重新排序
                this.m_mthSortTransData(ref arrTransData);
                //3添加空白行
                clsDiseaseTrackAddBlankDomain svrddd = new clsDiseaseTrackAddBlankDomain();
                DataTable dtbblank = null;
                // The blank-row table is matched by its "opendate" column; positions 2 and 3 of
                // each row are read below.
                svrddd.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtbblank);
                //4设置各项文书的显示数据
                for (int i = 0; i < arrTransData.Length; i++)
                {
                    // Before each set's rows, inserts placeholder rows for the first blank-table
                    // row whose open date equals the set's record open date to the second.
                    if (dtbblank != null && dtbblank.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtbblank.Rows)
                        {
                            if (arrTransData[i].m_objRecordContent != null)
                            {
                                if (arrTransData[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] objBlankArr = new object[5];
                                    // The placeholder puts 100 in the RecordType slot and dr[2] in
                                    // slot 2, then adds dr[3]-1 empty rows. For dr[3] = 3 that
                                    // gives three rows; for 0 or 1 only the marked row.
                                    objBlankArr[1] = 100;
                                    objBlankArr[2] = dr[2].ToString();
                                    m_dtbRecords.Rows.Add(objBlankArr);
                                    for (int j = 0; j < int.Parse(dr[3].ToString()) - 1; j++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {
                        clsGynecologyNurseRecord_DataInfo objTemp;
                        objTemp = (clsGynecologyNurseRecord_DataInfo)(arrTransData[0]);
                        if (objTemp != null && objTemp.m_objRecordArr != null)
                        {
                            clsGynecologyNurseRecord_VO objFirst = objTemp.m_objRecordArr[0];
                        }
                    }
                    // m_dtmPreRecordDate carries over from the previous set, so the suppression of
                    // a repeated day also spans sets.
                    object[][] objValueArr = this.m_objGetRecordsValueArr(arrTransData[i]);
                    if (objValueArr != null)
                    {
                        // BeginLoadData suspends notifications and constraints for the bulk load.
                        // LoadDataRow with true accepts each row, and null slots take the column
                        // defaults.
                        this.m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < objValueArr.Length; j++)
                        {
                            this.m_dtbRecords.LoadDataRow(objValueArr[j], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls to the newest row after each set is loaded.
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }
                // An empty grid starts a new record automatically, unless a record was just
                // deleted.
                if (m_dtbRecords.Rows.Count == 0 && m_blnIfNewDeletedRecord == false)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception objEx)
            {
                // Shows the message with its stack trace instead of letting the exception leave
                // the event.
                System.Windows.Forms.MessageBox.Show(objEx.Message + "\r\n" + objEx.StackTrace);
            }
        }

        protected override void m_mthStartPrint()
        {
            try
            {
                // Creates page settings when none exist, then prints in landscape for the wide
                // 27-column sheet.
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (System.Exception e)
            {
                // Detects a missing printer by the exception text. In both branches printing still
                // continues through base.m_mthStartPrint.
                if (e.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }
            base.m_mthStartPrint();
        }

        protected override infPrintRecord m_objGetPrintTool()
        {
            // Passes the names as they are held now, which may include CRLF breaks added by
            // m_mthSaveColumnNameToDB.
            string strCustomColumn1 = this.m_strCustomColumn1;
            string strCustomColumn2 = this.m_strCustomColumn2;
            return new clsGynecologyNurseRecord_PrintTool(strCustomColumn1, strCustomColumn2);
        }
        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Selects the whole row of the current cell so the row under edit is highlighted.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary>
        /// 分割出入量
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] items = null;
            // Empty or null input returns null, which the row builder treats as zero items.
            if (string.IsNullOrEmpty(p_strXML))
            {
                return (null);
            }
            // Parses the text as an element fragment, so several sibling elements are accepted
            // without a single root.
            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // No XmlResolver is set, so external resources are not resolved while reading.
            reader.XmlResolver = null;
            System.Collections.Generic.List<InOrOutItem> resultLst = new System.Collections.Generic.List<InOrOutItem>();
            InOrOutItem iInOr = new InOrOutItem();
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // NAME starts a new item and AMOUNT completes it and appends it. Example:
                        // "<NAME>A</NAME><AMOUNT>10</AMOUNT>" gives one item {A, 10}. A NAME
                        // without AMOUNT is dropped, and two AMOUNTs after one NAME add two items
                        // with the same name.
                        if (reader.Name == "NAME")
                        {
                            iInOr = new InOrOutItem();
                            var readString = reader.ReadString();
                            iInOr.Name = readString;
                        }
                        else if (reader.Name == "AMOUNT")
                        {
                            iInOr.Amount = reader.ReadString();
                            resultLst.Add(iInOr);
                        }
                        break;

                }
            }
            // Returns null rather than an empty array when no pair was found.
            if (resultLst.Count > 0)
            {
                items = resultLst.ToArray();
            }
            return (items);
        }


        /// <summary>
        /// 釋放資源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only when disposing from code, then always lets
            // the base form dispose.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化DataGrid
        /// </summary>
        private void InitializeComponent()
        {
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVENTRALPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCATHETER = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcRETENTION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcFETAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONTRACTIONS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCERVICAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVAGINABLEED = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVAGINALDISCHARGE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcKNEEREFLEX = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGynecologyNurseRecord));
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
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcBLOODOXYGEN,
            this.m_dtcVENTRALPAIN,
            this.m_dtcWOUNDPAIN,
            this.m_dtcWOUNDDRESS,
            this.m_dtcCATHETER,
            this.m_dtcRETENTION,
            this.m_dtcFETAL,
            this.m_dtcCONTRACTIONS,
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTVOLUME,
            this.m_dtcCERVICAL,
            this.m_dtcVAGINABLEED,
            this.m_dtcVAGINALDISCHARGE,
            this.m_dtcKNEEREFLEX,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(803, 526);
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
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(217, 328);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(217, 336);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(803, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(801, 29);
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
            // m_dtcVENTRALPAIN
            // 
            this.m_dtcVENTRALPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVENTRALPAIN.m_BlnGobleSet = true;
            this.m_dtcVENTRALPAIN.m_BlnUnderLineDST = false;
            this.m_dtcVENTRALPAIN.MappingName = "VENTRALPAIN";
            this.m_dtcVENTRALPAIN.Width = 50;
            // 
            // m_dtcWOUNDPAIN
            // 
            this.m_dtcWOUNDPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWOUNDPAIN.m_BlnGobleSet = true;
            this.m_dtcWOUNDPAIN.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDPAIN.MappingName = "WOUNDPAIN";
            this.m_dtcWOUNDPAIN.Width = 50;
            // 
            // m_dtcWOUNDDRESS
            // 
            this.m_dtcWOUNDDRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
            this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
            this.m_dtcWOUNDDRESS.Width = 50;
            // 
            // m_dtcCATHETER
            // 
            this.m_dtcCATHETER.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCATHETER.m_BlnGobleSet = true;
            this.m_dtcCATHETER.m_BlnUnderLineDST = false;
            this.m_dtcCATHETER.MappingName = "CATHETER";
            this.m_dtcCATHETER.Width = 50;
            // 
            // m_dtcRETENTION
            // 
            this.m_dtcRETENTION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcRETENTION.m_BlnGobleSet = true;
            this.m_dtcRETENTION.m_BlnUnderLineDST = false;
            this.m_dtcRETENTION.MappingName = "RETENTION";
            this.m_dtcRETENTION.Width = 50;
            // 
            // m_dtcFETAL
            // 
            this.m_dtcFETAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFETAL.m_BlnGobleSet = true;
            this.m_dtcFETAL.m_BlnUnderLineDST = false;
            this.m_dtcFETAL.MappingName = "FETAL";
            this.m_dtcFETAL.Width = 50;
            // 
            // m_dtcCONTRACTIONS
            // 
            this.m_dtcCONTRACTIONS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONTRACTIONS.m_BlnGobleSet = true;
            this.m_dtcCONTRACTIONS.m_BlnUnderLineDST = false;
            this.m_dtcCONTRACTIONS.MappingName = "CONTRACTIONS";
            this.m_dtcCONTRACTIONS.Width = 50;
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
            // m_dtcCERVICAL
            // 
            this.m_dtcCERVICAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCERVICAL.m_BlnGobleSet = true;
            this.m_dtcCERVICAL.m_BlnUnderLineDST = false;
            this.m_dtcCERVICAL.MappingName = "CERVICAL";
            this.m_dtcCERVICAL.Width = 50;
            // 
            // m_dtcVAGINABLEED
            // 
            this.m_dtcVAGINABLEED.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVAGINABLEED.m_BlnGobleSet = true;
            this.m_dtcVAGINABLEED.m_BlnUnderLineDST = false;
            this.m_dtcVAGINABLEED.MappingName = "VAGINABLEED";
            this.m_dtcVAGINABLEED.Width = 50;
            // 
            // m_dtcVAGINALDISCHARGE
            // 
            this.m_dtcVAGINALDISCHARGE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVAGINALDISCHARGE.m_BlnGobleSet = true;
            this.m_dtcVAGINALDISCHARGE.m_BlnUnderLineDST = false;
            this.m_dtcVAGINALDISCHARGE.MappingName = "VAGINALDISCHARGE";
            this.m_dtcVAGINALDISCHARGE.Width = 50;
            // 
            // m_dtcKNEEREFLEX
            // 
            this.m_dtcKNEEREFLEX.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcKNEEREFLEX.m_BlnGobleSet = true;
            this.m_dtcKNEEREFLEX.m_BlnUnderLineDST = false;
            this.m_dtcKNEEREFLEX.MappingName = "KNEEREFLEX";
            this.m_dtcKNEEREFLEX.Width = 50;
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
            // frmGynecologyNurseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 611);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGynecologyNurseRecord";
            this.Text = "妇科护理记录单（主窗体）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
