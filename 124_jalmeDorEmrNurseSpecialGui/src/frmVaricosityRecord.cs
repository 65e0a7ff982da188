/*
 * Shows a patient's varicosity nursing record as a grid, builds the grid rows from stored record
 * data and prints them as a report. m_mthPerformSessionChanged clears the form, fetches the
 * session's data items, inserts rows for blank records, and hands each item to
 * m_objGetRecordsValueArr. That method turns every stored revision into 28-slot row arrays in the
 * column order set by m_mthInitDataTable, and those arrays are loaded into m_dtbRecords. It also
 * appends each row to RecordsArr and one custom-name set per row to arlCustom; m_lngSubPrint reads
 * the two lists in parallel and builds its custom and data tables only when their counts match.
 * Because loads only append, m_mthClearPatientRecordInfo must empty both lists first, and after a
 * sub form closes with Yes or a record is deleted the whole session is reloaded through this same
 * path.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global.Info;
using static jalmeDor.Base.Control.ctlRichTextBox;

using System.Windows.Forms;
namespace jalmeDor.Emr.Nurse.Special.Gui
{

    public partial class frmVaricosityRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        #region 临时数据定义
        /// <summary>
        /// Given the table name RecordDetail in the constructor; m_mthClearPatientRecordInfo
        /// empties its rows together with the other per-patient data.
        /// </summary>
        private System.Data.DataTable dtTempTable; 
        /// <summary>
        /// Reset to DateTime.MinValue by m_mthClearRecordInfo; m_objGetRecordsValueArr compares
        /// each record's date against it to decide whether the day and time cells get text.
        /// </summary>
        private System.DateTime m_dtmPreRecordDate; //护理记录前一天期
        /// <summary>
        /// These six fields (four inner, two outer custom items) hold the item names of the last
        /// record processed by m_objGetRecordsValueArr; m_mthSetCustomColumnName turns them into
        /// column headers, and m_frmGetRecordForm passes them to the editing form.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        private string m_strOutCustomColumn1 = "";
        private string m_strOutCustomColumn2 = "";
        private string m_strTempColumnName = "";
        /// <summary>
        /// Holds one string[6] of custom item names (outer 1–2, then inner 1–4, with line breaks
        /// removed) per row of RecordsArr, in the same order, so entry k belongs to print row k;
        /// m_lngSubPrint relies on this pairing.
        /// </summary>
        private System.Collections.ArrayList arlCustom;
        /// <summary>
        /// Rows of the m_objGetRecordsValueArr calls since the last clear, read by m_lngSubPrint.
        /// </summary>
        private Object[][] RecordsArr;
        /// <summary>
        /// Overwritten by both loops of m_objGetRecordsValueArr, so after a load it refers to the
        /// last record of the last data item processed.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsVaricosityRecord_VO objCurrent;//当前记录
        #endregion

        public frmVaricosityRecord()
        {
            // Runs first because the grid settings below act on controls the designer code
            // configures; the designer gives the grid 800×561, which the later lines replace.
            InitializeComponent();
            dtTempTable = new DataTable("RecordDetail");                      
            // Fixes the form at 816×544 and the grid at 793×500 pixels after the designer layout
            // has been applied.
            this.Size=new Size(816,544);
            m_dtgRecordDetail.Size = new Size(795 - 2, 500);
        }

        #region 初始化相关
        /// <summary>
        /// 结构数据源表
        /// </summary>
        /// <param name="p_dtbRecordTable">数据源表</param>
        protected override void m_mthInitDataTable(System.Data.DataTable p_dtbRecordTable)
        {            
            // Column order here must match the 28 slots filled by m_objGetRecordsValueArr, because
            // m_mthPerformSessionChanged loads those arrays with LoadDataRow, which fills columns
            // by position: 0 RecordDate, 1 RecordType, 2 OpenDate, 3 ModifyDate, 4 day text, 5
            // time text, 6–24 the nineteen observation items, 25 SPECIAL, 26 ExecuseSign, 27
            // CreateUserID.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is the only integer column; record rows put the VaricosityRecord value
            // here and blank-record rows put 100.
            DataColumn dtcRecordType = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(dtcRecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // Day and time default to empty strings, so rows that leave those slots null, such as
            // SPECIAL continuation rows and blank-record rows, show blanks.
            DataColumn dtcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            dtcRecordDateofDay.DefaultValue = "";
            DataColumn dtcRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            dtcRecordTime.DefaultValue = "";
            // Observation columns store clsDSTRichTextBoxValue objects, the text plus DST XML
            // pairs that the cltDataGridDSTRichTextBox grid columns display and colour.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNIQUID", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LowerLimbVeinRevealed", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DRESSING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ElasticBandage", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PeripheralCirculation", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM4", typeof(clsDSTRichTextBoxValue));            
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            // This name is matched by the MappingName of clmExecuteSign and by the print column of
            // the same name, so all three have to change together.
            DataColumn dtcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dtcExecuteSign.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");              

            // SPECIAL cells cannot be edited in the grid; their text arrives already split over
            // several rows by m_objGetRecordsValueArr.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            #region 设置列默认的样式

            // m_mthSetControl is applied to all 23 grid columns, in the same order in which the
            // designer adds them to dgtsStyles.
            m_mthSetControl(this.clmRecordDateofDay);
            m_mthSetControl(this.clmCreateTime);
            m_mthSetControl(this.m_dtcTEMPERATURE);
            m_mthSetControl(this.m_dtcPULSE);
            m_mthSetControl(this.m_dtcBREATHING);
            m_mthSetControl(this.m_dtcBLOODPRESS);
            m_mthSetControl(this.m_dtcCONSCIOUS);
            m_mthSetControl(this.m_dtcTNBLOOD);
            m_mthSetControl(this.m_dtcTNIQUID);
            m_mthSetControl(this.m_dtcORAL);
            m_mthSetControl(this.m_dtcURINE);
            m_mthSetControl(this.m_dtcOUTCUSTOM1);
            m_mthSetControl(this.m_dtcOUTCUSTOM2);
            m_mthSetControl(this.m_dtcLowerLimbVeinRevealed);
            m_mthSetControl(this.m_dtcDRESSING);
            m_mthSetControl(this.m_dtcElasticBandage);
            m_mthSetControl(this.m_dtcPeripheralCirculation);
            m_mthSetControl(this.m_dtcCUSTOM1);
            m_mthSetControl(this.m_dtcCUSTOM2);
            m_mthSetControl(this.m_dtcCUSTOM3);
            m_mthSetControl(this.m_dtcCUSTOM4);            
            m_mthSetControl(this.m_dtcSPECIAL);
            m_mthSetControl(this.clmExecuteSign);
            #endregion

            #region 设置列头的名称+护士签名

            // Header text uses \r\n to spread labels over several lines, so the 50-pixel
            // observation columns can show stacked characters and units.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            
            this. m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this. m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";                        
            this. m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this. m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this. m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";                  
            this. m_dtcTNIQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
            this. m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
            this. m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";                
            this. m_dtcURINE.HeaderText = "  尿\r\n\r\n\r\n\r\n  管";
            // The custom headers take the stored names, which are empty until a load processes
            // records and calls m_mthSetCustomColumnName.
            this. m_dtcOUTCUSTOM1.HeaderText = m_strOutCustomColumn1;
            this. m_dtcOUTCUSTOM2.HeaderText = m_strOutCustomColumn2;

            this.m_dtcLowerLimbVeinRevealed.HeaderText = "  下\r\n  肢\r\n  静\r\n  脉\r\n  显\r\n  露";
            this.m_dtcDRESSING.HeaderText = "  敷\r\n\r\n\r\n\r\n  料";
            this.m_dtcElasticBandage.HeaderText = "  弹\r\n  性\r\n  绷\r\n  带\r\n  包\r\n  扎";
            this.m_dtcPeripheralCirculation.HeaderText = "  末\r\n  梢\r\n  循\r\n  环";

            this. m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;                               
            this. m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this. m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
            this. m_dtcCUSTOM4.HeaderText = m_strCustomColumn4;           
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";

            #endregion
        }       

        /// <summary>
        /// 清除病人记录的对象。
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // Resetting to MinValue makes the first record loaded afterwards differ from the
            // marker, so its date and time text are shown; the current row index moves to 0 before
            // the rows are removed.
            m_dtmPreRecordDate = DateTime.MinValue;
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }
        #endregion

        /// <summary>
        /// 返回文本内容的Dst结构xml的字符串
        /// </summary>
        /// <param name="p_strText">文本内容</param>
        /// <param name="p_strModifyUserID">编辑者的ID</param>
        /// <param name="p_strModifyUserName">编辑者的名称</param>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps the text as DST XML that carries the modifier's id and name, drawn in black on
            // white; the observation cells use this to tag values that a later revision replaced.
            return clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        #region 更改资料后，将数据加入数据表资料集显示
        /// <summary>
        /// 取得当前护理记录的RecordsDomain。
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            // Tells the base class which record type this form handles; each call creates a new
            // domain object.
            return new clsRecordsDomain(enmRecordsType.VaricosityRecord);
        }
        /// <summary>
        /// 取得当前护理记录的VO对象。
        /// </summary>
        /// <returns>当前护理记录的VO对象。</returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent p_objRecordValue = null;

            enmDiseaseTrackType p_enmRecordType = (enmDiseaseTrackType)p_intRecordType;

            switch (p_enmRecordType)
            {
                case enmDiseaseTrackType.VaricosityRecord:
                    p_objRecordValue = new clsVaricosityRecord_VO();                   
                    break;
            }
            // Every record type, known or not, yields a clsVaricosityRecord_VO: the switch covers
            // VaricosityRecord and this check supplies the same type for anything else.
            if (p_objRecordValue == null)
            {
                p_objRecordValue = new clsVaricosityRecord_VO();
            }
            // Without a current patient the user is told and null is returned before any data slot
            // is read.
            if (base.m_ObjCurrentEmrPatient != null)
            {
                p_objRecordValue.m_strInPatientID = base.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            p_objRecordValue.m_dtmInPatientDate = base.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slots 0, 2 and 3 are cast to string and parsed, so they must hold date text; slot 27
            // must hold the creator's id, following the row layout of m_mthInitDataTable.
            p_objRecordValue.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            p_objRecordValue.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            p_objRecordValue.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);            
            p_objRecordValue.m_strCreateUserID = (string)p_objDataArr[27];
            return p_objRecordValue;
        }

        private void frmVesselShrinkRecord_Load(object sender, EventArgs e)
        {
         
        }
        #endregion

        #region 打开记录
        /// <summary>
        /// 取得输入记录用的表单的对象，并传入自定义项目名称。
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Only VaricosityRecord gets an editor, built with the six custom names held at the
            // time, which come from the last record loaded; any other type returns null.
            enmDiseaseTrackType p_enmRecordType = (enmDiseaseTrackType)p_intRecordType;
            switch (p_enmRecordType)
            {
                case enmDiseaseTrackType.VaricosityRecord:
                    return new frmVaricosityRecord_Con(this.m_strOutCustomColumn1, this.m_strOutCustomColumn2, this.m_strCustomColumn1
                        , this.m_strCustomColumn2, this.m_strCustomColumn3, this.m_strCustomColumn4);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 新增记录的表单关闭选择为确定按钮后，刷新相关的护理记录记录
        /// 增加新建记录后，刷新界面。
        /// </summary>
        /// <param name="p_frmSubForm"></param>
        protected override void m_mthHandleSubFormClosedWithYes(jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
        {
            //新增对象后，刷新这个界面,重新取数
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 删除界面的记录对象。
        /// </summary>
        /// <param name="p_intRecordType">记录的类型。</param>
        /// <param name="p_dtmCreateRecordTime">记录的日期。</param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {      
            //删除一条数据后刷新界面
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession,0);
        }

        /// <summary>
        /// 更改记录内容
        /// </summary>
        /// <param name="p_intRecordType">记录的类型。</param>
        /// <param name="p_dtmCreateRecordTime">记录的日期。</param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmResult;
            // Fetches the editor form for the record type, loads the existing record created at
            // p_dtmCreateRecordTime for the current patient into it, then shows it through the
            // base class.
            p_frmResult = this.m_frmGetRecordForm(p_intRecordType);
            p_frmResult.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(p_frmResult, p_intRecordType, true);
        }       
 
        /// <summary>
        /// 清除病人和记录的相关信息。
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            #region 清理界面
            // Clears the grid rows; m_mthClearRecordInfo below does this again and also resets the
            // previous-date marker.
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            #endregion

            #region 近理相关临时数据
            //清除所有的当前记录的信息
            m_mthClearRecordInfo();			
            dtTempTable.Rows.Clear();
            // RecordsArr and arlCustom must be emptied together: m_objGetRecordsValueArr only
            // appends to them, so skipping this would double every row on reload and m_lngSubPrint
            // would print each row twice.
            RecordsArr = null;
            arlCustom = new ArrayList();

            //清除列头的自定义名称
            this.m_dtcOUTCUSTOM1.HeaderText = "";
            this.m_dtcOUTCUSTOM2.HeaderText = "";
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
            this.m_dtcCUSTOM3.HeaderText = "";
            this.m_dtcCUSTOM4.HeaderText = "";
            #endregion
        }

        /// <summary>
        /// 新增记录事件。
        /// </summary>
        private void mniAppend_Click(object sender, EventArgs e)
        {
            // Starts a new VaricosityRecord through the base class; after the sub form closes with
            // Yes the session reload shows it.
            m_mthAddNewRecord((int)enmDiseaseTrackType.VaricosityRecord);
        }

        /// <summary>
        /// 获取当前病人的护理记录的内容。
        /// </summary>
        /// <param name="p_objTransDataInfo">查询到的记录</param>
        /// <returns>病人的护理记录的内容。</returns>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {            
            // Any exception shows its message and returns null; rows built before the failure are
            // neither returned nor added to RecordsArr.
            try
            {
                Object[] objRecord;
                ArrayList arrRecordsList = new ArrayList();
                ArrayList arlDetail = new ArrayList();
                // Each call appends to arlCustom, like RecordsArr, so both cover every data item
                // of a session load.
                if (arlCustom == null)
                    arlCustom = new ArrayList();
                // intCustomBase marks where this call's entries start in arlCustom, so the removal
                // for a dropped record only touches entries this call added.
                int intCustomBase = arlCustom.Count;

                int intRow = 0; //记录的数量
                int intRecordsCount = 0;
                bool blnIsChanged = false;//有数据修改
               
                clsVaricosityRecord_DataInfo p_objRecordVO = new clsVaricosityRecord_DataInfo();
                // The data item must be a clsVaricosityRecord_DataInfo; any other type makes the
                // cast throw, and the catch below reports it.
                p_objRecordVO = (clsVaricosityRecord_DataInfo)p_objTransDataInfo;

                // An item with neither records nor details gives null, which
                // m_mthPerformSessionChanged skips without loading rows.
                if (p_objRecordVO.m_objRecordArr == null && p_objRecordVO.m_objDetailArr == null)
                {
                    return null;
                }

                #region 整合记录
                // First pass over the records: splits each SPECIAL text into display pieces stored
                // in arlDetail by record index, adds one custom-name set to arlCustom per piece,
                // and keeps the names for the headers.
                if (p_objRecordVO.m_objRecordArr != null)
                {
                    //更新自定义项目
                    string strOut = "", strIn = "";
                    string[] p_strOutResult = null, p_strXmlResult = null;
                    for (int i = 0; i < p_objRecordVO.m_objRecordArr.Length; i++)
                    {
                        objCurrent = p_objRecordVO.m_objRecordArr[i];
                        Object[] o = new Object[3];
                        strOut = objCurrent.m_strSPECIAL_RIGHT;
                        strIn = objCurrent.m_strSPECIAL_XML;
                        // SPECIAL's plain text and its XML are split into matching arrays of
                        // pieces, with 38 passed as the size argument; piece k of the text array
                        // pairs with piece k of the XML array.
                        clsXmlTool.m_mthSplitXmlByBytes(strOut, strIn, 38, out p_strOutResult, out p_strXmlResult);
                        o[0] = p_strOutResult;
                        o[1] = p_strXmlResult;
                        // Each arlDetail entry is [text pieces, XML pieces, piece count]; the
                        // count tells the second pass how many arlCustom entries to remove if the
                        // record is dropped.
                        o[2] = p_strOutResult.Length;
                        arlDetail.Add(o);
                        // One name set per piece keeps arlCustom aligned with the rows: a record
                        // whose SPECIAL splits into 3 pieces becomes 3 grid rows and gets 3
                        // identical entries.
                        for (int j = 0; j < p_strOutResult.Length; j++)
                        {
                            string[] TempArr = new String[6];
                            TempArr[0] = objCurrent.m_strOUTCUSTOM1_NAME.Replace("\r\n", "");
                            TempArr[1] = objCurrent.m_strOUTCUSTOM2_NAME.Replace("\r\n", "");
                            TempArr[2] = objCurrent.m_strCUSTOM1_NAME.Replace("\r\n", "");
                            TempArr[3] = objCurrent.m_strCUSTOM2_NAME.Replace("\r\n", "");
                            TempArr[4] = objCurrent.m_strCUSTOM3_NAME.Replace("\r\n", "");
                            TempArr[5] = objCurrent.m_strCUSTOM4_NAME.Replace("\r\n", "");
                            arlCustom.Add(TempArr);
                        }
                        // Each record overwrites the stored names, so the last record's names win
                        // and are turned into headers when the loop reaches its final index.
                        m_strOutCustomColumn1 = objCurrent.m_strOUTCUSTOM1_NAME;
                        m_strOutCustomColumn2 = objCurrent.m_strOUTCUSTOM2_NAME;

                        m_strCustomColumn1 = objCurrent.m_strCUSTOM1_NAME;
                        m_strCustomColumn2 = objCurrent.m_strCUSTOM2_NAME;
                        m_strCustomColumn3 = objCurrent.m_strCUSTOM3_NAME;
                        m_strCustomColumn4 = objCurrent.m_strCUSTOM4_NAME;

                        if (i == p_objRecordVO.m_objRecordArr.Length - 1)
                        {
                            m_mthSetCustomColumnName();
                        }
                    }
                }

                // With no records intRecordsCount stays 0, the second pass does nothing and an
                // empty array is returned.
                if (p_objRecordVO.m_objRecordArr != null)
                {
                    intRecordsCount = p_objRecordVO.m_objRecordArr.Length;
                }

                //获取配置的数值，判断修改的时间
                int intModifyTimeMinute = 0;
                try
                {
                    // System setting "3001" for the current hjalriria gives the threshold. A
                    // missing or non-numeric value falls back to 6. The value is compared with
                    // whole hours below.
                    intModifyTimeMinute = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // Any exception in the lookup or in the parse lands here, so the threshold
                    // becomes 6.
                    intModifyTimeMinute = 6;
                }

                // Second pass: each record is either dropped as superseded by the next one, or
                // becomes one row array plus one extra array per further SPECIAL piece.
                for (int i = 0; i < intRecordsCount; i++)
                {
                    // 28 slots, matching the columns of m_mthInitDataTable by position.
                    objRecord = new object[28];
                    objCurrent = p_objRecordVO.m_objRecordArr[i];

                    // For the last record objNextRecord stays a newly constructed VO rather than
                    // null, so the next-record checks run against that object's own values.
                    clsVaricosityRecord_VO objNextRecord = new clsVaricosityRecord_VO();
                    if (i < intRecordsCount - 1)
                    {
                        objNextRecord = p_objRecordVO.m_objRecordArr[i + 1];
                    }

                    // objBeforeRecord is the previous array entry even when that entry was
                    // dropped.
                    clsVaricosityRecord_VO objBeforeRecord = null;//前一个记录
                    if (i > 0)
                    {
                        objBeforeRecord = p_objRecordVO.m_objRecordArr[i - 1];
                    }

                    //用于合并显示 保存时间为整小时的记录
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // A record is dropped when the next one has the same create and open
                        // dates, was modified by this record's creator, and the whole hours
                        // between their modify times fall below the threshold. With threshold 6
                        // and modify times 10:00 and 13:30, TotalHours 3.5 truncates to 3, so the
                        // record is dropped; with 17:00 the gap is 7 and both rows stay.
                        TimeSpan ts = objNextRecord.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < intModifyTimeMinute)
                        {
                            // blnIsChanged keeps the record shown after this dropped one from
                            // being marked red.
                            blnIsChanged = true;
                            // A dropped record adds no row, and its custom name sets are removed.
                            arlCustom.RemoveRange(intCustomBase + arrRecordsList.Count, (int)((object[])arlDetail[i])[2]);
                            // intRow still advances, so it equals i on every pass and keeps
                            // indexing arlDetail by record position. Example: base 0, r0 with 2
                            // pieces, r1 and r2 with 1 each; if r0 is dropped its entries 0–1 go,
                            // leaving 2 entries for the 2 rows of r1 and r2.
                            intRow++;
                            continue;
                        }
                    }

                    // Header slots are filled only when the record has a creation date; otherwise
                    // the date, type, open, modify and user slots stay null.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objRecord[0] = objCurrent.m_dtmRecordDate;
                        objRecord[1] = (int)enmDiseaseTrackType.VaricosityRecord;
                        objRecord[2] = objCurrent.m_dtmOpenDate;
                        objRecord[3] = objCurrent.m_dtmModifyDate;
                        objRecord[27] = objCurrent.m_strCreateUserID;

                        // The yyyy-MM-dd day text appears only when the record's day differs from
                        // that of m_dtmPreRecordDate, and the HH:mm time only when the full
                        // timestamps differ.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecord[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // Each of the nineteen observation items follows the same three steps: take
                    // the text, decide its DST XML, decide whether it turns red.
                    bool rowchanged = false;
                    string strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    // Default XML, kept when no later revision of the same entry changes this
                    // value.
                    string strDSTXml = "<root\t/>";
                    // When the next record is a later revision of the same entry (same create and
                    // open dates) and holds a different value, this value gets DST XML carrying
                    // this record's modifier id and name.
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    // The value turns red when the previous revision of the same entry left this
                    // item empty, meaning it was first filled in this revision; blnIsChanged
                    // suppresses this for the record right after a dropped one.
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objBeforeRecord.m_strTEMPERATURE_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue1 = new clsDSTRichTextBoxValue();
                    p_objRecordValue1.m_strText = strText;
                    p_objRecordValue1.m_strDSTXml = strDSTXml;
                    

                    if (rowchanged)
                    {
                        p_objRecordValue1.m_clrTextColor = Color.Red;
                        // rowchanged is reset after each item so one red value does not colour the
                        // next item.
                        rowchanged = false;
                    }
                    // TEMPERATURE goes in slot 6, the first observation column.
                    objRecord[6] = p_objRecordValue1;

                    // Same pattern for PULSE in slot 7; the following blocks fill BREATHING,
                    // BLOODPRESS, CONSCIOUS, TNBLOOD, TNIQUID, ORAL, URINE, OUTCUSTOM1,
                    // OUTCUSTOM2, LowerLimbVeinRevealed, DRESSING, ElasticBandage,
                    // PeripheralCirculation and CUSTOM1–4 into slots 8 to 24 in that order.
                    strText = objCurrent.m_strPULSE_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strPULSE_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue2 = new clsDSTRichTextBoxValue();
                    p_objRecordValue2.m_strText = strText;
                    p_objRecordValue2.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue2.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[7] = p_objRecordValue2;

                    strText = objCurrent.m_strBREATHING_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strBREATHING_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue3 = new clsDSTRichTextBoxValue();
                    p_objRecordValue3.m_strText = strText;
                    p_objRecordValue3.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue3.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[8] = p_objRecordValue3;

                    strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strBLOODPRESS_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue4 = new clsDSTRichTextBoxValue();
                    p_objRecordValue4.m_strText = strText;
                    p_objRecordValue4.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue4.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[9] = p_objRecordValue4;

                    strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strCONSCIOUS_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue5 = new clsDSTRichTextBoxValue();
                    p_objRecordValue5.m_strText = strText;
                    p_objRecordValue5.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue5.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[10] = p_objRecordValue5;

                    strText = objCurrent.m_strTNBLOOD_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strTNBLOOD_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue6 = new clsDSTRichTextBoxValue();
                    p_objRecordValue6.m_strText = strText;
                    p_objRecordValue6.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue6.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[11] = p_objRecordValue6;

                    strText = objCurrent.m_strTNIQUID_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strTNIQUID_RIGHT != objCurrent.m_strTNIQUID_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTNIQUID_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strTNIQUID_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue7 = new clsDSTRichTextBoxValue();
                    p_objRecordValue7.m_strText = strText;
                    p_objRecordValue7.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue7.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[12] = p_objRecordValue7;

                    strText = objCurrent.m_strORAL_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strORAL_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue8 = new clsDSTRichTextBoxValue();
                    p_objRecordValue8.m_strText = strText;
                    p_objRecordValue8.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue8.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[13] = p_objRecordValue8;

                    strText = objCurrent.m_strURINE_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strURINE_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue9 = new clsDSTRichTextBoxValue();
                    p_objRecordValue9.m_strText = strText;
                    p_objRecordValue9.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue9.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[14] = p_objRecordValue9;

                    // The two outer custom items take slots 15 and 16; their headers come from the
                    // names of the last record loaded, not from this record's names.
                    strText = objCurrent.m_strOUTCUSTOM1_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strOUTCUSTOM1_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue10 = new clsDSTRichTextBoxValue();
                    p_objRecordValue10.m_strText = strText;
                    p_objRecordValue10.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue10.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[15] = p_objRecordValue10;

                    strText = objCurrent.m_strOUTCUSTOM2_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strOUTCUSTOM2_RIGHT != objCurrent.m_strOUTCUSTOM2_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strOUTCUSTOM2_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue11 = new clsDSTRichTextBoxValue();
                    p_objRecordValue11.m_strText = strText;
                    p_objRecordValue11.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue11.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[16] = p_objRecordValue11;

                    // LowerLimbVeinRevealed, DRESSING, ElasticBandage and PeripheralCirculation
                    // fill slots 17 to 20, matching the columns added in the same order by
                    // m_mthInitDataTable.
                    strText = objCurrent.m_strLowerLimbVeinRevealed_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strLowerLimbVeinRevealed_RIGHT != objCurrent.m_strLowerLimbVeinRevealed_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strLowerLimbVeinRevealed_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strLowerLimbVeinRevealed_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue12= new clsDSTRichTextBoxValue();
                    p_objRecordValue12.m_strText = strText;
                    p_objRecordValue12.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue12.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[17] = p_objRecordValue12;

                    strText = objCurrent.m_strDRESSING_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strDRESSING_RIGHT != objCurrent.m_strDRESSING_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strDRESSING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strDRESSING_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue13 = new clsDSTRichTextBoxValue();
                    p_objRecordValue13.m_strText = strText;
                    p_objRecordValue13.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue13.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[18] = p_objRecordValue13; 

                    strText = objCurrent.m_strElasticBandage_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strElasticBandage_RIGHT != objCurrent.m_strElasticBandage_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strElasticBandage_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strElasticBandage_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue14 = new clsDSTRichTextBoxValue();
                    p_objRecordValue14.m_strText = strText;
                    p_objRecordValue14.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue14.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[19] = p_objRecordValue14;

                    strText = objCurrent.m_strPeripheralCirculation_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strPeripheralCirculation_RIGHT != objCurrent.m_strPeripheralCirculation_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strPeripheralCirculation_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strPeripheralCirculation_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue15 = new clsDSTRichTextBoxValue();
                    p_objRecordValue15.m_strText = strText;
                    p_objRecordValue15.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue15.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[20] = p_objRecordValue15;

                    // CUSTOM1 to CUSTOM4 fill slots 21 to 24; the print copy keeps each row's own
                    // names through arlCustom.
                    strText = objCurrent.m_strCUSTOM1_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strCUSTOM1_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue16 = new clsDSTRichTextBoxValue();
                    p_objRecordValue16.m_strText = strText;
                    p_objRecordValue16.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue16.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[21] = p_objRecordValue16;

                    strText = objCurrent.m_strCUSTOM2_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strCUSTOM2_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue17 = new clsDSTRichTextBoxValue();
                    p_objRecordValue17.m_strText = strText;
                    p_objRecordValue17.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue17.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[22] = p_objRecordValue17;

                    strText = objCurrent.m_strCUSTOM3_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strCUSTOM3_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue18 = new clsDSTRichTextBoxValue();
                    p_objRecordValue18.m_strText = strText;
                    p_objRecordValue18.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue18.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[23] = p_objRecordValue18;

                    strText = objCurrent.m_strCUSTOM4_RIGHT;
                    strDSTXml = "<root\t/>";
                    if (objNextRecord != null && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNextRecord.m_strCUSTOM4_RIGHT != objCurrent.m_strCUSTOM4_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objBeforeRecord != null && objBeforeRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objBeforeRecord.m_strCUSTOM4_RIGHT) && (!blnIsChanged))
                    {
                        rowchanged = true;
                    }
                    clsDSTRichTextBoxValue p_objRecordValue19 = new clsDSTRichTextBoxValue();
                    p_objRecordValue19.m_strText = strText;
                    p_objRecordValue19.m_strDSTXml = strDSTXml;
                    if (rowchanged)
                    {
                        p_objRecordValue19.m_clrTextColor = Color.Red;
                        rowchanged = false;
                    }
                    objRecord[24] = p_objRecordValue19;

                    strText = "";
                    // Signer surnames are joined, each followed by a space. A record without
                    // signers leaves the cell empty.
                    for (int j = 0; objCurrent.objSignerArr != null && j < objCurrent.objSignerArr.Length; j++)
                    {
                        strText += objCurrent.objSignerArr[j].objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                    // Slot 26 holds the signer text; two signers with surnames A and B give "A B "
                    // with a trailing space.
                    objRecord[26] = strText;

                    // Slot 25 takes the first SPECIAL piece and its XML from this record's
                    // arlDetail entry.
                    strText = ((string[])((object[])arlDetail[intRow])[0])[0];
                    strDSTXml = ((string[])((object[])arlDetail[intRow])[1])[0];
                    clsDSTRichTextBoxValue p_objRecordValueMEMO = new clsDSTRichTextBoxValue();
                    p_objRecordValueMEMO.m_strText = strText;
                    p_objRecordValueMEMO.m_strDSTXml = strDSTXml;
                    objRecord[25] = p_objRecordValueMEMO;

                    arrRecordsList.Add(objRecord);
                  
                    // Each further piece becomes its own row with only slot 25 set, so a SPECIAL
                    // text split into 3 pieces gives one full row plus 2 rows that show only the
                    // continued text; arlCustom already holds 3 entries for them.
                    if (((string[])((object[])arlDetail[intRow])[0]).Length > 1)
                    {
                        for (int j = 1; j < ((string[])((object[])arlDetail[intRow])[0]).Length; j++)
                        {
                            objRecord = new object[28];
                            strText = ((string[])((object[])arlDetail[intRow])[0])[j];
                            strDSTXml = ((string[])((object[])arlDetail[intRow])[1])[j];
                            p_objRecordValueMEMO = new clsDSTRichTextBoxValue();
                            p_objRecordValueMEMO.m_strText = strText;
                            p_objRecordValueMEMO.m_strDSTXml = strDSTXml;
                            objRecord[25] = p_objRecordValueMEMO;
                            arrRecordsList.Add(objRecord);
                        }
                    }
                    // Cleared after each kept record, so only the record right after a dropped one
                    // skips red marking.
                    blnIsChanged = false;
                    intRow++;
                }
                #endregion

                // Copies the collected rows into a jagged array in row order.
                Object[][] objResult = new Object[arrRecordsList.Count][];
                for (int i = 0; i < arrRecordsList.Count; i++)
                {
                    objResult[i] = (Object[])arrRecordsList[i];
                }
                // Kept for m_lngSubPrint. m_mthPerformSessionChanged calls this once per data
                // item, so each call's rows are appended and every item reaches the report.
                if (this.RecordsArr == null)
                    this.RecordsArr = objResult;
                else
                {
                    // Appends this call's rows after the earlier ones; 4 existing rows plus 3 new
                    // give a 7-row array.
                    Object[][] objAll = new Object[this.RecordsArr.Length + objResult.Length][];
                    this.RecordsArr.CopyTo(objAll, 0);
                    objResult.CopyTo(objAll, this.RecordsArr.Length);
                    this.RecordsArr = objAll;
                }
                // Returns only this call's rows; m_mthPerformSessionChanged loads them into
                // m_dtbRecords.
                return objResult;
            }
            catch (Exception objEx)
            {
                // The exception text is shown to the user and null tells the caller to skip this
                // item.
                MessageBox.Show(objEx.Message);
                return null;
            }
        }                                

        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, jalmeDor.Emr.ValueObject.clsVaricosityRecord_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a 28-slot row holding only the SPECIAL piece at intRowOfCurrentDetail from a
            // [text pieces, XML pieces, count] entry, the same shape as the continuation rows
            // built inline above.
            objOtherDetail = new Object[28];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strDSTXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue p_objMMEO = new clsDSTRichTextBoxValue();
            p_objMMEO.m_strText = strText;
            p_objMMEO.m_strDSTXml = strDSTXml;
            objOtherDetail[25] = p_objMMEO;
        }

        private void m_mthSetCustomColumnName()
        {
            // Copies the six stored names onto the custom column headers; m_objGetRecordsValueArr
            // calls this after the last record of each item.
            this.m_dtcOUTCUSTOM1.HeaderText = m_strOutCustomColumn1;
            this.m_dtcOUTCUSTOM2.HeaderText = m_strOutCustomColumn2;
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
            this.m_dtcCUSTOM4.HeaderText = m_strCustomColumn4;
        }
        #endregion

        #region 刷新病人操作
        protected override void m_mthPerformSessionChanged(jalmeDor.Emr.ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                #region 切换病人后先清除病人的相关信息。
                // Clearing runs before the null checks, so even a null session leaves an empty
                // grid and empty print data.
                if (m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }
                #endregion

                // Without a session or a current patient nothing more happens, including no
                // automatic new record.
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                #region 显示病人的相关信息。
                //设置病人的基本信息。
                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);

                //根据病人的类型修改病人信息。
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                // The session's admission data is copied onto the current patient;
                // m_objGetRecordMainContent later reads m_dtmEMRInDate from it, and the
                // blank-record query below uses m_strREGISTERID_CHR.
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                //设置该记录后文档是否能被编辑。
                m_mthIsReadOnly();

                //记录归档后，医生不能在打开浏览记录
                if (!this.m_blnCanShowRecordContent())
                {
                    // When the user may not view this archived record the load stops here, leaving
                    // the grid empty.
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                #endregion

                #region 查询病人记录
                clsTransDataInfo[] p_objTransDataInfoAz;
                // Data items are fetched by the session's register id; a result of 0 or less, or
                // no array, ends the load with an empty grid and skips the automatic new record.
                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out p_objTransDataInfoAz);
                if (lngRes <= 0)
                {
                    return;
                }
                if (p_objTransDataInfoAz == null)
                {
                    return;
                }
                // The items are sorted by the base class before any rows are built, so grid rows
                // follow that order.
                m_mthSortTransData(ref p_objTransDataInfoAz);
                #endregion

                #region 护理记录没有患者就自动添加一条新记录。
                clsDiseaseTrackAddBlankDomain objDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable dt;
                // Blank records for the patient's register id; their rows are matched to data
                // items by open date.
                objDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dt);
                //按记录的打开时间插入空白行

                for (int i = 0; i < p_objTransDataInfoAz.Length; i++)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            if (p_objTransDataInfoAz[i].m_objRecordContent != null)
                            {                                
                                // Both sides are formatted as yyyy-MM-dd HH:mm:ss, so they match
                                // when equal to the second regardless of sub-second parts or how
                                // the text was written.
                                if (p_objTransDataInfoAz[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == (DateTime.Parse(row["opendate"].ToString())).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // A matched blank record becomes one row with RecordType 100
                                    // and row[2] as OpenDate, followed by row[3] − 1 empty rows,
                                    // all ahead of that item's data rows; with row[3] = 3 that is
                                    // 1 plus 2 empty rows. Only the first match per item is used,
                                    // and these rows never enter RecordsArr, so they are not
                                    // printed.
                                    object[] objBlank = new object[5];
                                    objBlank[1] = 100;
                                    objBlank[2] = row[2].ToString();
                                    m_dtbRecords.Rows.Add(objBlank);
                                    for(int j = 0; j < (Int32.Parse(row[3].ToString())-1); j++)
                                    {                                        
                                        m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    #region 加载病人记录
                    if (i == 0)
                    {
                        clsVaricosityRecord_DataInfo p_objRecordVO = new clsVaricosityRecord_DataInfo();
                        p_objRecordVO = (clsVaricosityRecord_DataInfo)p_objTransDataInfoAz[0];
                        if (p_objRecordVO != null)
                        {
                            if (p_objRecordVO.m_objRecordArr != null)
                            {
                                clsVaricosityRecord_VO objCurrentRecord = p_objRecordVO.m_objRecordArr[0];                            
                            }
                        }
                    }                    
                    // Each item's rows are built, which also appends them to RecordsArr and
                    // arlCustom, and then loaded in item order.
                    Object[][] arrResult = this.m_objGetRecordsValueArr(p_objTransDataInfoAz[i]);
                    if (arrResult != null)
                    {
                        // BeginLoadData and EndLoadData suspend notifications, index maintenance
                        // and constraint checks during the bulk load; passing true to LoadDataRow
                        // accepts the changes, so loaded rows count as unchanged.
                        m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < arrResult.Length; j++)
                        {
                            m_dtbRecords.LoadDataRow(arrResult[j], true);
                        }
                        m_dtbRecords.EndLoadData();
                        // Scrolls the grid to its last row after each item has been loaded.
                        m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);//滚到最后一行
                    }
                    #endregion
                }

                // Only when nothing at all was loaded, neither data nor blank rows, and the base
                // flag m_blnIfNewDeletedRecord is false, a new record is started automatically.
                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Shows the message with its stack trace; rows loaded before the failure stay in
                // the grid.
                MessageBox.Show(ex.Message + "\r\n" +ex.StackTrace);
            }
        }
        #endregion

        #region 文档打印处理
        protected override long m_lngSubPrint()
        {
            System.Data.DataSet ds = new DataSet();
            // Without both a current patient and a session nothing is printed, no message appears,
            // and 1 is still returned.
            if (m_ObjCurrentEmrPatient != null && m_ObjCurrentEmrPatientSession != null)
            {
                //病人基本信息//
                DataRow dr;
                // Table1 of the report: one row of patient header data.
                System.Data.DataTable dt_Info = new DataTable();
                dt_Info.Columns.Add("Name");      //姓名
                dt_Info.Columns.Add("Sex");       //性别
                dt_Info.Columns.Add("Age");       //年龄
                dt_Info.Columns.Add("Dept");       //科别
                dt_Info.Columns.Add("BedNo");    //床号
                dt_Info.Columns.Add("InPatientID");    //住院号
                
                dr = dt_Info.NewRow();
                dr["Name"] = m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                dr["Sex"] = m_ObjCurrentEmrPatient.m_strSEX_CHR;
                dr["Dept"] = m_ObjCurrentEmrPatientSession.m_strDeptName;
                dr["Age"] = m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                dr["BedNo"] = m_ObjCurrentEmrPatient.m_strCODE_CHR;
                dr["InPatientID"] = m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;

                dt_Info.Rows.Add(dr);
                ds.Tables.Add(dt_Info);

                DataTable dt_Custom = new DataTable();
                DataTable dt_Data = new DataTable();                
                                                
                // Custom and data tables get columns and rows only when arlCustom and RecordsArr
                // are both non-empty and of equal length, because data row i is paired with name
                // set i; otherwise they stay empty and are merged empty.
                if (arlCustom != null && RecordsArr != null && arlCustom.Count > 0 && RecordsArr.Length > 0 && arlCustom.Count == RecordsArr.Length)//用来判断表格里面是否含有自定义行
                {
                    dt_Custom.Columns.Add("OUTCUSTOM1NAME");
                    dt_Custom.Columns.Add("OUTCUSTOM2NAME");
                    dt_Custom.Columns.Add("CUSTOM1NAME");
                    dt_Custom.Columns.Add("CUSTOM2NAME");
                    dt_Custom.Columns.Add("CUSTOM3NAME");
                    dt_Custom.Columns.Add("CUSTOM4NAME");
                    dt_Custom.Columns.Add("Custom");

                    // The first 28 columns follow the slot order of the row arrays; the six custom
                    // names and the Custom group index come after them.
                    dt_Data.Columns.Add("RecordDate");
                    dt_Data.Columns.Add("RecordType");
                    dt_Data.Columns.Add("OpenDate");
                    dt_Data.Columns.Add("ModifyDate");

                    dt_Data.Columns.Add("RecordDateofDay");
                    dt_Data.Columns.Add("RecordTime");
                    dt_Data.Columns.Add("TEMPERATURE");
                    dt_Data.Columns.Add("PULSE");
                    dt_Data.Columns.Add("BREATHING");
                    dt_Data.Columns.Add("BLOODPRESS");
                    dt_Data.Columns.Add("CONSCIOUS");

                    dt_Data.Columns.Add("TNBLOOD");
                    dt_Data.Columns.Add("TNIQUID");
                    dt_Data.Columns.Add("ORAL");
                    dt_Data.Columns.Add("URINE");
                    dt_Data.Columns.Add("OUTCUSTOM1");
                    dt_Data.Columns.Add("OUTCUSTOM2");
                    
                    dt_Data.Columns.Add("LowerLimbVeinRevealed");
                    dt_Data.Columns.Add("DRESSING");                    
                    dt_Data.Columns.Add("ElasticBandage");
                    dt_Data.Columns.Add("PeripheralCirculation");

                    dt_Data.Columns.Add("CUSTOM1");
                    dt_Data.Columns.Add("CUSTOM2");
                    dt_Data.Columns.Add("CUSTOM3");
                    dt_Data.Columns.Add("CUSTOM4");
                    
                    dt_Data.Columns.Add("SPECIAL");
                    dt_Data.Columns.Add("ExecuseSign");
                    dt_Data.Columns.Add("CreateUserID");
                    dt_Data.Columns.Add("OUTCUSTOM1NAME");
                    dt_Data.Columns.Add("OUTCUSTOM2NAME");
                    dt_Data.Columns.Add("CUSTOM1NAME");
                    dt_Data.Columns.Add("CUSTOM2NAME");
                    dt_Data.Columns.Add("CUSTOM3NAME");
                    dt_Data.Columns.Add("CUSTOM4NAME");
                    dt_Data.Columns.Add("Custom");

                    // Index of the first row in the current run of identical name sets, which
                    // links each data row to its dt_Custom row. Name sets A, A, B, B give
                    // dt_Custom rows (A, 0) and (B, 2) and data rows tagged 0, 0, 2, 2.
                    int intCustomIndex = 0;
                    for (int i = 0; i < arlCustom.Count; i++)
                    {
                        #region 自定义项目
                        int intCurrentColumn = 0;
                        string[] strArr = (string[])arlCustom[i];
                        // The first row always starts a group.
                        if (i == 0)
                        {
                            dr = dt_Custom.NewRow();
                            foreach (string strCustom in strArr)
                            {
                                dr[intCurrentColumn] = strCustom;
                                intCurrentColumn++;
                            }
                            dr[intCurrentColumn] = intCustomIndex.ToString();
                            dt_Custom.Rows.Add(dr);
                        }
                        else
                        {
                            string[] strArrBefore = (string[])arlCustom[i - 1];
                            bool blnIsChanged = false;
                            // Stops at the first differing name by pushing intCurrentColumn past
                            // the end; only a change opens a new dt_Custom row.
                            for (; intCurrentColumn < strArr.Length; intCurrentColumn++)
                            {
                                if (strArr[intCurrentColumn] != strArrBefore[intCurrentColumn])
                                {
                                    blnIsChanged = true;
                                    intCustomIndex = i;
                                    intCurrentColumn = strArr.Length;
                                }
                            }
                            if (blnIsChanged)
                            {
                                intCurrentColumn = 0;
                                dr = dt_Custom.NewRow();
                                foreach (string strCustom in strArr)
                                {
                                    dr[intCurrentColumn] = strCustom;
                                    intCurrentColumn++;
                                }
                                dr[intCurrentColumn] = intCustomIndex.ToString();
                                dt_Custom.Rows.Add(dr);
                            }
                        }
                        #endregion

                        #region "病历表格"
                        intCurrentColumn = 0;

                        //获取具体的一行数据对象//
                        Object[] objValueArr = (Object[])RecordsArr[i];
                        dr = dt_Data.NewRow();

                        // Slots 6 to 25 hold clsDSTRichTextBoxValue objects and print as their
                        // plain text, dropping colour and XML; other slots use ToString, and null
                        // slots, as in continuation rows, give an empty string.
                        foreach (object objValue in objValueArr)
                        {
                            string strValue = "";
                            if (objValue != null)
                            {
                                if (intCurrentColumn >= 6 && intCurrentColumn <= 25)
                                {
                                    clsDSTRichTextBoxValue objDSTValue = (clsDSTRichTextBoxValue)objValue;
                                    strValue = objDSTValue.m_strText;
                                }
                                else
                                {
                                    strValue = objValue.ToString();
                                }

                            }
                            dr[intCurrentColumn] = strValue;
                            intCurrentColumn++;
                        }
                        // After the 28 row values, columns 28 to 33 get this row's six names and
                        // column 34 its group index.
                        foreach (string strCustom in strArr)
                        {
                            dr[intCurrentColumn] = strCustom;
                            intCurrentColumn++;
                        }
                        dr[intCurrentColumn] = intCustomIndex.ToString();
                        dt_Data.Rows.Add(dr);
                        #endregion
                    }

                    ds.Tables.Add(dt_Custom);
                    ds.Tables.Add(dt_Data);
                }

                // The report named frmVaricosityRecordSet is fed by merging the three tables into
                // Table1, Table2 and Table3 of its schema dataset.
                global::Base.Nurse.Report.clsCustomPrintTool p = new global::Base.Nurse.Report.clsCustomPrintTool();
                p.ReportName = "frmVaricosityRecordSet";

                DataSet dataset = p.DataSourceSchema;
                dataset.Tables["Table1"].Merge(dt_Info);
                dataset.Tables["Table2"].Merge(dt_Custom);
                dataset.Tables["Table3"].Merge(dt_Data);

                // Printing needs at least one row in RecordsArr; otherwise the user is asked to
                // enter data.
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    p.DataSource = dataset;

                    // m_blnDirectPrint chooses between printing straight away and opening a
                    // preview.
                    if (m_blnDirectPrint)
                    {
                        //护理打印可设置为直接打印或预览打印
                        p.DoPrint();
                    }
                    else
                    {
                        //调用打印和预览客户端控件进行打印和预览//

                        p.DoPreview();
                    }
                }
                else
                {
                    MessageBox.Show("请输入数据");
                }
            }
            // Returns 1 on every path, including when nothing was printed.
            return 1;
        }
        #endregion

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selects the whole row holding the current cell, so moving between cells highlights
            // that row.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }
    }
}
