#region 引用命名空间

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using Emr.Nurse.Special.Gui;

#endregion //引用命名空间

    namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 消化内科护理记录单
    /// </summary>
    public class frmGastroenterologyNurseRecord : frmRecordsBase
    {
        #region 内部组件

        /// <summary>
        /// Grid column style for the day (the RecordDateofDay column); InitializeComponent adds it
        /// first, so it is grid column 0, and the time column that follows is grid column 1.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        private DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text column styles, one for each observation field; their order in
        /// InitializeComponent sets the grid column index, which puts CONSCIOUS at 2 and CUSTOM at
        /// 26.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private cltDataGridDSTRichTextBox m_dtcNAUSEA;
        private cltDataGridDSTRichTextBox m_dtcBLOATING;
        private cltDataGridDSTRichTextBox m_dtcVENTRALPAIN;
        private cltDataGridDSTRichTextBox m_dtcDIZZINESS;
        private cltDataGridDSTRichTextBox m_dtcVOMITINGCOLOR;
        private cltDataGridDSTRichTextBox m_dtcVOMITINGNATURE;
        private cltDataGridDSTRichTextBox m_dtcVOMITINGVOLUME;
        private cltDataGridDSTRichTextBox m_dtcSTOOLCOLOR;
        private cltDataGridDSTRichTextBox m_dtcSTOOLVOLUME;
        private cltDataGridDSTRichTextBox m_dtcMUCOCUTANEOUS;
        /// <summary>
        /// The user-named column; its header comes from m_strCustomColumn and can be renamed by
        /// double-clicking it.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCUSTOM;      //自定义的列
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Signature column bound to the ExecuseSign data column; the spelling must match that
        /// DataTable column name exactly, or the grid will not bind it.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Header text for the custom column. It is filled from a record's CUSTOM_NAME or from the
        /// rename dialog, and m_objGetPrintTool passes it on so the printout uses the same name.
        /// </summary>
        private string m_strCustomColumn = "";
        /// <summary>
        /// Created in the constructor and emptied along with the patient's record info.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Record time of the last version written to the grid. Rows whose day or time match it
        /// leave the date or time cell blank; it persists across calls to m_objGetRecordsValueArr
        /// and is reset to DateTime.MinValue by m_mthClearRecordInfo.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Name entered in the rename dialog; m_mthSaveColumnNameToDB consumes it three characters
        /// at a time while it formats the header.
        /// </summary>
        private string m_strTempColumnName = "";
        /// <summary>
        /// The record version being converted in m_objGetRecordsValueArr, kept in a field so the
        /// blocks after the main loop can still read the last one.
        /// </summary>
        private clsGastroenterologyNurseRecord_VO objCurrent;
        /// <summary>
        /// One intake or output entry parsed by m_suSplitXML: a name and an amount, both kept as
        /// text.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
        /// <summary>
        /// Counts the rows emitted for the current version so that only the first one receives the
        /// signer's name; it is set back to 0 after each version.
        /// </summary>
        private int sign;
        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion //内部组件

        #region 自定义列添加

        /// <summary>
        /// Builds the designer controls first, because the sizes set afterwards override the
        /// designer's form and grid sizes.
        /// </summary>
        public frmGastroenterologyNurseRecord()
        {
            InitializeComponent();
            //自定义列的名称
            dtTempTable = new DataTable("RecordDetail");
            //窗体大小
            this.Size = new Size(816, 544);
            // Grid size 793x500 replaces the 811x489 set in InitializeComponent.
            m_dtgRecordDetail.Size = new Size(793, 500);
        }

        /// <summary>
        /// 初始化用于存放记录的 DataTable，并给各列加注释
        /// </summary>
        /// <param name="p_dtbRecordTable">用于存放记录的 DataTable</param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            //记录内容的数据列
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is an Int32 column that stores the enmDiseaseTrackType value; blank
            // placeholder rows put BLANK here.
            p_dtbRecordTable.Columns.Add(new DataColumn(
                "RecordType", typeof(Int32)));
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // Columns 0-3 and 33 hold record metadata, 4 and 5 the displayed date and time, 6-31
            // the observation values, and 32 the signer; m_objGetRecordsValueArr fills a 34-slot
            // array in exactly this order.
            DataColumn dcmRecordDateofDay = p_dtbRecordTable.Columns.
                Add("RecordDateofDay");
            // An empty default keeps the date cell blank on rows that do not set it, such as the
            // continuation rows for intake, output and special text.
            dcmRecordDateofDay.DefaultValue = "";
            DataColumn dcmRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            dcmRecordTime.DefaultValue = "";
            // Each observation column holds a clsDSTRichTextBoxValue so that the grid can render
            // the text together with its modification markup and colour.
            p_dtbRecordTable.Columns.Add("CONSCIOUS",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("NAUSEA",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOATING",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VENTRALPAIN",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DIZZINESS",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VOMITINGCOLOR",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VOMITINGNATURE",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VOMITINGVOLUME",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOOLCOLOR",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOOLVOLUME",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("MUCOCUTANEOUS",
                typeof(clsDSTRichTextBoxValue));          
            // CUSTOM is slot 30, and its header can be renamed by the user; SPECIAL below is slot
            // 31 and receives the special text one split line per row.
            p_dtbRecordTable.Columns.Add("CUSTOM",
                typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL",
                typeof(clsDSTRichTextBoxValue));
            // Slot 32 holds the signer's last name. The empty default blanks it on rows beyond a
            // version's first.
            DataColumn dcmExecuteSign = p_dtbRecordTable.Columns.
                Add("ExecuseSign");
            dcmExecuteSign.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // The special-situation column is read-only in the grid, so its content is changed
            // only through the record sub form.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            //绑定 DataGridTableStyle 所对应的 DataGridColumnStyle 控件的光标
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcCONSCIOUS);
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
            this.m_mthSetControl(this.m_dtcNAUSEA);
            this.m_mthSetControl(this.m_dtcBLOATING);
            this.m_mthSetControl(this.m_dtcVENTRALPAIN);
            this.m_mthSetControl(this.m_dtcDIZZINESS);
            this.m_mthSetControl(this.m_dtcVOMITINGCOLOR);
            this.m_mthSetControl(this.m_dtcCUSTOM);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);
            //换行考虑
            //为每个列指定文本框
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
            this.m_dtcNAUSEA.HeaderText = "  恶\r\n\r\n\r\n\r\n  心"; ;
            this.m_dtcBLOATING.HeaderText = "  腹\r\n\r\n\r\n\r\n  胀"; ;
            this.m_dtcVENTRALPAIN.HeaderText = "  腹\r\n\r\n\r\n\r\n  痛"; ;
            this.m_dtcDIZZINESS.HeaderText = "  头\r\n\r\n\r\n\r\n  晕"; ;
            this.m_dtcVOMITINGCOLOR.HeaderText = "  呕\r\n\r\n  吐\r\n\r\n  色";
            this.m_dtcVOMITINGNATURE.HeaderText = "  呕\r\n  吐\r\n  性\r\n  质\r\n";
            this.m_dtcVOMITINGVOLUME.HeaderText = "  呕\r\n  吐\r\n  量\r\n  ml\r\n";
            this.m_dtcSTOOLCOLOR.HeaderText = "  大\r\n\r\n  便\r\n\r\n  色";
            this.m_dtcSTOOLVOLUME.HeaderText = "  大\r\n  便\r\n  量\r\n  g\r\n";
            this.m_dtcMUCOCUTANEOUS.HeaderText = "  皮\r\n  肤\r\n  粘\r\n  膜\r\n";
            // At this point m_strCustomColumn is usually still empty; a loaded record's
            // CUSTOM_NAME replaces the header later through m_mthSetCustomColumnName.
            this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            // The leading spaces move the label toward the middle of the 250-pixel special column.
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        #endregion //自定义列添加
       
        #region 转换xml

        /// <summary>
        /// Wraps a value with the modifier's ID and name into DST XML with black text on a white
        /// background; this markup is what lets a changed value show who edited it.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        #endregion //转换xml

        /// <summary>
        /// 获取与当前 Form 子类对应的 clsRecordsDomain 子类
        /// </summary>
        /// <returns></returns>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            // Gives the base form a records domain for the gastroenterology nurse record type;
            // m_mthPerformSessionChanged later uses it to fetch transfer data.
            return new clsRecordsDomain
                (enmRecordsType.GastroenterologyNurseRecord);
        }

        /// <summary>
        /// 获取与当前 Form 子类对应的 clsTrackRecordContent 子类的实例
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_objDataArr">存放记录数据的数组</param>
        /// <returns></returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int
            p_intRecordType, object[] p_objDataArr)
        {
            // Both branches create the same VO type, so every record type passed in yields a
            // clsGastroenterologyNurseRecord_VO.
            clsTrackRecordContent items = null;
            enmDiseaseTrackType enmRecordType = (enmDiseaseTrackType)p_intRecordType;
            if (enmRecordType == enmDiseaseTrackType.GastroenterologyNurseRecord)
            {
                items = new clsGastroenterologyNurseRecord_VO();
            }
            if (items == null)
            {
                items = new clsGastroenterologyNurseRecord_VO();
            }
            // With no current patient the user sees a message and the caller receives null instead
            // of a record.
            if (this.m_ObjCurrentEmrPatient != null)
            {
                items.m_strInPatientID =
                    this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The inpatient date comes from the patient, not from the data array;
            // m_mthPerformSessionChanged copies it from the selected session.
            items.m_dtmInPatientDate =
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Indices 0, 2 and 3 are the RecordDate, OpenDate and ModifyDate columns from
            // m_mthInitDataTable; those columns are string-typed, which is why the values are cast
            // to string and parsed.
            items.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            items.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            items.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            // Index 33 is the CreateUserID column, the last of the 34.
            items.m_strCreateUserID = (string)p_objDataArr[33];
            return items;
        }

        /// <summary>
        /// 获取指定类型的记录所关联的窗体
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int
            p_intRecordType)
        {
            enmDiseaseTrackType enmRecordType = (enmDiseaseTrackType)p_intRecordType;
            if (enmRecordType == enmDiseaseTrackType.
                GastroenterologyNurseRecord)
            {
                return new frmGastroenterologyNurseRecord_Con();
            }
            return null;
        }

        /// <summary>
        /// Rather than patching rows, a closed sub form triggers a full reload of the current
        /// session.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes
            (frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(this.
                m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// A removal also reloads the whole session, so the merge, date and split-row logic is
        /// rebuilt from the stored data and not adjusted row by row.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType,
            DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(this.
                m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Opens the record form for the given type, loaded with the current patient and the
        /// record's creation time.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType,
            DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase objModifyRecordForm =
                m_frmGetRecordForm(p_intRecordType);
            objModifyRecordForm.m_mthSetDiseaseTrackInfo(this.
                m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            // Shows the form through the base m_mthShowSubForm with the given record type and the
            // flag true.
            this.m_mthShowSubForm(objModifyRecordForm, p_intRecordType, true);
        }

        /// <summary>
        /// Resetting m_dtmPreRecordDate to DateTime.MinValue makes the first loaded version show
        /// both its date and its time, since no real record time equals it.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            this.m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// 清空病人的记录信息
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Clears the grid rows and the remembered date, then blanks the custom header;
            // m_strCustomColumn itself keeps its value until a record or the rename dialog
            // replaces it.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            this.m_dtcCUSTOM.HeaderText = "";
        }

        #region 菜单功能
        /// <summary>
        /// Menu command that starts a new record of the gastroenterology nurse record type.
        /// </summary>
        private void mniAppend_Click(object sender, EventArgs e)
        {
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.GastroenterologyNurseRecord);
        }
        #endregion //菜单功能

        #region 记录赋值

        /// <summary>
        /// Converts one transfer item into grid rows. Each shown version gives at least one row
        /// with its observations, and more rows are added when intake, output, signer or
        /// special-text lines outnumber one; rows are returned in the order built.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo
          p_objTransDataInfo)
        {
            try
            {
                // Collects the finished 34-slot row arrays.
                ArrayList objRecordListArr = new ArrayList();
                // One entry per record version holding that version's special text split into
                // display lines, at the same index as the version in m_objRecordArr.
                ArrayList objRecordArr = new ArrayList();
                int intRecordNum = 0;
                int intMaxRecordNumOfSameDay = 0;
                bool blnReturnRecord = false;
                bool blnHaveModifyInfo = false;
                // When m_objRecordArr is null but m_objDetailArr is not, no loop below runs and
                // the method returns an empty array, not null.
                clsGastroenterologyNurseRecord_DataInfo objGastroenterologRecordInfo = new clsGastroenterologyNurseRecord_DataInfo();
                objGastroenterologRecordInfo = (clsGastroenterologyNurseRecord_DataInfo)p_objTransDataInfo;
                if (objGastroenterologRecordInfo.m_objRecordArr == null && objGastroenterologRecordInfo.m_objDetailArr == null)
                {
                    return null;
                }
                string[] arySplitStrings = null;
                string[] arySplitStringsXmls = null;
                // First pass: split every version's special text in advance so that the
                // row-building loop knows how many lines each version needs.
                if (objGastroenterologRecordInfo.m_objRecordArr != null)
                {
                    string tempChrReceiveDate = "";
                    string tempChrContent = "";
                    for (int i = 0; i < objGastroenterologRecordInfo.m_objRecordArr.Length; i++)
                    {
                        clsGastroenterologyNurseRecord_VO tempRecord = objGastroenterologRecordInfo.m_objRecordArr[i];
                        object[] tempObjarry = new object[3];
                        tempChrReceiveDate = tempRecord.m_strSPECIAL_VCHR;
                        tempChrContent = tempRecord.m_strSPECIAL_XML;
                        // Any version with a CUSTOM_NAME other than the empty string replaces the
                        // custom header, so the last such version in the array decides it.
                        if (tempRecord.m_strCUSTOM_NAME != "")
                        {
                            this.m_strCustomColumn = tempRecord.m_strCUSTOM_NAME;
                            this.m_mthSetCustomColumnName();
                        }
                        // Splits the special text and its XML in parallel using the byte limit 38,
                        // so a long note becomes several lines that are placed on consecutive grid
                        // rows.
                        ctlRichTextBox.m_mthSplitXmlByBytes(tempChrReceiveDate, tempChrContent, 38, out arySplitStrings, out arySplitStringsXmls);
                        tempObjarry[0] = arySplitStrings;
                        tempObjarry[1] = arySplitStringsXmls;
                        // Slot 0 holds the display lines, slot 1 the matching XML pieces and slot
                        // 2 the line count.
                        tempObjarry[2] = arySplitStrings.Length;
                        objRecordArr.Add(tempObjarry);

                    }

                }

                // Counts every version, merged or shown; the loop below visits each one.
                if (objGastroenterologRecordInfo.m_objRecordArr != null)
                    intMaxRecordNumOfSameDay =
                        objGastroenterologRecordInfo.m_objRecordArr.Length;
                // Start line within a split special text for the trailing loop after the main
                // loop.
                int intSplitXmlStringLastRow = 0;
                int intMergeHours;
                // The merge window in hours comes from system setting "3001" of the current
                // hjalriria. If it is missing or not a whole number, the window is 6 hours.
                try
                {
                    intMergeHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intMergeHours = 6;
                }
                string str;
                string xml;
                // Main pass over the versions in array order. A version is either skipped as
                // merged into the next one or emitted as one or more rows.
                for (int record = 0; record < intMaxRecordNumOfSameDay; record++)
                {
                    blnReturnRecord = false;
                    /// <summary>
                    /// A fresh 34-slot row whose positions match the DataTable columns; slots left
                    /// null take the column defaults.
                    /// </summary>
                    object[] objRecordValueArr = new object[34];
                    objCurrent = objGastroenterologRecordInfo.m_objRecordArr[record];
                    /// <summary>
                    /// For the last version there is no successor, so objNext is a new empty VO,
                    /// never null, and the comparisons below run against its field values.
                    /// </summary>
                    clsGastroenterologyNurseRecord_VO objNext = new clsGastroenterologyNurseRecord_VO();
                    if (record < (intMaxRecordNumOfSameDay - 1))
                    {
                        objNext = objGastroenterologRecordInfo.m_objRecordArr[record + 1];
                    }

                    /// <summary>
                    /// Only the previous version is needed, for deciding which values appear red.
                    /// </summary>
                    clsGastroenterologyNurseRecord_VO objPrevious = null;
                    if (record > 0)
                    {
                        objPrevious = objGastroenterologRecordInfo.m_objRecordArr[record - 1];
                    }

                    /// <summary>
                    /// A version is merged away when the next one is the same record (same create
                    /// and open times) and was modified by the user who created this one.
                    /// </summary>
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan tsModifyDate = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        // TotalHours is cut toward zero before comparing: with a 6-hour window,
                        // modify times 08:00 and 13:59 give 5.98 hours, cast to 5, so they merge,
                        // while 08:00 and 14:00 give 6 and both show. A negative difference also
                        // passes.
                        if ((int)tsModifyDate.TotalHours < intMergeHours)
                        {
                            // This flag stays true until the next shown version has been built,
                            // so only that version's fields are not shown in red.
                            blnHaveModifyInfo = true;
                            // intRecordNum advances for merged versions too, so at the start of
                            // every pass it equals record and points at this version's split
                            // special text.
                            intRecordNum++;
                            continue;
                        }
                    }
                    //基类
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objRecordValueArr[0] = objCurrent.m_dtmRecordDate;
                        objRecordValueArr[1] = (int)enmDiseaseTrackType.GastroenterologyNurseRecord;
                        objRecordValueArr[2] = objCurrent.m_dtmOpenDate;
                        objRecordValueArr[3] = objCurrent.m_dtmModifyDate;
                        objRecordValueArr[33] = objCurrent.m_strCreateUserID;
                        // Only the calendar day is compared here: a version later on the same day
                        // as the previous shown one gets no date, and a version on a new day shows
                        // it in yyyy-MM-dd form.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() !=
                            m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecordValueArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time is compared in full: a previous shown version at 08:30 and this
                        // one at 10:00 on the same day give time 10:00 and no date, and identical
                        // times leave both cells blank.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRecordValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    /// <summary>
                    /// Reset after each field so that a red mark never carries over to the next
                    /// column.
                    /// </summary>
                    bool blnHighlightText = false;
                    //意识
                    str = objCurrent.m_strCONSCIOUS_RIGHT;
                    /// <summary>
                    /// An empty DST document means the value is shown with no modification markup.
                    /// </summary>
                    xml = @"<root />";
                    /// <summary>
                    /// If the next version of the same record holds a different value, this
                    /// version's value gets markup naming its modifier, which lets the grid show
                    /// the value as one that was later changed.
                    /// </summary>
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    /// <summary>
                    /// Red text marks a value that the previous version of the same record left
                    /// null or empty, so this version filled it in. It is suppressed for the
                    /// version shown right after a merged one.
                    /// </summary>
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    /// <summary>
                    /// Each field is put in a new value object, so the rows never share instances.
                    /// </summary>
                    clsDSTRichTextBoxValue objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[6] = objFirstValue;

                    /// <summary>
                    /// Same rules for PUPILDIAMETER1, written to slot 7.
                    /// </summary>
                    str = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[7] = objFirstValue;

                    /// <summary>
                    /// PUPILDIAMETER2 goes to slot 8 under the same markup and red-text rules.
                    /// </summary>
                    str = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[8] = objFirstValue;

                    /// <summary>
                    /// PUPILLIGHT1 goes to slot 9.
                    /// </summary>
                    str = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[9] = objFirstValue;

                    /// <summary>
                    /// PUPILLIGHT2 goes to slot 10.
                    /// </summary>
                    str = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[10] = objFirstValue;

                    /// <summary>
                    /// TEMPERATURE goes to slot 11. Example: if the previous version of the same
                    /// record left temperature empty and this one holds a value, and no merge came
                    /// just before, the value turns red.
                    /// </summary>
                    str = objCurrent.m_strTEMPERATURE_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[11] = objFirstValue;

                    /// <summary>
                    /// PULSE goes to slot 12.
                    /// </summary>
                    str = objCurrent.m_strPULSE_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[12] = objFirstValue;

                    /// <summary>
                    /// BREATHING goes to slot 13.
                    /// </summary>
                    str = objCurrent.m_strBREATHING_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[13] = objFirstValue;

                    /// <summary>
                    /// BLOODPRESS goes to slot 14.
                    /// </summary>
                    str = objCurrent.m_strBLOODPRESS_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[14] = objFirstValue;

                    /// <summary>
                    /// BLOODOXYGEN goes to slot 15; slots 16-19 stay free for the intake and output
                    /// items added further down.
                    /// </summary>
                    str = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[15] = objFirstValue;

                    /// <summary>
                    /// NAUSEA goes to slot 20, the first column after the intake and output pair.
                    /// </summary>
                    str = objCurrent.m_strNAUSEA_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strNAUSEA_RIGHT != objCurrent.m_strNAUSEA_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strNAUSEA_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strNAUSEA_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[20] = objFirstValue;

                    /// <summary>
                    /// BLOATING goes to slot 21.
                    /// </summary>
                    str = objCurrent.m_strBLOATING_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strBLOATING_RIGHT != objCurrent.m_strBLOATING_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBLOATING_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strBLOATING_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[21] = objFirstValue;

                    /// <summary>
                    /// VENTRALPAIN goes to slot 22.
                    /// </summary>
                    str = objCurrent.m_strVENTRALPAIN_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strVENTRALPAIN_RIGHT != objCurrent.m_strVENTRALPAIN_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strVENTRALPAIN_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strVENTRALPAIN_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[22] = objFirstValue;

                    /// <summary>
                    /// DIZZINESS goes to slot 23.
                    /// </summary>
                    str = objCurrent.m_strDIZZINESS_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strDIZZINESS_RIGHT != objCurrent.m_strDIZZINESS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strDIZZINESS_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strDIZZINESS_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[23] = objFirstValue;

                    /// <summary>
                    /// VOMITINGCOLOR goes to slot 24.
                    /// </summary>
                    str = objCurrent.m_strVOMITINGCOLOR_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strVOMITINGCOLOR_RIGHT != objCurrent.m_strVOMITINGCOLOR_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strVOMITINGCOLOR_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strVOMITINGCOLOR_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[24] = objFirstValue;

                    /// <summary>
                    /// VOMITINGNATURE goes to slot 25.
                    /// </summary>
                    str = objCurrent.m_strVOMITINGNATURE_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strVOMITINGNATURE_RIGHT != objCurrent.m_strVOMITINGNATURE_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strVOMITINGNATURE_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strVOMITINGNATURE_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[25] = objFirstValue;

                    /// <summary>
                    /// VOMITINGVOLUME goes to slot 26.
                    /// </summary>
                    str = objCurrent.m_strVOMITINGVOLUME_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strVOMITINGVOLUME_RIGHT != objCurrent.m_strVOMITINGVOLUME_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strVOMITINGVOLUME_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strVOMITINGVOLUME_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[26] = objFirstValue;

                    /// <summary>
                    /// STOOLCOLOR goes to slot 27.
                    /// </summary>
                    str = objCurrent.m_strSTOOLCOLOR_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strSTOOLCOLOR_RIGHT != objCurrent.m_strSTOOLCOLOR_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strSTOOLCOLOR_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strSTOOLCOLOR_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[27] = objFirstValue;

                    /// <summary>
                    /// STOOLVOLUME goes to slot 28.
                    /// </summary>
                    str = objCurrent.m_strSTOOLVOLUME_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strSTOOLVOLUME_RIGHT != objCurrent.m_strSTOOLVOLUME_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strSTOOLVOLUME_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strSTOOLVOLUME_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[28] = objFirstValue;

                    /// <summary>
                    /// MUCOCUTANEOUS goes to slot 29.
                    /// </summary>
                    str = objCurrent.m_strMUCOCUTANEOUS_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strMUCOCUTANEOUS_RIGHT != objCurrent.m_strMUCOCUTANEOUS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strMUCOCUTANEOUS_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strMUCOCUTANEOUS_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[29] = objFirstValue;

                    /// <summary>
                    /// The custom column's value goes to slot 30, under whatever header
                    /// m_strCustomColumn currently gives it.
                    /// </summary>
                    str = objCurrent.m_strCUSTOM_RIGHT;
                    xml = @"<root />";
                    if (objNext != null &&
                       objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                       objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT,
                            objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null &&
                        objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPrevious.m_strCUSTOM_RIGHT) &&
                        !blnHaveModifyInfo)
                    {
                        blnHighlightText = true;
                    }
                    objFirstValue = new clsDSTRichTextBoxValue();
                    objFirstValue.m_strText = str;
                    objFirstValue.m_strDSTXml = xml;
                    if (blnHighlightText)
                    {
                        objFirstValue.m_clrTextColor = Color.Red;
                        blnHighlightText = false;
                    }
                    objRecordValueArr[30] = objFirstValue;

                    /// <summary>
                    /// Runs at most once, because its body always ends in break; it spreads this
                    /// version over as many rows as its longest list needs.
                    /// </summary>
                    while (intRecordNum < objRecordArr.Count)
                    {
                        // The intake and output fields are XML lists of NAME/AMOUNT pairs; null
                        // means the list is empty or has no complete pair.
                        InOrOutItem[] arrInOutItemsIn = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] arrInOutItemsOut = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        int intInCount = arrInOutItemsIn == null ? 0 : arrInOutItemsIn.Length;
                        int intOutCount = arrInOutItemsOut == null ? 0 : arrInOutItemsOut.Length;
                        int intSignerCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        // The row count is the largest of the intake count, output count, signer
                        // count and special-text line count. Example: 2 intakes, 1 output, 1
                        // signer and 3 special lines give 3 rows. If all four counts are 0, this
                        // version adds no rows.
                        int intRowCount = Math.Max(Math.Max(Math.Max(intInCount, intOutCount), intSignerCount), ((string[])((object[])objRecordArr[intRecordNum])[0]).Length);
                        // Row 0 keeps the observations and date already placed in
                        // objRecordValueArr; later rows start from empty arrays and hold only list
                        // items and special lines.
                        for (int record02 = 0; record02 < intRowCount; record02++)
                        {
                            // Intake item i goes to slots 16 (content) and 17 (volume) of row i.
                            if (arrInOutItemsIn != null && arrInOutItemsIn.Length > 0)
                            {
                                if (record02 < arrInOutItemsIn.Length)
                                {
                                    str = arrInOutItemsIn[record02].Name;
                                    xml = @"<root />";
                                    objFirstValue = new clsDSTRichTextBoxValue();
                                    objFirstValue.m_strText = str;
                                    objFirstValue.m_strDSTXml = xml;
                                    objRecordValueArr[16] = objFirstValue;

                                    str = arrInOutItemsIn[record02].Amount;
                                    xml = @"<root />";
                                    objFirstValue = new clsDSTRichTextBoxValue();
                                    objFirstValue.m_strText = str;
                                    objFirstValue.m_strDSTXml = xml;
                                    objRecordValueArr[17] = objFirstValue;
                                }
                            }
                            // Output item i goes to slots 18 and 19 of row i.
                            if (arrInOutItemsOut != null && arrInOutItemsOut.Length > 0)
                            {
                                if (record02 < arrInOutItemsOut.Length)
                                {
                                    str = arrInOutItemsOut[record02].Name;
                                    xml = @"<root />";
                                    objFirstValue = new clsDSTRichTextBoxValue();
                                    objFirstValue.m_strText = str;
                                    objFirstValue.m_strDSTXml = xml;
                                    objRecordValueArr[18] = objFirstValue;

                                    str = arrInOutItemsOut[record02].Amount;
                                    xml = @"<root />";
                                    objFirstValue = new clsDSTRichTextBoxValue();
                                    objFirstValue.m_strText = str;
                                    objFirstValue.m_strDSTXml = xml;
                                    objRecordValueArr[19] = objFirstValue;
                                }
                            }
                            // Only the first row of a version gets a signer, and only the first
                            // signer's last name is used, even when several signers add rows to
                            // the count.
                            sign++;
                            if (sign == 1 && intSignerCount > 0)
                            {
                                str = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objRecordValueArr[32] = str;
                            }

                            // Special-text line i and its XML piece go to slot 31 of row i while
                            // lines remain.
                            if (record02 < ((string[])((object[])objRecordArr[intRecordNum])[0]).Length)
                            {
                                str = ((string[])((object[])objRecordArr[intRecordNum])[0])[record02];
                                xml = ((string[])((object[])objRecordArr[intRecordNum])[1])[record02];

                                objFirstValue = new clsDSTRichTextBoxValue();
                                objFirstValue.m_strText = str;
                                objFirstValue.m_strDSTXml = xml;
                                objRecordValueArr[31] = objFirstValue;
                            }
                            objRecordListArr.Add(objRecordValueArr);
                            // A fresh array for the next row, so the row just added is not changed
                            // afterwards.
                            objRecordValueArr = new object[34];
                        }
                        // Resets the row counter and records this version's time, so the next
                        // version decides its date and time cells against it.
                        sign = 0;
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRecordNum++;
                        blnReturnRecord = true;
                        // Marks the version as emitted, which keeps the signer-only block below
                        // from running for it.
                        break;
                    }

                    /// <summary>
                    /// Reached only when no split special text is left for this version; it then
                    /// emits one row per signer, with the name on the first, and adds no row when
                    /// there are no signers.
                    /// </summary>
                    if (blnReturnRecord == false && intRecordNum == objRecordArr.Count)
                    {
                        // A same-day version drops the date from its row here, because this path
                        // skips the row-building loop above.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() ==
                            m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecordValueArr[4] = null;
                        }
                        int intSignerCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int record03 = 0; record03 < intSignerCount; record03++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    str = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objRecordValueArr[32] = str;
                                }
                            }

                            objRecordListArr.Add(objRecordValueArr);
                            objRecordValueArr = new object[34];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    /// <summary>
                    /// Clearing the merge flag after each emitted version limits the red-text
                    /// suppression to the one version right after a merge.
                    /// </summary>
                    blnHaveModifyInfo = false;
                }
                // Trailing pass for split special text that is still left; each handled entry
                // advances intRecordNum and resets the start line to 0.
                while (objRecordArr != null)
                {
                    // Stops once every split entry has been consumed or none exist.
                    if (objRecordArr.Count == 0 || intRecordNum >= objRecordArr.Count)
                    {
                        break;
                    }
                    if (intSplitXmlStringLastRow < ((string[])((object[])objRecordArr[intRecordNum])[0]).Length)
                    {
                        for (int record04 = intSplitXmlStringLastRow; record04 < ((string[])((object[])objRecordArr[intRecordNum])[0]).Length; record04++)
                        {
                            object[] objOtherRecordValueArr = new object[34];
                            // m_mthSetOtherDetail returns a fresh 34-slot row with only the
                            // special line in slot 31.
                            m_mthSetOtherDetail((object[])objRecordArr[intRecordNum], intRecordNum, record04, null, out objOtherRecordValueArr);
                            // The first line of an entry carries the time, plus the date when the
                            // day differs from the last shown version.
                            if (record04 == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") !=
                                    m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOtherRecordValueArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objOtherRecordValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRecordNum++;
                        intSplitXmlStringLastRow = 0;
                    }
                }
                // Copies the collected rows into the jagged array that the base form and
                // m_mthPerformSessionChanged expect.
                object[][] objArr = new object[objRecordListArr.Count][];
                for (int i = 0; i < objRecordListArr.Count; i++)
                {
                    objArr[i] = (object[])objRecordListArr[i];
                }
                return objArr;
            }
            catch (Exception err)
            {
                // Any failure while building rows shows the message and returns null, which
                // m_mthPerformSessionChanged treats as no rows for that transfer item.
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Makes a 34-slot row that holds one split line: the display text from slot 0 of the split
        /// entry and its XML from slot 1, both at the given line index. The VO parameter and the
        /// entry index are not read.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsGastroenterologyNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[34];

            string _strFreeName = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string _strFreeValue = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objDSTValue = new clsDSTRichTextBoxValue();
            objDSTValue.m_strText = _strFreeName;
            objDSTValue.m_strDSTXml = _strFreeValue;
            objOtherDetail[31] = objDSTValue;
        }
        #endregion //记录赋值

        #region 自定义列添加
        /// <summary>
        /// Ignores clicks when no patient is loaded, since renaming needs the patient's register ID
        /// for saving.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_ObjCurrentEmrPatient == null)
                return;
            if (e.Button == MouseButtons.Left)
            {
                switch (e.Clicks)
                {
                    // A left double-click on grid column 26, the CUSTOM column in
                    // InitializeComponent's order, opens the rename flow; double-clicks anywhere
                    // else do nothing here.
                    case 2:
                        //检测鼠标点击的位置
                        DataGrid.HitTestInfo hit = m_dtgRecordDetail.HitTest(e.X, e.Y);
                        //自定义列的双击添加事件
                        if (hit.Column == 26)
                        {
                            // Starting from an empty name ensures a cancelled dialog leaves
                            // nothing to save.
                            m_strTempColumnName = "";//赋值自定义列名为空
                            m_mthSetCustomColumn(hit.Column);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 列名的更改
        /// </summary>
        /// <param name="p_intColumn">列号索引</param>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // Takes the header without its stacking line breaks to prefill the dialog with the
            // current name.
            string strColumnName = m_dtgRecordDetail.TableStyles[0].
                GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");

            frmSetCustomDataGridColumn frmSetCustomColumn =
                new frmSetCustomDataGridColumn(strColumnName);
            m_strTempColumnName = "";
            // Only a Yes result goes on to save; any other result returns with no change.
            if (frmSetCustomColumn.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = frmSetCustomColumn.m_StrSetName;
            }
            else
                return;

            // Saving updates m_strCustomColumn through the ref argument, and then the header is
            // set from it.
            if (p_intColumn == 26)
            {
                //更改当前记录中列名
                m_mthSaveColumnNameToDB("CUSTOM_NAME", ref m_strCustomColumn);
                m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            }
        }
        /// <summary>
        /// 将列名保存为数据库中环境配置什么的.
        /// </summary>
        /// <param name="p_strColumnIndex">列索引</param>
        /// <param name="p_strColumnName">列名</param>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string
            p_strColumnName)
        {
            // The ref target is cleared first, so an empty entered name saves and shows an empty
            // header.
            p_strColumnName = "";
            Inf_clsGastroenterologyNurseRecord_Service_Modify objCustomColumnService =
                clsServiceProxyFactory.Create
                <Inf_clsGastroenterologyNurseRecord_Service_Modify>();
            // Formats the header for stacked display. Names longer than 3 characters break after
            // every 3 while more than 3 remain: "ABCDEFGH" becomes "ABC", a line break, then
            // "DEFGH". Names of 1-3 characters get one line break before each character.
            if (m_strTempColumnName != "")
            {
                int i = m_strTempColumnName.Length;
                //对输入的自定义列名称进行格式化
                if (i > 3)
                {
                    // Each pass moves three characters into the result and drops them from
                    // m_strTempColumnName, so the field holds only the last chunk afterwards.
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName +
                            m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName =
                            m_strTempColumnName.Substring(3);
                    }
                    // The last chunk is 1 to 6 characters long and is added with no trailing line
                    // break; "ABCD" stays on a single line.
                    p_strColumnName = p_strColumnName + m_strTempColumnName;
                }
                else
                {
                    //自定义列名
                    for (int j = 0; j < m_strTempColumnName.Length; j++)
                    {
                        // For short names each character goes on its own line: "AB" becomes a line
                        // break, "A", a line break, "B".
                        p_strColumnName = p_strColumnName + "\r\n" +
                            m_strTempColumnName[j];
                    }
                }
            }
            // Saved per hjalriria and patient register ID under the key "CUSTOM_NAME". An empty
            // string is sent when the dialog returned an empty name.
            objCustomColumnService.m_lngSetCustomColumnName
                (clsGlobalValueTool.m_OblGlobalHjalriria.
                m_strHJALRIRIAID_CHR, m_ObjCurrentEmrPatient.
                m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Copies m_strCustomColumn to the custom header; m_objGetRecordsValueArr calls this when a
        /// record carries a custom name.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            m_dtcCUSTOM.HeaderText = m_strCustomColumn;
        }
        #endregion //添加自定义列 

        /// <summary>
        /// Reloads the grid for the selected session. It clears the old rows, copies the session's
        /// dates and IDs onto the current patient, checks access, fetches and sorts the transfer
        /// data, and loads each item's blank placeholders and converted rows.
        /// </summary>
        protected override void m_mthPerformSessionChanged
            (clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                // Clearing first resets m_dtmPreRecordDate, so date suppression starts fresh for
                // the new session.
                if (this.m_dtgRecordDetail != null)
                    this.m_mthClearPatientRecordInfo();
                // With no session or no patient the grid stays empty and no record is added
                // automatically.
                if (p_objSelectedSession == null ||
                    m_ObjCurrentEmrPatient == null)
                    return;
                // The session values must be on the patient before loading, since
                // m_objGetRecordMainContent and the rename save read the inpatient date and
                // register ID from it.
                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                m_ObjCurrentEmrPatient.m_dtmEMRInDate =
                    p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID =
                    p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate =
                    p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR =
                    p_objSelectedSession.m_strRegisterId;
                // The read-only state is set before the access check, so an archived record the
                // user may not view still gets the right mode.
                this.m_mthIsReadOnly();
                if (!base.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                clsTransDataInfo[] aryTransData = null;
                // A result of 0 or less, or a null array, means there is nothing to show; the
                // method returns without adding a record automatically.
                long lngRes = m_objRecordsDomain.
                    m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out aryTransData);
                if (lngRes <= 0 || aryTransData == null)
                {
                    return;
                }
                // Sorting before conversion matters because m_dtmPreRecordDate compares each
                // version with the one shown before it.
                this.m_mthSortTransData(ref aryTransData);

                // Blank records reserve rows in the sheet; each one is placed before the transfer
                // item whose open time matches it.
                clsDiseaseTrackAddBlankDomain objAddBlankDomain = new
                    clsDiseaseTrackAddBlankDomain();
                DataTable dt = null;
                objAddBlankDomain.m_lngGetBlankRecordContent
                    (m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dt);
                // Transfer items are processed in sorted order, and their rows are appended to the
                // table one after another.
                for (int i = 0; i < aryTransData.Length; i++)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (aryTransData[i].m_objRecordContent != null)
                            {
                                // Open times are compared as text to the second, so differences
                                // below one second count as a match.
                                if (aryTransData[i].
                                    m_objRecordContent.m_dtmOpenDate.ToString
                                    ("yyyy-MM-dd HH:mm:ss") ==
                                    DateTime.Parse(dr["opendate"].ToString()).
                                    ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // The placeholder row sets only RecordType to BLANK and
                                    // OpenDate from the blank record; its other columns take their
                                    // defaults.
                                    object[] objBlankRecord = new object[5];
                                    objBlankRecord[1] =
                                        (int)enmDiseaseTrackType.BLANK;

                                    // Column 2 of the blank record gives the OpenDate value.
                                    objBlankRecord[2] = dr[2].ToString();
                                    this.m_dtbRecords.Rows.Add(objBlankRecord);
                                    // Column 3 of the blank record gives the total number of rows
                                    // it reserves; the marker row counts as one, so a value of 3
                                    // adds the marker and 2 empty rows.
                                    for (int iCount = 0; iCount <
                                        int.Parse(dr[3].ToString()) - 1; iCount++)
                                    {
                                        this.m_dtbRecords.Rows.Add();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {

                        clsGastroenterologyNurseRecord_DataInfo tempData =
                            (clsGastroenterologyNurseRecord_DataInfo)
                            aryTransData[0];
                        if (tempData != null && tempData.m_objRecordArr != null)
                        {
                            clsGastroenterologyNurseRecord_VO tempRecord =
                                tempData.m_objRecordArr[0];
                        }
                    }
                    // Conversion errors give null, so that item adds no rows while the loop goes
                    // on with the next item.
                    object[][] objRecordValueArr = this.
                        m_objGetRecordsValueArr(aryTransData[i]);
                    if (objRecordValueArr != null)
                    {
                        // Rows are loaded between BeginLoadData and EndLoadData, and each
                        // LoadDataRow call passes true so the row is accepted right away.
                        this.m_dtbRecords.BeginLoadData();
                        for (int iCount = 0; iCount <
                            objRecordValueArr.Length; iCount++)
                        {
                            this.m_dtbRecords.LoadDataRow(objRecordValueArr[
                                iCount], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls so that the newest loaded row is visible.
                        this.m_dtgRecordDetail.EnsureVisible(
                            this.m_dtbRecords.Rows.Count- 1);
                    }
                }
                // When nothing was loaded and no new record was just deleted, a new record is
                // started automatically.
                if (m_dtbRecords.Rows.Count == 0 && m_blnIfNewDeletedRecord == false)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + "\r\n" + err.StackTrace);
            }
        }

        /// <summary>
        /// Switches printing to landscape before the base print runs; the sheet's 29 columns need
        /// the wider page.
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                // Creates page settings first when none exist, so that Landscape can be set.
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
                }
                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception err)
            {
                // A missing printer shows a short notice instead of the raw exception text; every
                // other error shows its message, and base printing still runs afterwards.
                if (err.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(err.Message);
                }
            }
            base.m_mthStartPrint();
        }
        /// <summary>
        /// The print tool gets the current custom column name so the printed header matches the
        /// grid.
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {          
            string customColumn = this.m_strCustomColumn;
            return new clsGastroenterologyNurseRecord_PrintTool(customColumn);
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Moving to any cell highlights its whole row.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        #region 解析入量出量信息
        /// <summary>
        /// Parses an intake or output XML fragment into NAME/AMOUNT pairs and returns null for
        /// empty input or when no pair is complete.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] items = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // The context lets XmlTextReader read a fragment of sibling elements with no single
            // root.
            XmlParserContext context = new XmlParserContext(null, null, null,
                XmlSpace.None, System.Text.Encoding.Unicode);
            XmlTextReader xmlReader = new XmlTextReader(p_strXML,
                XmlNodeType.Element, context);
            // A null resolver means the reader never loads external entities or DTDs referenced by
            // the text.
            xmlReader.XmlResolver = null;
            xmlReader.WhitespaceHandling = WhitespaceHandling.None;
            List<InOrOutItem> list = new List<InOrOutItem>();
            string strText = string.Empty;
            InOrOutItem inOrOutItem = new InOrOutItem();
            //初始化inOrOutItem的成员
            inOrOutItem = new InOrOutItem();
            //读取XML树
            while (xmlReader.Read())
            {
                XmlNodeType xmlNodeType = xmlReader.NodeType;
                //判断节点类型
                switch (xmlNodeType)
                {
                    // Only element nodes matter here; the text is read through ReadString on the
                    // element itself.
                    case XmlNodeType.Element:
                        //解析item名称
                        if (xmlReader.Name == "NAME")
                        {
                            // A NAME starts a new item; a NAME with no AMOUNT after it is dropped
                            // when the next NAME arrives or when the input ends.
                            inOrOutItem = new InOrOutItem();
                            inOrOutItem.Name = xmlReader.ReadString();
                        }
                        //解析金额
                        else if (xmlReader.Name == "AMOUNT")
                        {
                            // Each AMOUNT adds a copy of the current struct. A second AMOUNT with
                            // no NAME in between reuses the previous name, and an AMOUNT before
                            // any NAME gets a null name. Example: NAME A, AMOUNT 100, NAME B,
                            // AMOUNT 50 gives two items, (A, 100) and (B, 50).
                            inOrOutItem.Amount = xmlReader.ReadString();
                            list.Add(inOrOutItem);
                        }
                        break;
                }
            }
            // An empty list gives null rather than an empty array; callers count that as 0 items.
            if (list.Count > 0)
            {
                items = list.ToArray();
            }
            return items;
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Frees the designer components when disposing, then lets the base form clean up its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The AddRange order fixes the grid column indexes that the double-click
        /// hit test depends on (CUSTOM is 26), and each MappingName must match a column name from
        /// m_mthInitDataTable.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.m_dtcNAUSEA = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOATING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVENTRALPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDIZZINESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVOMITINGCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVOMITINGNATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVOMITINGVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOOLCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOOLVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcMUCOCUTANEOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGastroenterologyNurseRecord));
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).BeginInit();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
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
            this.m_dtcNAUSEA,
            this.m_dtcBLOATING,
            this.m_dtcVENTRALPAIN,
            this.m_dtcDIZZINESS,
            this.m_dtcVOMITINGCOLOR,
            this.m_dtcVOMITINGNATURE,
            this.m_dtcVOMITINGVOLUME,
            this.m_dtcSTOOLCOLOR,
            this.m_dtcSTOOLVOLUME,
            this.m_dtcMUCOCUTANEOUS,
            this.m_dtcCUSTOM,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 76);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(811, 489);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(140, 442);
            this.chkModifyWithoutMatk.Size = new System.Drawing.Size(88, 27);
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(140, 415);
            this.m_pnlNewBase.Size = new System.Drawing.Size(811, 63);
            this.m_pnlNewBase.Visible = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(809, 32);
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 80;
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 60;
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            this.m_dtcPUPILDIAMETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            this.m_dtcPUPILDIAMETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            this.m_dtcPUPILLIGHT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            this.m_dtcPUPILLIGHT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
            this.m_dtcTEMPERATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            this.m_dtcPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 50;
            this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 50;
            this.m_dtcBLOODPRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            this.m_dtcBLOODOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            this.m_dtcINCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINCONTENT.m_BlnGobleSet = true;
            this.m_dtcINCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcINCONTENT.MappingName = "INCONTENT";
            this.m_dtcINCONTENT.Width = 50;
            this.m_dtcINVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINVOLUME.m_BlnGobleSet = true;
            this.m_dtcINVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcINVOLUME.MappingName = "INVOLUME";
            this.m_dtcINVOLUME.Width = 50;
            this.m_dtcOUTCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCONTENT.m_BlnGobleSet = true;
            this.m_dtcOUTCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcOUTCONTENT.MappingName = "OUTCONTENT";
            this.m_dtcOUTCONTENT.Width = 50;
            this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
            this.m_dtcNAUSEA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcNAUSEA.m_BlnGobleSet = true;
            this.m_dtcNAUSEA.m_BlnUnderLineDST = false;
            this.m_dtcNAUSEA.MappingName = "NAUSEA";
            this.m_dtcNAUSEA.Width = 50;
            this.m_dtcBLOATING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOATING.m_BlnGobleSet = true;
            this.m_dtcBLOATING.m_BlnUnderLineDST = false;
            this.m_dtcBLOATING.MappingName = "BLOATING";
            this.m_dtcBLOATING.Width = 50;
            this.m_dtcVENTRALPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVENTRALPAIN.m_BlnGobleSet = true;
            this.m_dtcVENTRALPAIN.m_BlnUnderLineDST = false;
            this.m_dtcVENTRALPAIN.MappingName = "VENTRALPAIN";
            this.m_dtcVENTRALPAIN.Width = 50;
            this.m_dtcDIZZINESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDIZZINESS.m_BlnGobleSet = true;
            this.m_dtcDIZZINESS.m_BlnUnderLineDST = false;
            this.m_dtcDIZZINESS.MappingName = "DIZZINESS";
            this.m_dtcDIZZINESS.Width = 50;
            this.m_dtcVOMITINGCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVOMITINGCOLOR.m_BlnGobleSet = true;
            this.m_dtcVOMITINGCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcVOMITINGCOLOR.MappingName = "VOMITINGCOLOR";
            this.m_dtcVOMITINGCOLOR.Width = 50;
            this.m_dtcVOMITINGNATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVOMITINGNATURE.m_BlnGobleSet = true;
            this.m_dtcVOMITINGNATURE.m_BlnUnderLineDST = false;
            this.m_dtcVOMITINGNATURE.MappingName = "VOMITINGNATURE";
            this.m_dtcVOMITINGNATURE.Width = 50;
            this.m_dtcVOMITINGVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVOMITINGVOLUME.m_BlnGobleSet = true;
            this.m_dtcVOMITINGVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcVOMITINGVOLUME.MappingName = "VOMITINGVOLUME";
            this.m_dtcVOMITINGVOLUME.Width = 50;
            this.m_dtcSTOOLCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOOLCOLOR.m_BlnGobleSet = true;
            this.m_dtcSTOOLCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcSTOOLCOLOR.MappingName = "STOOLCOLOR";
            this.m_dtcSTOOLCOLOR.Width = 50;
            this.m_dtcSTOOLVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOOLVOLUME.m_BlnGobleSet = true;
            this.m_dtcSTOOLVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcSTOOLVOLUME.MappingName = "STOOLVOLUME";
            this.m_dtcSTOOLVOLUME.Width = 50;
            this.m_dtcMUCOCUTANEOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcMUCOCUTANEOUS.m_BlnGobleSet = true;
            this.m_dtcMUCOCUTANEOUS.m_BlnUnderLineDST = false;
            this.m_dtcMUCOCUTANEOUS.MappingName = "MUCOCUTANEOUS";
            this.m_dtcMUCOCUTANEOUS.Width = 50;
            this.m_dtcCUSTOM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM.m_BlnGobleSet = true;
            this.m_dtcCUSTOM.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM.MappingName = "CUSTOM";
            this.m_dtcCUSTOM.Width = 50;
            this.m_dtcSPECIAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSPECIAL.m_BlnGobleSet = true;
            this.m_dtcSPECIAL.m_BlnUnderLineDST = false;
            this.m_dtcSPECIAL.MappingName = "SPECIAL";
            this.m_dtcSPECIAL.Width = 250;
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 577);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGastroenterologyNurseRecord";
            this.Text = "消化内科护理记录单（主窗体）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
