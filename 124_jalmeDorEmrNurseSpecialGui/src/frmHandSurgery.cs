/*
 * Shows a patient's hand-surgery nursing records in a DataGrid and opens frmHandSurgery_Con to
 * modify a record. On a session change the form clears the grid, fetches the patient's record data
 * blocks, inserts blank placeholder rows, and turns each block into 27-slot row arrays in
 * m_objGetRecordsValueArr. That method hides versions re-saved soon after by the same user, marks
 * values that a later version changed with DST XML, and colours values red that were empty in the
 * previous version. The row-array slots must match the column order built in m_mthInitDataTable,
 * and m_objGetRecordMainContent reads rows back by the same indices. Two columns have user-defined
 * headers, taken from loaded records or renamed by double-clicking them and saved through a
 * service.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using Emr.Nurse.Special.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public partial class frmHandSurgery : frmRecordsBase
    {
        /// <summary>
        /// Grid column styles created in InitializeComponent; their order in the designer's
        /// AddRange fixes each display index, so CUSTOM1 is grid column 18 and CUSTOM2 grid column
        /// 19, as the double-click handler expects.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWOUNDPAIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBCOLOR;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBFEEL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBSWELL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPRESSURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPLASTERCAST1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPLASTERCAST2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcASANA;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINCISION;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Header text of the first custom column, already split into lines; set from a loaded
        /// version's custom name or by the rename dialog, and copied to m_dtcCUSTOM1.HeaderText.
        /// </summary>
        private String m_strCustomColumn1 = "";
        /// <summary>
        /// Header text of the second custom column, filled the same way as m_strCustomColumn1.
        /// </summary>
        private String m_strCustomColumn2 = "";
        /// <summary>
        /// Raw name typed in the rename dialog; m_mthSaveColumnNameToDB cuts it into lines and
        /// shortens it in place, so the typed value does not survive the formatting.
        /// </summary>
        private String m_strTempColumnName = "";
        /// <summary>
        /// Created in the constructor and emptied in m_mthClearPatientRecordInfo; no other code in
        /// this class fills it.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Record date of the last record turned into rows. A new row shows its day text and time
        /// only where they differ from this value. It is reset to DateTime.MinValue when records
        /// are cleared and carries over between successive m_objGetRecordsValueArr calls in one
        /// load.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Version being converted in m_objGetRecordsValueArr; held as a field, so the pass over
        /// leftover notes entries after the main loop still reads the last version.
        /// </summary>
        private clsHandSurgeryVO objCurrent;
        /// <summary>
        /// Counts rows emitted for the current version; only the row where it reaches 1 receives
        /// the signer's name, and it is set back to 0 after each version.
        /// </summary>
        private int sign;

        public frmHandSurgery()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Besides building the designer layout, the constructor shrinks the form and grid
            // below the designer sizes (client 824x638, grid 802x554) to 816x544 and 793x500.
            dtTempTable = new DataTable("RecordDetail");
            this.Size = new System.Drawing.Size(816, 544); 
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500); 
        }

        #region 表格结构设置

        /// <summary>
        /// Defines the record table's 27 columns in the order the row arrays use: 0 record date, 1
        /// record type, 2 open date, 3 modify date, 4 day text, 5 time text, 6 to 23 the eighteen
        /// observation fields, 24 special notes, 25 signature, 26 creator ID. Columns added without
        /// a type are string columns, so the DateTime values placed in slots 0, 2 and 3 are
        /// converted to text.
        /// </summary>
        protected override void m_mthInitDataTable(System.Data.DataTable p_dtbRecordTable)
        {
            //Insert cutsomized functions for initialize table 
            p_dtbRecordTable.Columns.Add("RecordDate");

            // RecordType is the one Int32 column; slot 1 of each row holds an enmDiseaseTrackType
            // value cast to Int32.
            DataColumn dtc = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(dtc);

            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // Day and time text default to empty; continuation rows built from a fresh array leave
            // these slots null, and those cells take the default.
            DataColumn dtcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            dtcRecordDateofDay.DefaultValue = "";
            DataColumn dtcTime = p_dtbRecordTable.Columns.Add("RecordTime");
            dtcTime.DefaultValue = "";
            // The observation and notes columns hold clsDSTRichTextBoxValue objects carrying text,
            // DST XML and text colour, matched by MappingName to the cltDataGridDSTRichTextBox
            // column styles.
            p_dtbRecordTable.Columns.Add("CONSCIOUS",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDPAIN",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDDRESS",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBCOLOR",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBFEEL",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBSWELL",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PRESSURE",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PLASTERCAST1",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PLASTERCAST2",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ASANA",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCISION",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2",typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL",typeof(clsDSTRichTextBoxValue));
            // Named ExecuseSign, the MappingName given to clmExecuteSign in the designer; slot 25
            // holds the first signer's last name.
            DataColumn dtcSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dtcSign.DefaultValue = "";
            // Slot 26; m_objGetRecordMainContent reads the creator ID back from this index.
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // The special-notes column is made read-only in the grid.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly=true;
            m_mthSetControl(this.clmRecordDateofDay);
            m_mthSetControl(this.clmCreateTime);
            m_mthSetControl(this.m_dtcCONSCIOUS);
            m_mthSetControl(this.m_dtcTEMPERATURE);
            m_mthSetControl(this.m_dtcPULSE);
            m_mthSetControl(this.m_dtcBREATHING);
            m_mthSetControl(this.m_dtcBLOODPRESS);
            m_mthSetControl(this.m_dtcBLOODOXYGEN);
            m_mthSetControl(this.m_dtcWOUNDPAIN);
            m_mthSetControl(this.m_dtcWOUNDDRESS);
            m_mthSetControl(this.m_dtcLIMBCOLOR);
            m_mthSetControl(this.m_dtcLIMBFEEL);
            m_mthSetControl(this.m_dtcLIMBSWELL);
            m_mthSetControl(this.m_dtcPRESSURE);
            m_mthSetControl(this.m_dtcPLASTERCAST1);
            m_mthSetControl(this.m_dtcPLASTERCAST2);
            m_mthSetControl(this.m_dtcASANA);
            m_mthSetControl(this.m_dtcINCISION);
            m_mthSetControl(this.m_dtcCUSTOM1);
            m_mthSetControl(this.m_dtcCUSTOM2);
            m_mthSetControl(this.m_dtcSPECIAL);
            m_mthSetControl(this.clmExecuteSign);

            // Header texts use CR-LF pairs to stack words in the tall header area;
            // m_mthSetCustomColumn strips those breaks before passing a header to its dialog.
            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";
            m_dtcCONSCIOUS.HeaderText ="  意\r\n\r\n\r\n\r\n  识";
            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n 次/\r\n 分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            m_dtcWOUNDPAIN.HeaderText = " \r\n\r\n 饮食\r\n\r\n";
            m_dtcWOUNDDRESS.HeaderText = " 伤口\r\n\r\n\r\n\r\n 敷料";
            m_dtcLIMBCOLOR.HeaderText = " 患肢\r\n\r\n\r\n\r\n 颜色";
            m_dtcLIMBFEEL.HeaderText = " 患肢\r\n\r\n\r\n\r\n 感觉";
            m_dtcLIMBSWELL.HeaderText = " 患肢\r\n\r\n\r\n\r\n 肿胀";
            m_dtcPRESSURE.HeaderText = "  指\r\n  压\r\n  反\r\n  应\r\n  S";
            m_dtcPLASTERCAST1.HeaderText = " 石膏\r\n\r\n 固定\r\n\r\n 松紧";
            m_dtcPLASTERCAST2.HeaderText = " 石膏\r\n\r\n 固定\r\n\r\n 在位";					
            m_dtcASANA.HeaderText = "  体\r\n\r\n\r\n\r\n  位";
            m_dtcINCISION.HeaderText = " 切口\r\n\r\n\r\n\r\n 放血";
            // Unless a custom name was loaded before this runs, both fields are still empty here
            // and the custom headers start blank.
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// 清除病历记录中的所有信息
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
           // Insert cutsomized functions for clearing patient records
            m_dtmPreRecordDate = DateTime.MinValue;
            // Together with m_dtmPreRecordDate set back to MinValue above, emptying the rows lets
            // the next load start with the date and time shown on its first row.
            m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        #endregion

        #region 文档方法

        /// <summary>
        /// Wraps text into DST XML that names the given user as modifier, drawn black on white;
        /// m_objGetRecordsValueArr uses it to mark a value that the next version of the same record
        /// changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        #region 抽象方法的实现

        /// <summary>
        /// Supplies the records domain object for the HandSurgery records type.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.HandSurgery);
        }

        /// <summary>
        /// 根据病历类型获取主表数据
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            // Every record type, matched by the switch or not, ends up as a clsHandSurgeryVO.
            clsTrackRecordContent l_objRecordMain = null;
            enmDiseaseTrackType l_objRecordType = (enmDiseaseTrackType)p_intRecordType;
            switch (l_objRecordType)
            {
                // Insert cutsomized functions for returning specific record types
                case enmDiseaseTrackType.HandSurgery:
                    l_objRecordMain = new clsHandSurgeryVO();
                    break;
        }
            if (l_objRecordMain == null)
            {
                l_objRecordMain = new clsHandSurgeryVO();
            }
            // Without a current patient there is no inpatient ID to attach, so the user is told
            // and null is returned.
            if (m_ObjCurrentEmrPatient != null)
            {
                l_objRecordMain.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }

            //父表与子表的关联字段
            l_objRecordMain.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmHISInDate;
            
            //父表自已的关键字
            l_objRecordMain.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            // Like the creation date parsed from slot 0, slots 2 and 3 must be strings holding
            // dates and slot 26 a string creator ID, matching the table column order; a non-string
            // value fails the cast and unparseable text throws in DateTime.Parse.
            l_objRecordMain.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            l_objRecordMain.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            l_objRecordMain.m_strCreateUserID = (string)p_objDataArr[26];
            return l_objRecordMain;
        }

        /// <summary>
        /// Only HandSurgery maps to a sub-form, frmHandSurgery_Con; every other type returns null.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType l_objType = (enmDiseaseTrackType)p_intRecordType;
            switch (l_objType)
            {                                           
                 // Insert cutsomized functions for returning specific record forms                
                case enmDiseaseTrackType.HandSurgery:
                    return new frmHandSurgery_Con();
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Changes made in the sub-form are shown by reloading the whole patient session at index 0
        /// instead of updating single rows; record removal below reloads the same way, ignoring its
        /// parameters.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            //重新登入病人
            m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            //重新登入病人
            m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 子类中必须重载这个方法
        /// </summary>
        /// <param name="p_intRecordType">病历类型关键字</param>
        /// <param name="p_dtmCreateRecordTime">创建时间关键字</param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Gets the form for the type, loads the chosen record into it by creation time for the
            // current patient cast to clsEmrInBedPatient_VO, and shows it through m_mthShowSubForm
            // with true; only the HandSurgery type yields a form.
            frmDiseaseTrackBase l_frmBase = m_frmGetRecordForm(p_intRecordType);
            l_frmBase.m_mthSetDiseaseTrackInfo((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(l_frmBase, p_intRecordType, true);
        }
        #endregion

        /// <summary>
        /// Clears what belongs to the previous patient: grid rows, the previous-date marker through
        /// m_mthClearRecordInfo, the temp table and both custom headers. The custom name fields
        /// themselves keep their values.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Insert cutsomized functions for records clearing in records list window
            m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            m_dtcCUSTOM1.HeaderText = "";
            m_dtcCUSTOM2.HeaderText = "";
        }

        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Starts a new hand-surgery record through the base class's add routine.
            m_mthAddNewRecord((int)enmDiseaseTrackType.HandSurgery);
        }

        /// <summary>
        /// Turns one data block into row arrays for the grid. A first pass splits each version's
        /// special-notes text into 38-byte pieces; the main pass then emits each shown version as
        /// one row per piece, with its observation fields, date and time on the first piece only.
        /// pintCount indexes the list of split notes and advances once per version, skipped or
        /// shown, so it stays in step with the version index.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            object[] l_objItemRow; //Object数组用于赋值
            ArrayList l_objResultList = new ArrayList();
            ArrayList DetailList = new ArrayList();
            int pintCount = 0; //长记录
            int p_intCountAll=0; //短记录
            Boolean m_blnHasSpecialContent = false; //是否特殊情况
            // Declared outside the loop so its value survives from a skipped iteration into the
            // following one.
            Boolean blnCustomFormate = false;
            try
            {
                // Insert cutsomized functions for displaying the records list window
                clsHandSurgery_DataInfo l_objDataInfo = new clsHandSurgery_DataInfo();
                // The block must be a clsHandSurgery_DataInfo; otherwise the cast throws and the
                // catch at the end shows the message and returns null.
                l_objDataInfo = (clsHandSurgery_DataInfo)p_objTransDataInfo;

                // With neither array present there is nothing to show; when only the detail array
                // exists, the loops below see no versions and an empty array is returned.
                if (l_objDataInfo.m_objRecordArr == null && l_objDataInfo.m_objDetailArr == null)
                {
                    return null;
                }
                if (l_objDataInfo.m_objRecordArr != null)
                {
                    String TABLOID_SPECIALITEM = "";
                    String TABLOID_SPECIALITEM_XML = "";
                    for (int i = 0; i < l_objDataInfo.m_objRecordArr.Length; i++)//赋值
                    {
                        clsHandSurgeryVO m_objVO = l_objDataInfo.m_objRecordArr[i];
                        Object[] m_objDetail = new Object[3];
                        string[] l_strTextArr;
                        string[] l_strXmlArr;
                        
                        //特殊情况按38个字节进行拆分
                        TABLOID_SPECIALITEM = m_objVO.m_strSPECIAL_VCHR;
                        TABLOID_SPECIALITEM_XML = m_objVO.m_strSPECIAL_XML;

                        // A custom name other than the empty string sets both header fields and
                        // both headers, so the last such version in the block decides the custom
                        // headers, including an empty second name.
                        if (m_objVO.m_strCUSTOM1_NAME != "")
                        {
                            m_strCustomColumn1 = m_objVO.m_strCUSTOM1_NAME;
                            m_strCustomColumn2 = m_objVO.m_strCUSTOM2_NAME;
                            m_mthSetCustomColumnName();
                        }

                        // Splits the notes text and its XML into 38-byte pieces; each DetailList
                        // entry holds the text pieces, the XML pieces and the piece count, at the
                        // same index as its version.
                        ctlRichTextBox.m_mthSplitXmlByBytes(TABLOID_SPECIALITEM, TABLOID_SPECIALITEM_XML, 38, out l_strTextArr, out l_strXmlArr);
                        m_objDetail[0] = l_strTextArr;
                        m_objDetail[1] = l_strXmlArr;
                        m_objDetail[2] = l_strTextArr.Length;
                        DetailList.Add(m_objDetail);
                    }
                }
                if (l_objDataInfo.m_objRecordArr != null)
                {
                    // DetailList now holds one entry per version, so its count equals
                    // p_intCountAll.
                    p_intCountAll = l_objDataInfo.m_objRecordArr.Length;
                }

                int intDetailIndex = 0;
                int m_intAutoOpt = 0;

                try
                {
                    //病人也需要时间差1小时掉入修改区的时间差设置
                    m_intAutoOpt = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // If the setting cannot be read or parsed, the threshold falls back to 6
                    // hours.
                    m_intAutoOpt = 6;
                }
                #region 对每行的列进行赋值
                // Main pass over the versions in their given order; neighbours count as the same
                // record when they share creation and open dates.
                for (int i = 0; i < p_intCountAll; i++)
                {
                    m_blnHasSpecialContent = false;
                    l_objItemRow = new Object[27];
                    objCurrent = l_objDataInfo.m_objRecordArr[i];

                    //取后一行
                    clsHandSurgeryVO m_objNext = new clsHandSurgeryVO();
                    // For the last version m_objNext stays a new VO, so the comparisons below run
                    // against its default values instead of being skipped.
                    if (i < p_intCountAll - 1)
                    {
                        m_objNext = l_objDataInfo.m_objRecordArr[i + 1];
                    }
                    //取前一行
                    clsHandSurgeryVO m_objPre = null;
                    // m_objPre stays null for the first version, so red marking never applies to
                    // it.
                    if (i > 0)
                    {
                        m_objPre = (clsHandSurgeryVO)l_objDataInfo.m_objRecordArr[i - 1];
                    }
                    if (m_objNext != null)
                    {
                        // A version is hidden when the next one has the same creation and open
                        // dates, was modified by this version's creator, and came less than
                        // m_intAutoOpt whole hours later. With the default of 6, a gap of 5 h 50
                        // min truncates to 5 and hides this version; a gap of 6 h 10 min keeps it.
                        if (m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && ((clsTrackRecordContent)m_objNext).m_strModifyUserID.Trim() == ((clsTrackRecordContent)objCurrent).m_strCreateUserID.Trim() && ((clsTrackRecordContent)m_objNext).m_dtmOpenDate == ((clsTrackRecordContent)objCurrent).m_dtmOpenDate)
                        {
                            TimeSpan l_objDiff = m_objNext.m_dtmModifyDate - ((clsTrackRecordContent)objCurrent).m_dtmModifyDate;
                            if ((int)l_objDiff.TotalHours < m_intAutoOpt)
                            {
                                // blnCustomFormate stays true until the next shown version has
                                // been built, so only that version's cells are not painted red.
                                blnCustomFormate = true;
                                // pintCount still advances so the notes entry of the hidden
                                // version is passed over.
                                pintCount++;
                                continue;//修改时间间隔
                            }
                        }
                    }
                    // A version without a creation date gets no date, type, key or creator slots.
                    if (((clsTrackRecordContent)objCurrent).m_dtmCreateDate != DateTime.MinValue)
                    {
                        l_objItemRow[0] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        l_objItemRow[1] = (Int32)enmDiseaseTrackType.HandSurgery;
                        l_objItemRow[2] = ((clsTrackRecordContent)objCurrent).m_dtmOpenDate;
                        l_objItemRow[3] = ((clsTrackRecordContent)objCurrent).m_dtmModifyDate;
                        l_objItemRow[26] = ((clsTrackRecordContent)objCurrent).m_strCreateUserID;

                        // The day text is written only when the day differs from the last emitted
                        // record's day; after a record at 08:00, one at 14:30 on the same day
                        // shows only its time.
                        if (((clsTrackRecordContent)objCurrent).m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            l_objItemRow[4] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time is left blank only when the record date and time equal the
                        // previous one exactly.
                        if (m_dtmPreRecordDate != ((clsTrackRecordContent)objCurrent).m_dtmRecordDate)
                        {
                            l_objItemRow[5] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // Each observation field below follows one pattern: the cell text is this
                    // version's value; if the next version of the same record holds a different
                    // value, the cell's XML marks this value with this version's modifier; if the
                    // previous version of the same record had the field empty and was itself
                    // shown, not hidden, the text turns red.
                    bool blnModify = false;
                    string l_strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    string l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strCONSCIOUS_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    clsDSTRichTextBoxValue m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    // Red marks a value that was empty in the previous version; blnModify is
                    // cleared so the next field starts unmarked.
                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    // Slot 6 is the CONSCIOUS column; slots 7 to 23 follow in the table's column
                    // order.
                    l_objItemRow[6] = m_objTextColor;

                    // Temperature fills slot 7 by the same rules; the marker XML wraps this
                    // version's own text, so the cell shows the older value with this version's
                    // modifier named in its XML.
                    l_strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strTEMPERATURE_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[7] = m_objTextColor;

                    // Pulse fills slot 8 and breathing slot 9 below, each with its own comparison,
                    // so one field can be marked while its neighbours are not.
                    l_strText = objCurrent.m_strPULSE_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strPULSE_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[8] = m_objTextColor;

                    l_strText = objCurrent.m_strBREATHING_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strBREATHING_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[9] = m_objTextColor;

                    // Blood pressure fills slot 10; the comparisons are plain ordinal string
                    // equality, so a value differing only in spacing or case still counts as
                    // changed.
                    l_strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strBLOODPRESS_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[10] = m_objTextColor;

                    // Blood oxygen fills slot 11; String.IsNullOrEmpty treats null and empty
                    // alike, so a field absent from the previous version and one saved blank both
                    // turn this value red.
                    l_strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strBLOODOXYGEN_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[11] = m_objTextColor;

                    l_strText = objCurrent.m_strWOUNDPAIN_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strWOUNDPAIN_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[12] = m_objTextColor;

                    l_strText = objCurrent.m_strWOUNDDRESS_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strWOUNDDRESS_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[13] = m_objTextColor;

                    // Limb colour, feeling and swelling fill slots 14, 15 and 16 in that order.
                    l_strText = objCurrent.m_strLIMBCOLOR_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strLIMBCOLOR_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[14] = m_objTextColor;

                    l_strText = objCurrent.m_strLIMBFEEL_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strLIMBFEEL_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[15] = m_objTextColor;

                    l_strText = objCurrent.m_strLIMBSWELL_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strLIMBSWELL_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[16] = m_objTextColor;

                    l_strText = objCurrent.m_strPRESSURE_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strPRESSURE_RIGHT != objCurrent.m_strPRESSURE_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strPRESSURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strPRESSURE_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[17] = m_objTextColor;

                    // Table slots 18 and 19 hold the plaster-cast fields, while grid display
                    // columns 18 and 19 are the custom ones, because the grid shows no styles for
                    // the first four table columns and so each display index is the slot minus
                    // four.
                    l_strText = objCurrent.m_strPLASTERCAST1_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strPLASTERCAST1_RIGHT != objCurrent.m_strPLASTERCAST1_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strPLASTERCAST1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strPLASTERCAST1_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[18] = m_objTextColor;

                    l_strText = objCurrent.m_strPLASTERCAST2_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strPLASTERCAST2_RIGHT != objCurrent.m_strPLASTERCAST2_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strPLASTERCAST2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strPLASTERCAST2_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[19] = m_objTextColor;

                    // The ASANA and INCISION fields fill slots 20 and 21.
                    l_strText = objCurrent.m_strASANA_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strASANA_RIGHT != objCurrent.m_strASANA_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strASANA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strASANA_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[20] = m_objTextColor;

                    l_strText = objCurrent.m_strINCISION_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strINCISION_RIGHT != objCurrent.m_strINCISION_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strINCISION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strINCISION_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[21] = m_objTextColor;

                    // The two custom fields fill slots 22 and 23, shown under the user-defined
                    // headers.
                    l_strText = objCurrent.m_strCUSTOM1_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strCUSTOM1_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[22] = m_objTextColor;

                    l_strText = objCurrent.m_strCUSTOM2_RIGHT;
                    l_strXML = "<root />";
                    if (m_objNext != null)
                    {
                        if ((m_objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && m_objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            l_strXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (m_objPre != null)
                    {
                        if ((m_objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (m_objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                            && String.IsNullOrEmpty(m_objPre.m_strCUSTOM2_RIGHT) && !blnCustomFormate)
                        {
                            blnModify = true;
                        }
                    }

                    m_objTextColor = new clsDSTRichTextBoxValue();
                    m_objTextColor.m_strText = l_strText;
                    m_objTextColor.m_strDSTXml = l_strXML;

                    if (blnModify)
                    {
                        m_objTextColor.m_clrTextColor = Color.Red;
                        blnModify = false;
                    }
                    l_objItemRow[23] = m_objTextColor;

                    // Acts as a single step, since it always breaks after one entry: it takes the
                    // notes entry at pintCount, which belongs to this version.
                    while (pintCount < DetailList.Count)
                    {
                        // One row per notes piece: the first row carries the observation fields,
                        // date and time built above, later rows carry only their piece, so three
                        // pieces fill three grid rows. If the split gave no pieces, no row is
                        // added for this version.
                        for (int j = 0; j < ((Array)((Object[])DetailList[pintCount])[0]).Length; j++)
                        {
                            sign++;
                            // Only the first row of the version gets the first signer's last name,
                            // and only when signers exist.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                l_strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                l_objItemRow[25] = l_strText;
                            }
                            if (j < ((Array)((Object[])DetailList[pintCount])[0]).Length)
                            {
                                l_strText = ((string[])((Object[])DetailList[pintCount])[0])[j];
                                l_strXML = ((string[])((Object[])DetailList[pintCount])[1])[j];
                                clsDSTRichTextBoxValue m_objSPECIAL = new clsDSTRichTextBoxValue();
                                m_objSPECIAL.m_strText = l_strText;
                                m_objSPECIAL.m_strDSTXml = l_strXML;
                                l_objItemRow[24] = m_objSPECIAL;
                            }
                            // The row is added and a fresh array started, so later pieces have
                            // every other slot null.
                            l_objResultList.Add(l_objItemRow);
                            l_objItemRow = new Object[27];
                        }
                        sign = 0;
                        // The emitted version becomes the reference for the next version's date
                        // and time blanking.
                        m_dtmPreRecordDate = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        pintCount++;
                        m_blnHasSpecialContent = true;
                        break;
                    }
                    // Runs only when no notes entry was taken for this version and every entry is
                    // already used. It blanks a same-day date and adds one row per signer, the
                    // first carrying the first signer's name; with no signers no row is added.
                    if (!m_blnHasSpecialContent && pintCount == DetailList.Count)
                    {
                        if (((clsTrackRecordContent)objCurrent).m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            l_objItemRow[4] = null;
                        }
                        int intSignCount = (((clsTrackRecordContent)objCurrent).objSignerArr == null ? 0 : ((clsTrackRecordContent)objCurrent).objSignerArr.Length);
                        for (int j = 0; j < intSignCount; j++)
                        {
                            if (((clsTrackRecordContent)objCurrent).objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    l_strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    l_objItemRow[25] = l_strText;
                                }
                            }
                            l_objResultList.Add(l_objItemRow);
                            l_objItemRow = new Object[27];
                        }
                        m_dtmPreRecordDate = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        sign = 0;
                    }
                    blnCustomFormate = false;
                }
                #endregion

                // Walks notes entries not yet used, one entry per pass, starting each at piece 0
                // through intDetailIndex; each piece gets a notes-only array from
                // m_mthSetOtherDetail, and the first piece also receives the last version's day
                // text, when its day differs, and its time.
                while (DetailList != null && pintCount < DetailList.Count && DetailList.Count > 0)
                {
                    if (intDetailIndex < ((Array)((Object[])DetailList[pintCount])[0]).Length)
                    {
                        for (int j = intDetailIndex; j < ((Array)((Object[])DetailList[pintCount])[0]).Length; j++)
                        {
                            Object[] l_objOtherDetail = new Object[27];
                            m_mthSetOtherDetail((Object[])DetailList[pintCount], pintCount, j, null, out l_objOtherDetail);
                            if (j == 0)
                            {
                                if (((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    l_objOtherDetail[4] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }

                                l_objOtherDetail[5] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        pintCount++;
                        intDetailIndex = 0;
                    }
                }
                // Copies the collected rows, in the order they were emitted, into the jagged array
                // this override returns.
                object[][] ReturnData = new object[l_objResultList.Count][];
                for (int i = 0; i < l_objResultList.Count; i++)
                {
                    ReturnData[i] = (object[])l_objResultList[i];
                }
                return ReturnData;
            }
            catch (System.Exception expt)
            {
                // A failure while building rows shows its message and returns null, and
                // m_mthPerformSessionChanged then loads nothing for this block.
                MessageBox.Show(expt.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a 27-slot row with only slot 24 set, from the given piece of a notes entry: text
        /// from element 0 and XML from element 1; every other slot stays null.
        /// </summary>
        private void m_mthSetOtherDetail(Object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,clsHandSurgeryVO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[27];
            string l_strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string l_strXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue m_objSPECIAL = new clsDSTRichTextBoxValue();
            m_objSPECIAL.m_strText = l_strText;
            m_objSPECIAL.m_strDSTXml = l_strXML;
            objOtherDetail[24] = m_objSPECIAL;
        }

        #region 鼠标点击
        /// <summary>
        /// A left double-click on grid columns 18 or 19, the CUSTOM1 and CUSTOM2 styles in designer
        /// order, opens the rename dialog for that column; mouse presses are ignored while no
        /// patient is loaded.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo hti = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
               
                if (hti.Column == 18 || hti.Column == 19)
                {
                    m_strTempColumnName = "";
                    m_mthSetCustomColumn(hti.Column);
                }
            }
        }

        #region 自定义列
        /// <summary>
        /// Offers the current header, without its line breaks, as the starting name; only a Yes
        /// result goes on, any other result leaves the header unchanged. The new name is formatted
        /// into the matching field, saved, and shown as that column's header.
        /// </summary>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            string l_strHeader = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn l_frmSetCustomDataGridColumn = new frmSetCustomDataGridColumn(l_strHeader);
            m_strTempColumnName = "";
            if (l_frmSetCustomDataGridColumn.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = l_frmSetCustomDataGridColumn.m_StrSetName;
            }
			else
			{
				return;
			}
         
            // Column 18 is saved under CUSTOM1_NAME and column 19 under CUSTOM2_NAME; the ref
            // argument is the field itself, so it receives the formatted name.
            if (p_intColumn == 18)
            {
                m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            }
            if(p_intColumn == 19)
            {
                m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref m_strCustomColumn2);
                this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            }
        }

        /// <summary>
        /// Formats m_strTempColumnName into header lines in p_strColumnName, then saves the result
        /// for the current patient under the given key.
        /// </summary>
        private void m_mthSaveColumnNameToDB(String p_strColumnIndex,ref string p_strColumnName)
        {
            // The ref target is cleared first, so the field ends up holding only the new formatted
            // name.
            p_strColumnName = "";
            Inf_clsHandSurgery_Service_Modify l_Inf_clsHandSurgery_Service_Modify = clsServiceProxyFactory.Create<Inf_clsHandSurgery_Service_Modify>();
            if (m_strTempColumnName != "")
            {
                int l_intLength1 = m_strTempColumnName.Length;
                // Names over three characters are cut into three-character lines while more than
                // three characters would remain after the cut; the rest, four to six characters,
                // forms the last line. For example ABCDEFGH becomes ABC and then DEFGH on the next
                // line, while ABCDEF stays on one line.
                if (l_intLength1 > 3)
                {
                    int l_intTempLenth1 = m_strTempColumnName.Substring(3).Length;
                    while (l_intTempLenth1 > 3)
                    {
                        p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                        // m_strTempColumnName is shortened in place, so the typed name is consumed
                        // by the formatting.
                        l_intTempLenth1 = m_strTempColumnName.Substring(3).Length;
                    }
                    p_strColumnName = p_strColumnName + m_strTempColumnName;
                    
                }
                else
                {
                    // Names of one to three characters are stacked one character per line, each
                    // preceded by a line break; AB gives a break, A, a break, B.
                    for (int l_intIndex1 = 0; l_intIndex1 < l_intLength1; l_intIndex1++)
                    {
                        p_strColumnName = p_strColumnName + "\r\n" + m_strTempColumnName[l_intIndex1].ToString();
                    }
                }
            }
            // The name is saved under the hjalriria ID and the patient's register ID. An empty name
            // is saved as an empty string, which blanks the header.
            l_Inf_clsHandSurgery_Service_Modify.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Applies both stored custom names to their column headers; called while loading when a
        /// version carries a custom name.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
         }
        #endregion

        /// <summary>
        /// 子类中如果重写父类的这个方法，必须在方法开始时先执行父类的方法,以便设置文档的只读属性及当病人死亡，出院时设置为只读
        /// </summary>
        /// <param name="p_objSelectedSession"></param>
        /// <param name="p_intIndex"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                // The grid is emptied first, so choosing no session or having no patient leaves an
                // empty grid.
                if (m_dtgRecordDetail != null)
                {
                    m_mthClearPatientRecordInfo();
                }
                if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                // The selected session's dates and IDs are copied onto the patient object;
                // m_objGetRecordMainContent reads m_dtmHISInDate and the custom-name save reads
                // m_strREGISTERID_CHR from it.
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                // Read-only state is set before the permission check; when the record content may
                // not be shown, the user gets a message and the grid stays empty.
                this.m_mthIsReadOnly();
                if (!this.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                long l_lngRes = 0;
                clsTransDataInfo[] l_objDataInfoArr;
                // Fetches every data block for the session's register ID; a result of zero or
                // below, or no array, ends the load with the grid empty.
                l_lngRes = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out l_objDataInfoArr);
                if (l_lngRes <= 0 || l_objDataInfoArr == null)
                {
                    return;
                }

                // Blocks are sorted before rows are built, and the order matters because date
                // blanking compares each record with the one emitted before it.
                m_mthSortTransData(ref l_objDataInfoArr);

                #region Get Blank From Database
                clsDiseaseTrackAddBlankDomain l_objDiseaseTrackAddBlankDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable l_dtbBlankTable = null;

                // Blank-record rows for the patient are read once and matched to each block below.
                l_objDiseaseTrackAddBlankDomain.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out l_dtbBlankTable);

                #endregion
                #region 循环形成界面上的Object[]数组
                object[][] l_objItemArrArr;
                for (int i = 0; i < l_objDataInfoArr.Length; i++)
                {
                    // For each block, the first blank-record row whose opendate equals the block's
                    // open date to the second adds a marker row typed EnterOutPatientInHjalriria,
                    // with slot 2 from the blank row's third field, then as many empty rows as its
                    // fourth field minus one. A count of 3 gives the marker plus two empty rows,
                    // all placed above that block's records.
                    if (l_dtbBlankTable != null && l_dtbBlankTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in l_dtbBlankTable.Rows)
                        {
                            if (l_objDataInfoArr[i].m_objRecordContent != null)
                            {
                                if (l_objDataInfoArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    Object[] newrow = new Object[5];
                                    newrow[1] = (Int32)enmDiseaseTrackType.EnterOutPatientInHjalriria;
                                    newrow[2] = dr[2].ToString();
                                    this.m_dtbRecords.Rows.Add(newrow);
                                    for (int j = 0; j < Int32.Parse(dr[3].ToString()) - 1; j++)
                                    {
                                        this.m_dtbRecords.Rows.Add(new Object[0]);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {
                        clsHandSurgery_DataInfo l_obj = (clsHandSurgery_DataInfo)l_objDataInfoArr[0];
                        if (l_obj != null && l_obj.m_objRecordArr != null)
                        {
                            clsHandSurgeryVO l_objVO = l_obj.m_objRecordArr[0];
                        }
                    }
                    // Each block's rows are loaded with notifications suspended between
                    // BeginLoadData and EndLoadData and accepted as unchanged; m_dtmPreRecordDate
                    // carries over from the previous block, so a block starting on the same day
                    // shows no date on its first row.
                    l_objItemArrArr = this.m_objGetRecordsValueArr(l_objDataInfoArr[i]);
                    if (l_objItemArrArr != null)
                    {
                        m_dtbRecords.BeginLoadData();
                        for (int k = 0; k < l_objItemArrArr.Length; k++)
                        {
                            m_dtbRecords.LoadDataRow(l_objItemArrArr[k], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls so the last loaded row is visible.
                        m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }
                #endregion
                // A patient with no rows at all gets a new record started automatically unless
                // m_blnIfNewDeletedRecord is set.
                if (this.m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch (Exception exp)
            {
                // A failure during the load shows its message and stack trace; rows loaded before
                // the failure stay in the grid.
                MessageBox.Show(exp.Message + "\r\n" + exp.StackTrace);
            }
        }
        #endregion

        //打印
        protected override void m_mthStartPrint()
        {
            // Print pages are set to landscape before the base print runs. A failure whose message
            // contains No Printers installed gets a printer-not-found message, other failures show
            // their own text, and the base print is still called afterwards.
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception exp)
            {
                if (exp.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(exp.Message);
                }
            }

            base.m_mthStartPrint();
        }
        /// <summary>
        /// Supplies clsHandSurgery_PrintTool as the tool the base class prints with.
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {
            return new clsHandSurgery_PrintTool();
        }
        #endregion

        #region 其他事件

        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        #endregion

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {

            // Whenever the current cell moves, its whole row is selected, so the grid highlights
            // the row rather than a single cell.
            this.m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
        }
    }
}
