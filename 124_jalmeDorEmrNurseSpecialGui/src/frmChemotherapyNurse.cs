/*
 * Shows a patient's chemotherapy nursing records in a grid of 28 columns and builds print data for
 * them, on top of the record handling of frmRecordsBase. When a session is chosen,
 * m_mthPerformSessionChanged clears the grid, fetches the trn data for the register ID, inserts
 * configured blank rows, and calls m_objGetRecordsValueArr once per trn to turn each revision list
 * into grid rows. That method hides revisions superseded within a configured number of hours, tags
 * changed fields with DST markup and newly filled ones in red, and spreads long special notes over
 * extra rows. It also fills arlCustom and RecordsArr, the shared state that m_lngSubPrint turns
 * into report tables. A confirmed sub form or a removal reloads the whole session rather than
 * editing rows in place.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using static jalmeDor.Base.Control.ctlRichTextBox;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public partial class frmChemotherapyNurse : frmRecordsBase
    {
        #region 列

        /// <summary>
        /// Plain text columns for the day and time cells, mapped to RecordDateofDay and RecordTime;
        /// m_objGetRecordsValueArr fills them only on the first row of a revision, never on
        /// continuation rows.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        private DataGridTextBoxColumn clmCreateTime;

        /// <summary>
        /// Rich text columns for cells 6 to 25 of a row. Each cell holds a clsDSTRichTextBoxValue
        /// whose text, DST markup and colour come from m_objGetRecordsValueArr.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private cltDataGridDSTRichTextBox m_dtcTNIQUID;
        private cltDataGridDSTRichTextBox m_dtcORAL;
        private cltDataGridDSTRichTextBox m_dtcURINE;
        private cltDataGridDSTRichTextBox m_dtcVOMIT;
        /// <summary>
        /// This column and m_dtcCUSTOM1 to m_dtcCUSTOM4 take their headers from the custom names
        /// carried by the loaded records, through m_mthSetCustomColumnName;
        /// m_mthClearPatientRecordInfo blanks them.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcSICCHASIA;
        private cltDataGridDSTRichTextBox m_dtcCELIODYNIA;
        private cltDataGridDSTRichTextBox m_dtcORALMUCOSA;
        private cltDataGridDSTRichTextBox m_dtcLIMBSPARALYSIS;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM4;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        /// <summary>
        /// Holds one piece of the split special note per grid row; it is made read-only in
        /// m_mthInitDataTable.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;

        /// <summary>
        /// Shows the signers' last names; its mapping name "ExecuseSign" must match the table
        /// column of that spelling added in m_mthInitDataTable.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;

        /// <summary>
        /// Fields 1 to 5 hold the custom names of the last record read by m_objGetRecordsValueArr,
        /// field 1 for OUTCUSTOM1 and fields 2 to 5 for CUSTOM1 to CUSTOM4. All six are passed to
        /// the editor form, and clearing the grid does not reset them.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        private string m_strCustomColumn5 = "";
        private string m_strCustomColumn6 = "";
        private string m_strTempColumnName = "";

        #endregion

        private DataTable dtTempTable;
        /// <summary>
        /// Compared with each record date to decide whether day and time text is written;
        /// m_mthClearRecordInfo sets it to DateTime.MinValue.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Holds a string[5] of custom names (OUTCUSTOM1 and CUSTOM1 to CUSTOM4, line breaks
        /// removed) for each row, in the same order as RecordsArr.
        /// </summary>
        private ArrayList arlCustom;
        /// <summary>
        /// Every object[28] row built during the current load, blank marker rows excluded, in the
        /// order the rows were added to the grid.
        /// </summary>
        private object[][] RecordsArr;
        /// <summary>
        /// The revision being turned into a row in the m_objGetRecordsValueArr loop.
        /// </summary>
        private clsChemotherapy_VO objCurrent;

        public frmChemotherapyNurse()
        {
            InitializeComponent();
            dtTempTable = new DataTable("RecordDetail");
            // These sizes are set after InitializeComponent, so they replace its 825 by 648 client
            // area and 800 by 561 grid.
            Size = new System.Drawing.Size(816, 544);
            m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500);
        }

        /// <summary>
        /// Defines the grid table's 28 columns. Their order is the index layout of every object[28]
        /// row built in m_objGetRecordsValueArr and read in m_objGetRecordMainContent and
        /// m_lngSubPrint: 0 record date, 1 type, 2 open date, 3 modify date, 4 day text, 5 time
        /// text, 6 to 25 rich text fields, 26 signers, 27 creator ID. Adding or moving a column
        /// means changing every one of those indexes.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Columns added by name alone are string columns, so the DateTime values stored in
            // RecordDate, OpenDate and ModifyDate are held as text and must be parsed when read
            // back.
            p_dtbRecordTable.Columns.Add("RecordDate");
            DataColumn RecordType = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(RecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // An empty-string default means cells left null in a loaded row, as on continuation
            // and blank rows, show as empty text rather than DBNull.
            DataColumn RecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            RecordDateofDay.DefaultValue = "";
            DataColumn RecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            RecordTime.DefaultValue = "";
            // Field columns store clsDSTRichTextBoxValue objects instead of text, so the
            // cltDataGridDSTRichTextBox column styles get the text, the markup and the colour
            // together.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNIQUID", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VOMIT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SICCHASIA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CELIODYNIA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORALMUCOSA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBSPARALYSIS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM4", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn dtcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dtcExecuteSign.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // The special note cells are read-only in the grid; their content comes only from
            // splitting the stored note.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            //表格默认列设置
            m_mthSetControl(clmRecordDateofDay);
            m_mthSetControl(clmCreateTime);

            m_mthSetControl(m_dtcTEMPERATURE);
            m_mthSetControl(m_dtcPULSE);
            m_mthSetControl(m_dtcBREATHING);
            m_mthSetControl(m_dtcBLOODPRESS);
            m_mthSetControl(m_dtcCONSCIOUS);
            m_mthSetControl(m_dtcTNBLOOD);
            m_mthSetControl(m_dtcTNIQUID);
            m_mthSetControl(m_dtcORAL);
            m_mthSetControl(m_dtcURINE);
            m_mthSetControl(m_dtcVOMIT);
            m_mthSetControl(m_dtcOUTCUSTOM1);
            m_mthSetControl(m_dtcSICCHASIA);
            m_mthSetControl(m_dtcCELIODYNIA);
            m_mthSetControl(m_dtcORALMUCOSA);
            m_mthSetControl(m_dtcLIMBSPARALYSIS);
            m_mthSetControl(m_dtcCUSTOM1);
            m_mthSetControl(m_dtcCUSTOM2);
            m_mthSetControl(m_dtcCUSTOM3);
            m_mthSetControl(m_dtcCUSTOM4);
            m_mthSetControl(m_dtcSPECIAL);

            m_mthSetControl(clmExecuteSign);
            // Headers use line breaks to stack characters and units vertically; the leading breaks
            // push short headers down so they line up with the taller stacked ones.
            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";

            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";

            m_dtcTNIQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
            m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
            m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";
            m_dtcURINE.HeaderText = "\r\n\r\n  尿";
            m_dtcVOMIT.HeaderText = "  呕\r\n\r\n\r\n\r\n  吐";
            // At this point the custom names are still the field defaults or the previous load's
            // values; the loaded names are applied later by m_mthSetCustomColumnName.
            m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;

            m_dtcSICCHASIA.HeaderText = " 恶\r\n\r\n\r\n\r\n  心";
            m_dtcCELIODYNIA.HeaderText = " 腹\r\n\r\n\r\n\r\n  痛";
            m_dtcORALMUCOSA.HeaderText = "  口\r\n  腔\r\n\r\n  粘\r\n  膜";
            m_dtcLIMBSPARALYSIS.HeaderText = "手\r\n足\r\n麻\r\n痹";
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn2;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn3;
            m_dtcCUSTOM3.HeaderText = m_strCustomColumn4;
            m_dtcCUSTOM4.HeaderText = m_strCustomColumn5;

            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// Resets the per-load state: with RecordsArr and arlCustom set to null, the next
        /// m_objGetRecordsValueArr call starts both fresh, so their entries stay paired by index.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            //清除打印记录的时间
            m_dtmPreRecordDate = DateTime.MinValue;
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            this.RecordsArr = null;
            this.arlCustom = null;
        }
        /// <summary>
        /// Wraps a field's text as DST markup tagged with the modifier's ID and name, in black on
        /// white; the field builders use it when the same field changes in the next revision of a
        /// record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Gives the base form a records domain of the Chemotherapy type.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.Chemotherapy);
        }

        /// <summary>
        /// Builds the record header for a grid row from its cell values. Any record type yields a
        /// clsChemotherapy_VO, because the fallback below creates one when the switch does not.
        /// With no current patient it shows a message and returns null.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent l_objTrackContent = null;

            enmDiseaseTrackType RecordType = (enmDiseaseTrackType)p_intRecordType;
            switch (RecordType)
            {
                case enmDiseaseTrackType.ChemotherapyNursingRecord:
                    l_objTrackContent = new clsChemotherapy_VO();
                    break;
            }
            if (l_objTrackContent == null)
            {
                l_objTrackContent = new clsChemotherapy_VO();
            }
            if (m_ObjCurrentEmrPatient != null)
            {
                l_objTrackContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            l_objTrackContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Cells 0, 2 and 3 come from string-typed columns, so they are cast to string and
            // parsed back to dates; cell 27 is the creator ID.
            l_objTrackContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            l_objTrackContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            l_objTrackContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            l_objTrackContent.m_strCreateUserID = (string)p_objDataArr[27];
            return l_objTrackContent;
        }

        private void frmVesselShrinkRecord_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only ChemotherapyNursingRecord gets an editor, which receives the six custom names so
        /// its labels match the grid's custom columns; any other type gets null.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType RecordType = (enmDiseaseTrackType)p_intRecordType;
            switch (RecordType)
            {
                case enmDiseaseTrackType.ChemotherapyNursingRecord:
                    return new frmChemotherapyNurse_Con(m_strCustomColumn1, m_strCustomColumn2, m_strCustomColumn3, m_strCustomColumn4, m_strCustomColumn5, m_strCustomColumn6);
            }
            return null;
        }

        /// <summary>
        /// 处理点击了 "确定" 按钮时发生的事件
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // The whole session is reloaded instead of patching rows, so hiding, red marking,
            // split notes and RecordsArr are all rebuilt from the stored data.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // A removal also reloads the session; no single row is taken out of the table here.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // The editor comes from m_frmGetRecordForm, so only ChemotherapyNursingRecord is
            // expected here; it is pointed at the record created at p_dtmCreateRecordTime for the
            // current patient.
            frmDiseaseTrackBase l_frmSubForm = m_frmGetRecordForm(p_intRecordType);
            l_frmSubForm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(l_frmSubForm, p_intRecordType, true);
        }

        /// <summary>
        /// Empties the grid and the per-load state and blanks the five custom headers; the
        /// m_strCustomColumn fields keep their values until the next load overwrites them.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            //清空病人记录
            m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            m_dtcOUTCUSTOM1.HeaderText = "";
            m_dtcCUSTOM1.HeaderText = "";
            m_dtcCUSTOM2.HeaderText = "";
            m_dtcCUSTOM3.HeaderText = "";
            m_dtcCUSTOM4.HeaderText = "";
        }

        private void mniAppend_Click(object sender, EventArgs e)
        {
            // The menu item adds a new record of the chemotherapy nursing type through the base
            // form.
            m_mthAddNewRecord((int)enmDiseaseTrackType.ChemotherapyNursingRecord);
        }

        /// <summary>
        /// Converts one trn's revision list into grid rows, in array order. Each shown revision
        /// gives one row carrying cells 0 to 27; a special note split into n pieces adds n minus 1
        /// rows that carry only cell 25. A revision is hidden when the next one belongs to the same
        /// record, was saved by its creator, and came less than the configured window later. The
        /// rows are returned and also appended to RecordsArr.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            object[] objRecord;
            try
            {
                ArrayList arlValues = new ArrayList();
                ArrayList arlDetails = new ArrayList();
                // arlCustom and RecordsArr collect across the calls of one load and are reset by
                // m_mthClearRecordInfo, so printing pairs entries in the same order.
                if (arlCustom == null)
                {
                    arlCustom = new ArrayList();
                }
                // arlCustom may already hold entries from earlier trn of the same load;
                // intCustomBase marks where this call's entries start, so RemoveRange only removes
                // entries of this call.
                int intCustomBase = arlCustom.Count;
                // Advances once per revision, hidden or shown, so it always equals the loop index
                // and selects the arlDetails entry of the current revision.
                int intRecordValueIndex = 0;//当前记录的总数

                int intTotalRecords = 0;

                bool blnIsDelete = false;
                clsChemotherapy_DataInfo l_objChemo = new clsChemotherapy_DataInfo();
                // The cast means the argument must be a clsChemotherapy_DataInfo; any other type
                // throws and ends in the catch below.
                l_objChemo = (clsChemotherapy_DataInfo)p_objTransDataInfo;
                if (l_objChemo.m_objRecordArr == null && l_objChemo.m_objDetailArr == null)
                {
                    // The caller skips a null result, so no rows are added for this trn. If only
                    // m_objRecordArr is null the method continues and returns an empty array.
                    return null;
                }
                if (l_objChemo.m_objRecordArr != null)
                {
                    String DetailContent = "";
                    String template_id = "";
                    for (int i = 0; i < l_objChemo.m_objRecordArr.Length; i++)
                    {
                        clsChemotherapy_VO objChemo = l_objChemo.m_objRecordArr[i];
                        object[] objDetail = new object[3];
                        DetailContent = l_objChemo.m_objRecordArr[i].m_strSPECIAL_RIGHT;
                        template_id = l_objChemo.m_objRecordArr[i].m_strSPECIAL_XML;
                        string[] DetailsArr;
                        string[] XmlArr;
                        // Splits the special note and its markup by bytes, passing 38; DetailsArr
                        // and XmlArr are read together by index, and their length decides how many
                        // grid rows the revision takes.
                        clsXmlTool.m_mthSplitXmlByBytes(DetailContent, template_id, 38, out DetailsArr, out XmlArr);
                        // Each arlDetails entry is an object[3]: the text pieces, the markup
                        // pieces and the piece count, the count being what RemoveRange uses when
                        // the revision is hidden.
                        objDetail[0] = DetailsArr;
                        objDetail[1] = XmlArr;
                        objDetail[2] = DetailsArr.Length;
                        arlDetails.Add(objDetail);
                        // arlCustom gets one entry per special-note piece; pieces of revisions
                        // hidden later are removed again below. The print code uses it only when
                        // its count equals RecordsArr.Length.
                        for (int j = 0; j < DetailsArr.Length; j++)
                        {
                            string[] strDetail = new string[5];
                            // Line breaks are removed from the names kept for printing, while the
                            // m_strCustomColumn fields below keep them for the grid headers.
                            strDetail[0] = objChemo.m_strOUTCUSTOM1_NAME.Replace("\r\n", "");
                            strDetail[1] = objChemo.m_strCUSTOM1_NAME.Replace("\r\n", "");
                            strDetail[2] = objChemo.m_strCUSTOM2_NAME.Replace("\r\n", "");
                            strDetail[3] = objChemo.m_strCUSTOM3_NAME.Replace("\r\n", "");
                            strDetail[4] = objChemo.m_strCUSTOM4_NAME.Replace("\r\n", "");
                            arlCustom.Add(strDetail);
                        }
                        // Every iteration overwrites the names, so after the loop they are the
                        // last record's, and the headers are set once, on the last iteration.
                        // Across several trn the last trn that has records decides.
                        this.m_strCustomColumn1 = objChemo.m_strOUTCUSTOM1_NAME;
                        m_strCustomColumn2 = objChemo.m_strCUSTOM1_NAME;
                        m_strCustomColumn3 = objChemo.m_strCUSTOM2_NAME;
                        m_strCustomColumn4 = objChemo.m_strCUSTOM3_NAME;
                        m_strCustomColumn5 = objChemo.m_strCUSTOM4_NAME;
                        if (i == l_objChemo.m_objRecordArr.Length - 1)
                        {
                            m_mthSetCustomColumnName();
                        }

                    }

                }

                if (l_objChemo.m_objRecordArr != null)
                {
                    intTotalRecords = l_objChemo.m_objRecordArr.Length;
                }

                // Holds the hiding window in whole hours that is compared with the truncated gap
                // between two revisions.
                int intMin = 0;
                try
                {
                    // Setting "3001" is the hiding window in whole hours for the current hjalriria.
                    // If reading or parsing it fails, the window is 6.
                    intMin = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intMin = 6;
                }
                // Each revision either is hidden (continue) or produces its main row plus
                // continuation rows.
                for (int i = 0; i < intTotalRecords; i++)
                {
                    objRecord = new object[28];
                    this.objCurrent = l_objChemo.m_objRecordArr[i];
                    // For the last revision next is a new empty VO rather than null, so the null
                    // checks below always pass and the comparisons run against that empty VO.
                    clsChemotherapy_VO next = new clsChemotherapy_VO();
                    if (i < intTotalRecords - 1)
                    {
                        next = l_objChemo.m_objRecordArr[i + 1];
                    }
                    // pre stays null for the first revision, so red marking never applies to it.
                    clsChemotherapy_VO pre = null;
                    if (i > 0)
                    {
                        pre = l_objChemo.m_objRecordArr[i - 1];
                    }
                    // Same record means equal create and open dates. Example with a window of 6:
                    // revisions of one record saved by its creator at 08:00 and 13:59 differ by
                    // 5.98 hours, cast to 5, so the 08:00 one is hidden; at 14:00 the gap is 6 and
                    // both show. A next revision with an earlier modify date gives a negative span
                    // and also hides the current one.
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts;
                        ts = next.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < intMin)
                        {
                            // blnIsDelete stays true until the next shown revision has been built,
                            // so only that revision gets no red text.
                            blnIsDelete = true;
                            // Entries of shown revisions so far equal arlValues.Count, so the
                            // hidden revision's block starts at intCustomBase plus that count.
                            // Example: pieces A 2, B 1, C 3 give [A,A,B,C,C,C]; if A is hidden,
                            // RemoveRange(0, 2) leaves [B,C,C,C], which lines up with the four
                            // rows B and C produce.
                            arlCustom.RemoveRange(intCustomBase + arlValues.Count, (int)((object[])arlDetails[intRecordValueIndex])[2]);
                            intRecordValueIndex++;
                            continue;
                        }
                    }

                    // A revision without a create date gets no date, type, open, modify, day, time
                    // or creator cells; its field cells are still filled.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objRecord[0] = objCurrent.m_dtmRecordDate;
                        // Cell 1 marks the row as a chemotherapy record, unlike the blank marker
                        // rows, which carry 100.
                        objRecord[1] = (int)enmDiseaseTrackType.ChemotherapyNursingRecord;
                        objRecord[2] = objCurrent.m_dtmOpenDate;
                        objRecord[3] = objCurrent.m_dtmModifyDate;
                        objRecord[27] = objCurrent.m_strCreateUserID;
                        // Day text is written only when the record's day differs from
                        // m_dtmPreRecordDate's day; after a clear that field is DateTime.MinValue,
                        // so any real date is written, as "yyyy-MM-dd".
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecord[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }

                        // Time text is compared with the full date and time, so it is written as
                        // "HH:mm" whenever the two values differ at all.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    bool Load = false;
                    string content;
                    string xmlText;

                    //一般情况:
                    content = objCurrent.m_strTEMPERATURE_RIGHT;
                    // A bare root element is the markup for a field with no tracked change.
                    xmlText = "<root" + "\t" + "/>";
                    // If the next revision of the same record has different text in this field,
                    // this revision's text is wrapped in DST markup with its modifier. The same
                    // pattern repeats for every field below, each written to its own cell from 6
                    // to 24.
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // Red text marks a field that was empty in the previous revision of the same
                    // record. It is not applied to the revision shown right after a hidden one.
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strTEMPERATURE_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_TEMPERATURE = new clsDSTRichTextBoxValue();
                    p_TEMPERATURE.m_strText = content;
                    p_TEMPERATURE.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_TEMPERATURE.m_clrTextColor = Color.Red;
                        // Load is reset after use because one flag is reused for every field of
                        // the row.
                        Load = false;
                    }
                    // Cell 6 is the TEMPERATURE column; cells 7 to 24 follow the column order set
                    // in m_mthInitDataTable.
                    objRecord[6] = p_TEMPERATURE;

                    content = objCurrent.m_strPULSE_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strPULSE_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_PULSE = new clsDSTRichTextBoxValue();
                    p_PULSE.m_strText = content;
                    p_PULSE.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_PULSE.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[7] = p_PULSE;

                    content = objCurrent.m_strBREATHING_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strBREATHING_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_BREATHING = new clsDSTRichTextBoxValue();
                    p_BREATHING.m_strText = content;
                    p_BREATHING.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_BREATHING.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[8] = p_BREATHING;

                    content = objCurrent.m_strBLOODPRESS_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strBLOODPRESS_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_BLOODPRESS = new clsDSTRichTextBoxValue();
                    p_BLOODPRESS.m_strText = content;
                    p_BLOODPRESS.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_BLOODPRESS.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[9] = p_BLOODPRESS;

                    content = objCurrent.m_strCONSCIOUS_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strCONSCIOUS_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_CONSCIOUS = new clsDSTRichTextBoxValue();
                    p_CONSCIOUS.m_strText = content;
                    p_CONSCIOUS.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_CONSCIOUS.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[10] = p_CONSCIOUS;


                    content = objCurrent.m_strTNBLOOD_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strTNBLOOD_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_TNBLOOD = new clsDSTRichTextBoxValue();
                    p_TNBLOOD.m_strText = content;
                    p_TNBLOOD.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_TNBLOOD.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[11] = p_TNBLOOD;

                    // Cell 12, shown in the TNIQUID column, reads the VO's m_strTNQUID_RIGHT
                    // field.
                    content = objCurrent.m_strTNQUID_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strTNQUID_RIGHT != objCurrent.m_strTNQUID_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strTNQUID_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strTNQUID_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_TNIQUID = new clsDSTRichTextBoxValue();
                    p_TNIQUID.m_strText = content;
                    p_TNIQUID.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_TNIQUID.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[12] = p_TNIQUID;

                    content = objCurrent.m_strORAL_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strORAL_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_ORAL = new clsDSTRichTextBoxValue();
                    p_ORAL.m_strText = content;
                    p_ORAL.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_ORAL.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[13] = p_ORAL;

                    content = objCurrent.m_strURINE_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strURINE_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_URINE = new clsDSTRichTextBoxValue();
                    p_URINE.m_strText = content;
                    p_URINE.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_URINE.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[14] = p_URINE;

                    content = objCurrent.m_strVOMIT_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strVOMIT_RIGHT != objCurrent.m_strVOMIT_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strVOMIT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strVOMIT_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_VOMIT = new clsDSTRichTextBoxValue();
                    p_VOMIT.m_strText = content;
                    p_VOMIT.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_VOMIT.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[15] = p_VOMIT;
                    // Cell 16 is the first custom field, whose header comes from
                    // m_strCustomColumn1.
                    content = objCurrent.m_strOUTCUSTOM1_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strOUTCUSTOM1_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_outcustom1 = new clsDSTRichTextBoxValue();
                    p_outcustom1.m_strText = content;
                    p_outcustom1.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_outcustom1.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[16] = p_outcustom1;

                    content = objCurrent.m_strSICCHASIA_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strSICCHASIA_RIGHT != objCurrent.m_strSICCHASIA_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strSICCHASIA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strSICCHASIA_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_SICCHASIA = new clsDSTRichTextBoxValue();
                    p_SICCHASIA.m_strText = content;
                    p_SICCHASIA.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_SICCHASIA.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[17] = p_SICCHASIA;

                    content = objCurrent.m_strCELIODYNIA_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strCELIODYNIA_RIGHT != objCurrent.m_strCELIODYNIA_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strCELIODYNIA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strCELIODYNIA_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_CELIODYNIA = new clsDSTRichTextBoxValue();
                    p_CELIODYNIA.m_strText = content;
                    p_CELIODYNIA.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_CELIODYNIA.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[18] = p_CELIODYNIA;

                    content = objCurrent.m_strORALMUCOSA_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strORALMUCOSA_RIGHT != objCurrent.m_strORALMUCOSA_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strORALMUCOSA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strORALMUCOSA_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_ORALMUCOSA = new clsDSTRichTextBoxValue();
                    p_ORALMUCOSA.m_strText = content;
                    p_ORALMUCOSA.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_ORALMUCOSA.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[19] = p_ORALMUCOSA;

                    content = objCurrent.m_strLIMBSPARALYSIS_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strLIMBSPARALYSIS_RIGHT != objCurrent.m_strLIMBSPARALYSIS_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strLIMBSPARALYSIS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strLIMBSPARALYSIS_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_LIMBSPARALYSIS = new clsDSTRichTextBoxValue();
                    p_LIMBSPARALYSIS.m_strText = content;
                    p_LIMBSPARALYSIS.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_LIMBSPARALYSIS.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[20] = p_LIMBSPARALYSIS;

                    // Cells 21 to 24 are CUSTOM1 to CUSTOM4, whose headers come from
                    // m_strCustomColumn2 to m_strCustomColumn5.
                    content = objCurrent.m_strCUSTOM1_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strCUSTOM1_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_Custom1 = new clsDSTRichTextBoxValue();
                    p_Custom1.m_strText = content;
                    p_Custom1.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_Custom1.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[21] = p_Custom1;

                    content = objCurrent.m_strCUSTOM2_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strCUSTOM2_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_Custom2 = new clsDSTRichTextBoxValue();
                    p_Custom2.m_strText = content;
                    p_Custom2.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_Custom2.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[22] = p_Custom2;

                    content = objCurrent.m_strCUSTOM3_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strCUSTOM3_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_Custom3 = new clsDSTRichTextBoxValue();
                    p_Custom3.m_strText = content;
                    p_Custom3.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_Custom3.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[23] = p_Custom3;

                    content = objCurrent.m_strCUSTOM4_RIGHT;
                    xmlText = "<root" + "\t" + "/>";
                    if (next != null && next.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next.m_dtmOpenDate == objCurrent.m_dtmOpenDate && next.m_strCUSTOM4_RIGHT != objCurrent.m_strCUSTOM4_RIGHT)
                    {
                        xmlText = m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pre != null && pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pre.m_strCUSTOM4_RIGHT) && !blnIsDelete)
                    {
                        Load = true;
                    }
                    clsDSTRichTextBoxValue p_Custom4 = new clsDSTRichTextBoxValue();
                    p_Custom4.m_strText = content;
                    p_Custom4.m_strDSTXml = xmlText;
                    if (Load)
                    {
                        p_Custom4.m_clrTextColor = Color.Red;
                        Load = false;
                    }
                    objRecord[24] = p_Custom4;

                    //签名
                    content = "";
                    // Each signer's last name is followed by a space, so the text ends with a
                    // trailing space. A record without signers leaves the cell empty.
                    for (int k = 0; objCurrent.objSignerArr != null && k < objCurrent.objSignerArr.Length; k++)
                    {
                        content = content + objCurrent.objSignerArr[k].objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                    // Cell 26 is the signer text, shown in the ExecuseSign column.
                    objRecord[26] = content;

                    // The first piece of the split note goes into the revision's main row at cell
                    // 25.
                    content = ((string[])((object[])arlDetails[intRecordValueIndex])[0])[0];
                    xmlText = ((string[])((object[])arlDetails[intRecordValueIndex])[1])[0];
                    clsDSTRichTextBoxValue p_SPECIAL_RIGHT = new clsDSTRichTextBoxValue();
                    p_SPECIAL_RIGHT.m_strText = content;
                    p_SPECIAL_RIGHT.m_strDSTXml = xmlText;
                    objRecord[25] = p_SPECIAL_RIGHT;
                    arlValues.Add(objRecord);

                    // Remaining pieces each become a row right after the main row, so a long note
                    // continues down the special column.
                    if (((string[])((object[])arlDetails[intRecordValueIndex])[0]).Length > 1)
                    {
                        for (int j = 1; j < ((string[])((object[])arlDetails[intRecordValueIndex])[0]).Length; j++)
                        {
                            // Continuation rows carry only cell 25; their other cells stay null
                            // and load as column defaults or DBNull, so day, time and signer cells
                            // show empty.
                            objRecord = new object[28];
                            content = ((string[])((object[])arlDetails[intRecordValueIndex])[0])[j];
                            xmlText = ((string[])((object[])arlDetails[intRecordValueIndex])[1])[j];
                            p_SPECIAL_RIGHT = new clsDSTRichTextBoxValue();
                            p_SPECIAL_RIGHT.m_strText = content;
                            p_SPECIAL_RIGHT.m_strDSTXml = xmlText;
                            objRecord[25] = p_SPECIAL_RIGHT;
                            arlValues.Add(objRecord);
                        }
                    }


                    blnIsDelete = false;
                    intRecordValueIndex++;
                }
                // The ArrayList of rows is copied into the jagged array form the base form and
                // RecordsArr use.
                object[][] RecordContentArr = new object[arlValues.Count][];
                for (int i = 0; i < arlValues.Count; i++)
                {
                    RecordContentArr[i] = (object[])arlValues[i];
                }
                // Each call appends its rows to RecordsArr, so after a session load it holds the
                // rows of every trn, and those are what printing uses.
                if (this.RecordsArr != null)
                {
                    object[][] objAllArr = new object[this.RecordsArr.Length + RecordContentArr.Length][];
                    this.RecordsArr.CopyTo(objAllArr, 0);
                    RecordContentArr.CopyTo(objAllArr, this.RecordsArr.Length);
                    this.RecordsArr = objAllArr;
                }
                else
                {
                    this.RecordsArr = RecordContentArr;
                }
                // Only this call's rows are returned for the grid, while RecordsArr keeps the rows
                // accumulated over the whole load.
                return RecordContentArr;
            }
            catch (Exception ex)
            {
                // Any exception shows its message and returns null, so the caller adds no rows for
                // this trn.
                MessageBox.Show(ex.Message);
                return null;
            }

        }

        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,
            clsChemotherapy_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[28];
            string SPECIAL_RIGHT = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string SPECIAL_XML = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue p_TNO_Cough = new clsDSTRichTextBoxValue();
            p_TNO_Cough.m_strText = SPECIAL_RIGHT;
            p_TNO_Cough.m_strDSTXml = SPECIAL_XML;
            objOtherDetail[25] = p_TNO_Cough;
        }

        /// <summary>
        /// Headers shift by one: custom name 1 labels OUTCUSTOM1, and names 2 to 5 label CUSTOM1 to
        /// CUSTOM4.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn2;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn3;
            m_dtcCUSTOM3.HeaderText = m_strCustomColumn4;
            m_dtcCUSTOM4.HeaderText = m_strCustomColumn5;
        }

        /// <summary>
        /// Reloads the grid for the chosen session. It clears everything first, copies the
        /// session's IDs and dates onto the current patient, checks read access, fetches and sorts
        /// the trn, then for each trn adds matching blank rows followed by the rows from
        /// m_objGetRecordsValueArr. With no rows at all it may add a new record automatically.
        /// </summary>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (this.m_dtgRecordDetail != null)
                {
                    // Clearing first also resets RecordsArr and arlCustom, so a session without
                    // data or access leaves an empty grid and nothing to print.
                    m_mthClearPatientRecordInfo();
                }
                if (p_objSelectedSession == null)
                {
                    return;
                }
                if (this.m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);

                //设置每次住院的的数据，以便识别当前病人的情况
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                m_mthIsReadOnly();//检查病历是否归档
                // When m_blnCanShowRecordContent is false the load stops after the message, with
                // the grid already cleared.
                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                clsTransDataInfo[] trn;
                //获取上面查询条件满足的记录
                long lngRes;
                // Records are fetched by the session's register ID; a result of zero or less, or a
                // null array, ends the load before the automatic new record is considered.
                lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out trn);

                if (lngRes <= 0)
                {
                    return;
                }
                if (trn == null)
                {
                    return;
                }
                // trn is sorted in place, and rows are added in that order, which is also the
                // order of RecordsArr.
                m_mthSortTransData(ref trn);

                //查询一遍空记录
                clsDiseaseTrackAddBlankDomain domain = new clsDiseaseTrackAddBlankDomain();
                DataTable dt;
                // Blank row settings are read for the same register ID; dt may be null or empty,
                // in which case no blank rows are added.
                domain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dt);

                //扩充DataTableDt来给出空行
                for (int i = 0; i < trn.Length; i++)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (trn[i].m_objRecordContent != null)
                            {
                                // A blank setting matches a trn when its opendate equals the
                                // record's open date to the second, both formatted as "yyyy-MM-dd
                                // HH:mm:ss".
                                if (trn[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] orsRecord;
                                    orsRecord = new object[5];
                                    // Type 100 marks the blank marker row, and cell 2 takes the
                                    // setting's third column as the open date.
                                    orsRecord[1] = 100;
                                    orsRecord[2] = row[2].ToString();
                                    this.m_dtbRecords.Rows.Add(orsRecord);
                                    //空行数目
                                    for (int k = 0; k < int.Parse(row[3].ToString()) - 1; k++)
                                    {
                                        this.m_dtbRecords.Rows.Add();
                                    }
                                    // Only the first matching setting is used for each trn.
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {
                        clsChemotherapy_DataInfo l_objChemo = (clsChemotherapy_DataInfo)trn[0];
                        if (l_objChemo != null && l_objChemo.m_objRecordArr != null)
                        {
                            clsChemotherapy_VO objChemo = l_objChemo.m_objRecordArr[0];
                        }
                    }

                    // Each trn is converted separately; every call also appends its rows to
                    // RecordsArr and its names to arlCustom.
                    object[][] objValueArr = m_objGetRecordsValueArr(trn[i]);
                    if (objValueArr != null)
                    {
                        m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < objValueArr.Length; j++)
                        {
                            // LoadDataRow with true accepts the changes, so the loaded rows start
                            // out unchanged.
                            m_dtbRecords.LoadDataRow(objValueArr[j], true);
                        }
                        m_dtbRecords.EndLoadData();
                        // Scrolls the grid to the last row after each trn is loaded.
                        m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }

                // An empty grid gets a new record unless m_blnIfNewDeletedRecord is set.
                if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the message and stack trace; rows already loaded stay in the
                // grid.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds three report tables and prints or previews them. Table1 holds the patient header,
        /// Table2 one row per run of identical custom names, and Table3 one row per entry of
        /// RecordsArr plus its names and group key. It returns 1 whatever happens.
        /// </summary>
        protected override long m_lngSubPrint()
        {
            DataSet dsource = new DataSet();
            if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
            {
                DataRow dr;
                DataTable dt = new DataTable();

                // The patient table always has one row, taken from the current patient and
                // session.
                dt.Columns.Add("Name");
                dt.Columns.Add("Sex");
                dt.Columns.Add("Age");
                dt.Columns.Add("Dept");
                dt.Columns.Add("BedNo");
                dt.Columns.Add("InPatientID");
                dr = dt.NewRow();
                dr["Name"] = this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                dr["Sex"] = this.m_ObjCurrentEmrPatient.m_strSEX_CHR;
                dr["Dept"] = this.m_ObjCurrentEmrPatientSession.m_strDeptName;
                dr["Age"] = this.m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                dr["BedNo"] = this.m_ObjCurrentEmrPatient.m_strCODE_CHR;
                dr["InPatientID"] = this.m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;
                dt.Rows.Add(dr);
                dsource.Tables.Add(dt);

                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                // Record tables are filled only when each row in RecordsArr has its names entry in
                // arlCustom; otherwise dt1 and dt2 stay empty and the report gets only the patient
                // table.
                if (arlCustom != null && arlCustom.Count > 0 && RecordsArr != null && RecordsArr.Length > 0 && arlCustom.Count == RecordsArr.Length)
                {
                    dt2.Columns.Add("OUTCUSTOM1NAME");
                    dt2.Columns.Add("Custom1NAME");
                    dt2.Columns.Add("Custom2NAME");
                    dt2.Columns.Add("Custom3NAME");
                    dt2.Columns.Add("Custom4NAME");
                    dt2.Columns.Add("Custom");

                    // The first 28 columns take the row cells by position, so names such as TNQUID
                    // or vomit need not match the grid's column names; the five names and the
                    // group key follow.
                    dt1.Columns.Add("RecordDate");
                    dt1.Columns.Add("RecordType");
                    dt1.Columns.Add("OpenDate");
                    dt1.Columns.Add("ModifyDate");
                    dt1.Columns.Add("RecordDateofDay");
                    dt1.Columns.Add("RecordTime");
                    dt1.Columns.Add("TEMPERATURE");
                    dt1.Columns.Add("PULSE");
                    dt1.Columns.Add("BREATHING");
                    dt1.Columns.Add("BLOODPRESS");
                    dt1.Columns.Add("CONSCIOUS");
                    dt1.Columns.Add("TNBLOOD");
                    dt1.Columns.Add("TNQUID");
                    dt1.Columns.Add("ORAL");
                    dt1.Columns.Add("URINE");
                    dt1.Columns.Add("vomit");
                    dt1.Columns.Add("Outcustom1");
                    dt1.Columns.Add("Sicchasia");
                    dt1.Columns.Add("Celiodynia");
                    dt1.Columns.Add("Oralmucosa");
                    dt1.Columns.Add("Limbsparalysis");
                    dt1.Columns.Add("Custom1");
                    dt1.Columns.Add("Custom2");
                    dt1.Columns.Add("Custom3");
                    dt1.Columns.Add("Custom4");
                    dt1.Columns.Add("SPECIAL");
                    dt1.Columns.Add("ExecuseSign");
                    dt1.Columns.Add("CreateUserID");
                    dt1.Columns.Add("OUTCUSTOM1NAME");
                    dt1.Columns.Add("Custom1NAME");
                    dt1.Columns.Add("Custom2NAME");
                    dt1.Columns.Add("Custom3NAME");
                    dt1.Columns.Add("Custom4NAME");
                    dt1.Columns.Add("Custom");
                    // index is the group key: the position in arlCustom where the current run of
                    // identical custom names begins.
                    int index = 0;
                    for (int i = 0; i < arlCustom.Count; i++)
                    {
                        int j = 0;
                        string[] arr = (string[])arlCustom[i];
                        // The first entry always opens a group with key "0".
                        if (i == 0)
                        {
                            dr = dt2.NewRow();
                            foreach (string str in arr)
                            {
                                dr[j] = str;
                                j++;
                            }
                            dr[j] = index.ToString();
                            dt2.Rows.Add(dr);
                        }
                        else
                        {
                            // Each entry is compared with the one before; the first differing name
                            // starts a new group at i.
                            string[] sTemp = (string[])arlCustom[i - 1];
                            bool blnTrue = false;
                            while (j < arr.Length)
                            {
                                if (arr[j] != sTemp[j])
                                {
                                    blnTrue = true;
                                    index = i;
                                    // Setting j to the array length ends the loop after the first
                                    // difference.
                                    j = arr.Length;
                                }
                                j++;
                            }
                            if (blnTrue)
                            {
                                j = 0;
                                dr = dt2.NewRow();
                                foreach (string str in arr)
                                {
                                    dr[j] = str;
                                    j++;
                                }
                                // The group row's last cell is its key. Example: names X, X, Y
                                // give group rows with keys "0" and "2", and the three record rows
                                // carry "0", "0" and "2".
                                dr[j] = index.ToString();
                                dt2.Rows.Add(dr);
                            }
                        }
                        j = 0;
                        // RecordsArr[i] and arlCustom[i] describe the same grid row, which is why
                        // their counts must match.
                        object[] obj = RecordsArr[i];
                        dr = dt1.NewRow();
                        foreach (object o in obj)
                        {
                            string str = "";
                            if (o != null)
                            {
                                // Cells 6 to 25 are clsDSTRichTextBoxValue; only their text is
                                // printed, without markup or colour.
                                if (6 <= j & j <= 25)
                                {
                                    clsDSTRichTextBoxValue temp = (clsDSTRichTextBoxValue)o;
                                    str = temp.m_strText;
                                }
                                else
                                {
                                    // Other cells print via ToString, so dates use the current
                                    // culture's format, and null cells print as an empty string.
                                    str = o.ToString();
                                }
                            }
                            dr[j] = str;
                            j++;
                        }
                        // Each record row ends with its five names and its group key, which ties
                        // it to its row in dt2.
                        foreach (string str in arr)
                        {
                            dr[j] = str;
                            j++;
                        }
                        dr[j] = index.ToString();
                        dt1.Rows.Add(dr);
                    }
                    dsource.Tables.Add(dt2);
                    dsource.Tables.Add(dt1);
                } global::Base.Nurse.Report.clsCustomPrintTool CustomPrintTool = new global::Base.Nurse.Report.clsCustomPrintTool();
                CustomPrintTool.ReportName = @"frmChemotherapyNursingRecord";
                DataSet customdataSource = CustomPrintTool.DataSourceSchema;
                customdataSource.Tables["Table1"].Merge(dt);
                customdataSource.Tables["Table2"].Merge(dt2);
                customdataSource.Tables["Table3"].Merge(dt1);
                // Printing needs at least one row in RecordsArr; m_blnDirectPrint then chooses
                // between printing directly and previewing.
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    CustomPrintTool.DataSource = customdataSource;

                    if (m_blnDirectPrint)
                    {
                        CustomPrintTool.DoPrint();
                    }
                    else
                    {
                        CustomPrintTool.DoPreview();
                    }
                }
                else
                {
                    // With no rows loaded, the user is asked to enter data and nothing is printed.
                    MessageBox.Show("请输入数据");
                }
            }//if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
            return 1;
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Whenever the current cell changes, the whole row of that cell is selected.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }
    }
}
