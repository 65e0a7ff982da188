/*
 * Shows a patient's nursing records in a WinForms DataGrid, with one table column per observation,
 * and opens a child form to add or edit a record. On a session change, m_mthPerformSessionChanged
 * clears the grid, fetches and sorts the transfer data, inserts blank-row placeholders and passes
 * each item to m_objGetRecordsValueArr, whose 38-slot arrays are loaded with LoadDataRow. That
 * method merges versions saved within a configured hour limit, marks changed values with signer
 * XML or red text, and spreads intake, output, signature and special text over several rows.
 * Double-clicking the custom column renames it and saves the name through a service proxy.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;
using Emr.Nurse.Special.Gui;



namespace jalmeDor.Emr.Nurse.Special.Gui
{

    /// <summary>
    /// 心血管内科护理记录
    /// </summary>
    public class frmHemoptysisRecord : frmRecordsBase
    {

        /// <summary>
        /// Grid column styles. Each one is bound by its MappingName to a column added in
        /// m_mthInitDataTable. Their order in the table style fixes the hit-test column numbers,
        /// which is why the custom column is number 30 for the double-click handler.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text cells for the observation fields. Each cell holds a clsDSTRichTextBoxValue
        /// carrying the text, its DST XML and an optional text colour, all built in
        /// m_objGetRecordsValueArr.
        /// </summary>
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
        /// <summary>
        /// The header texts set in m_mthInitDataTable label these fourteen columns as symptom
        /// items, posture, oxygen, skin condition and oedema, whatever the field names say.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE3;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE4;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE5;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE6;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE7;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE8;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE9;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE10;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE11;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE12;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE13;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE14;
        /// <summary>
        /// Column whose header is user-defined. Its header text comes from m_strCustomColumn and is
        /// changed by double-clicking it.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM;
        /// <summary>
        /// Special-situation column. Its editor is made read-only, and one record's text is split
        /// over several grid rows, one text piece per row.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Signature column, bound to the table column spelled ExecuseSign. Only the first row of
        /// each record gets the first signer's last name.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Separate table named RecordDetail. It is created in the constructor and emptied together
        /// with the patient data.
        /// </summary>
        private System.Data.DataTable dtTempTable;
        /// <summary>
        /// Date and time of the last record written to the grid. A row shows its day only when the
        /// day differs from this value, and its time only when the full value differs, so
        /// consecutive records on one day show the date once. m_mthClearRecordInfo resets it to
        /// DateTime.MinValue, so the first record loaded afterwards always shows both day and time.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// 当前处理的记录
        /// </summary>
        private clsCardiovascular_VO objCurrent;
        /// <summary>
        /// 签名行计数
        /// </summary>
        private int sign;
        /// <summary>
        /// Designer component container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Current custom header text, already broken into CRLF-separated pieces. Every loaded
        /// record version with a non-empty custom name overwrites it, so the last such version
        /// wins. A rename overwrites it through m_mthSaveColumnNameToDB.
        /// </summary>
        private string m_strCustomColumn = "";
        /// <summary>
        /// Raw name typed in the rename dialog. m_mthSaveColumnNameToDB consumes it while cutting
        /// it into pieces, so afterwards it holds only the last piece.
        /// </summary>
        private string m_strTempColumnName = "";

        public frmHemoptysisRecord()
        {
            // The designer must run first, because every column field used below and in
            // m_mthInitDataTable is created there.
            this.InitializeComponent();
            this.dtTempTable = new DataTable("RecordDetail");
            //窗体大小控制
            this.Size = new Size(816, 544);
            // The grid is resized after the designer has set its size, so it fits inside the 816
            // by 544 form.
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }

        /// <summary>
        /// 初始化记录记录的数据表,放子类
        /// </summary>
        /// <param name="p_dtbRecordTable">数据源</param>        
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // The column order here is the row layout every value array must follow: 0 RecordDate,
            // 1 RecordType, 2 OpenDate, 3 ModifyDate, 4 day, 5 time, 6 to 15 vital signs, 16 to 19
            // intake and output, 20 to 33 the fourteen item columns, 34 CUSTOM, 35 SPECIAL, 36
            // signature, 37 CreateUserID. m_objGetRecordsValueArr fills 38-slot arrays by these
            // indexes and m_objGetRecordMainContent reads 0, 2, 3 and 37 back, so inserting a
            // column shifts all of them.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Only RecordType is typed as int. Columns added by name alone are string columns, so
            // the dates stored at slots 0, 2 and 3 are held and read back as text.
            DataColumn p_dtbRecordType = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(p_dtbRecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // The day and time cells default to an empty string. When a row array leaves such a
            // slot null, LoadDataRow uses the column default, so suppressed dates and times show
            // blank.
            DataColumn m_dtcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            m_dtcRecordDateofDay.DefaultValue = "";
            DataColumn m_dtcRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            m_dtcRecordTime.DefaultValue = "";

            // Each observation column is typed clsDSTRichTextBoxValue, so the rich-text column
            // styles get the text, the DST XML and the colour from one cell value.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));      //意识
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));      //瞳孔大小直径左
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));      //瞳孔大小直径右
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));      //瞳孔对光反射左
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));      //瞳孔对光反射右
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));      //体温
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));      //脉率
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));      //呼吸
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));      //血压
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));      //血氧饱和
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));      //入内容
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));      //入量
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));      //出内容
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));      //出量
            p_dtbRecordTable.Columns.Add("GLUCOSE1", typeof(clsDSTRichTextBoxValue));      //不适症状心前区疼痛
            p_dtbRecordTable.Columns.Add("GLUCOSE2", typeof(clsDSTRichTextBoxValue));      //不适症状放射痛
            p_dtbRecordTable.Columns.Add("GLUCOSE3", typeof(clsDSTRichTextBoxValue));      //不适症状心悸
            p_dtbRecordTable.Columns.Add("GLUCOSE4", typeof(clsDSTRichTextBoxValue));      //不适症状头晕
            p_dtbRecordTable.Columns.Add("GLUCOSE5", typeof(clsDSTRichTextBoxValue));      //不适症状头痛
            p_dtbRecordTable.Columns.Add("GLUCOSE6", typeof(clsDSTRichTextBoxValue));      //不适症状胸闷
            p_dtbRecordTable.Columns.Add("GLUCOSE7", typeof(clsDSTRichTextBoxValue));      //不适症状恶心
            p_dtbRecordTable.Columns.Add("GLUCOSE8", typeof(clsDSTRichTextBoxValue));      //不适症状呕吐
            p_dtbRecordTable.Columns.Add("GLUCOSE9", typeof(clsDSTRichTextBoxValue));      //不适症状气促
            p_dtbRecordTable.Columns.Add("GLUCOSE10", typeof(clsDSTRichTextBoxValue));      //不适症状咳嗽咳痰
            p_dtbRecordTable.Columns.Add("GLUCOSE11", typeof(clsDSTRichTextBoxValue));      //体位
            p_dtbRecordTable.Columns.Add("GLUCOSE12", typeof(clsDSTRichTextBoxValue));      //吸氧
            p_dtbRecordTable.Columns.Add("GLUCOSE13", typeof(clsDSTRichTextBoxValue));      //皮肤情况
            p_dtbRecordTable.Columns.Add("GLUCOSE14", typeof(clsDSTRichTextBoxValue));      //水肿
            p_dtbRecordTable.Columns.Add("CUSTOM", typeof(clsDSTRichTextBoxValue));      //自定义
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));      //特殊情况记录
            // The name ExecuseSign must match the MappingName of clmExecuteSign. It defaults to
            // empty for rows without a signer.
            DataColumn mclmExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            mclmExecuteSign.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // The special-situation cell editor is read-only, so this text is not typed into the
            // grid directly.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            //设置获得焦点控件
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            // Every column is registered with the base class in the same order as the grid's
            // column styles.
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
            this.m_mthSetControl(this.m_dtcGLUCOSE1);
            this.m_mthSetControl(this.m_dtcGLUCOSE2);
            this.m_mthSetControl(this.m_dtcGLUCOSE3);
            this.m_mthSetControl(this.m_dtcGLUCOSE4);
            this.m_mthSetControl(this.m_dtcGLUCOSE5);
            this.m_mthSetControl(this.m_dtcGLUCOSE6);
            this.m_mthSetControl(this.m_dtcGLUCOSE7);
            this.m_mthSetControl(this.m_dtcGLUCOSE8);
            this.m_mthSetControl(this.m_dtcGLUCOSE9);
            this.m_mthSetControl(this.m_dtcGLUCOSE10);
            this.m_mthSetControl(this.m_dtcGLUCOSE11);
            this.m_mthSetControl(this.m_dtcGLUCOSE12);
            this.m_mthSetControl(this.m_dtcGLUCOSE13);
            this.m_mthSetControl(this.m_dtcGLUCOSE14);
            this.m_mthSetControl(this.m_dtcCUSTOM);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);

            // Header texts use CRLF breaks and leading spaces to stack short labels vertically in
            // the narrow columns. m_mthSetCustomColumn removes the breaks again before offering
            // the custom header for editing.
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
            this.m_dtcGLUCOSE1.HeaderText = "不适症\r\n  状\r\n  心\r\n  前\r\n  区\r\n  疼\r\n  痛";
            this.m_dtcGLUCOSE2.HeaderText = "不适症\r\n  状\r\n\r\n  放\r\n  射\r\n  痛\r\n";
            this.m_dtcGLUCOSE3.HeaderText = "不适症\r\n  状\r\n\r\n  心\r\n\r\n  悸";
            this.m_dtcGLUCOSE4.HeaderText = "不适症\r\n  状\r\n\r\n  头\r\n\r\n  晕";
            this.m_dtcGLUCOSE5.HeaderText = "不适症\r\n  状\r\n\r\n  头\r\n\r\n  痛";
            this.m_dtcGLUCOSE6.HeaderText = "不适症\r\n  状\r\n\r\n  胸\r\n\r\n  闷";
            this.m_dtcGLUCOSE7.HeaderText = "不适症\r\n  状\r\n\r\n  恶\r\n\r\n  心";
            this.m_dtcGLUCOSE8.HeaderText = "不适症\r\n  状\r\n\r\n  呕\r\n\r\n  吐";
            this.m_dtcGLUCOSE9.HeaderText = "不适症\r\n  状\r\n\r\n  气\r\n\r\n  促";
            this.m_dtcGLUCOSE10.HeaderText = "不适症\r\n  状\r\n  咳\r\n  嗽\r\n  咳\r\n  痰";
            this.m_dtcGLUCOSE11.HeaderText = " \r\n\r\n  体\r\n  位\r\n";
            this.m_dtcGLUCOSE12.HeaderText = " \r\n  吸\r\n  氧\r\n  L/\r\n  min ";
            this.m_dtcGLUCOSE13.HeaderText = " \r\n  皮\r\n  肤\r\n  情\r\n  况";
            this.m_dtcGLUCOSE14.HeaderText = " \r\n\r\n  水\r\n  肿\r\n ";
            // The custom header is still empty here. It gets its text once records carrying a
            // custom name are loaded, or when the user renames the column.
            this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// 清空用于记录的数据表
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // Resetting the previous date makes the next record loaded show both its date and its
            // time.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            // Moves the current row to the top before the bound table is emptied.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// 取病程录XML 并记录签名人ID和签名人姓名
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            //记录记录签名人
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Supplies the records domain that the base class and m_mthPerformSessionChanged use to
        /// fetch this patient's transfer data. The enum member selects the record kind.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.呼吸科护理记录);
        }

        /// <summary>
        /// Rebuilds a record header from one grid row's values. The record type only decides which
        /// VO to create, and both paths create clsCardiovascular_VO. Without a selected patient it
        /// shows a message and returns null.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objTrackRecordContent = null;
            enmDiseaseTrackType enmDiseaseTrackType = (enmDiseaseTrackType)p_intRecordType;
            if (enmDiseaseTrackType == enmDiseaseTrackType.呼吸科护理记录)
            {
                objTrackRecordContent = new clsCardiovascular_VO();
            }

            if (objTrackRecordContent == null)
            {
                objTrackRecordContent = new clsCardiovascular_VO();
            }
            if (this.m_ObjCurrentEmrPatient != null)
                objTrackRecordContent.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }


            objTrackRecordContent.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slots 0, 2 and 3 are string columns, so the dates are parsed back from text. An
            // empty or non-date string there makes DateTime.Parse throw. Slot 37 gives the creator
            // ID.
            objTrackRecordContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objTrackRecordContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objTrackRecordContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objTrackRecordContent.m_strCreateUserID = (string)p_objDataArr[37];

            return objTrackRecordContent;
        }

        /// <summary>
        /// 显示记录
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm
            (int p_intRecordType)
        {

            // Maps the record type to the child form used for adding and editing. Any other type
            // yields null.
            enmDiseaseTrackType enmDiseaseTrackType = (enmDiseaseTrackType)p_intRecordType;
            if (enmDiseaseTrackType == enmDiseaseTrackType.呼吸科护理记录)
            {
                return new frmHemoptysisRecord_Con();
            }

            return null;
        }

        /// <summary>
        /// 动作完成时候进行的操作
        /// 子类最好实现之
        /// </summary>
        /// <param name="p_frmSubForm">子窗口</param>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // Instead of patching the grid, a completed edit reloads every record of the current
            // session by replaying the session change.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, ClsPatientListClass.intForwardPatient);
        }

        /// <summary>
        /// 直接从datatable中删除数据
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(
            int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Deletion also rebuilds the whole grid from the server by replaying the session
            // change, instead of removing rows by create time.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, ClsPatientListClass.intForwardPatient);
        }

        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Opens the child form for the given type, loads into it the record identified by the
            // current patient and create time, and shows it for modification. m_frmGetRecordForm
            // returns a form only for the one type it maps.
            frmDiseaseTrackBase objSub = this.m_frmGetRecordForm(p_intRecordType);
            objSub.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(objSub, p_intRecordType, true);
        }

        /// <summary>
        /// 清空病人记录
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Clears the grid, the previous-date state, the temp table and the custom header, so
            // the next patient's header comes only from that patient's own records.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            this.m_dtcCUSTOM.HeaderText = "";
        }

        private void mniAppend_Click(object sender, EventArgs e)
        {
            // The Append menu item starts a new record of the single type this form handles.
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.呼吸科护理记录);
        }

        /// <summary>
        /// 生成一项完整的数据
        /// </summary>
        /// <param name="p_objTransDataInfo">记录数据</param>
        /// <returns>各行数据</returns>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Any exception while building rows is shown in a message box and the method returns
            // null. The caller treats null as nothing to load.
            try
            {
                object[] infoArr;
                ArrayList alResult = new ArrayList(),
                    alRecordContent = new ArrayList();
                int intSplitCount = 0, intCurrentCount = 0, intRecordCount = 0;
                bool blnModifyWithoutMark = false, IsSucc = false;
                // The argument is cast to the cardiovascular data info. Any other subclass makes
                // the cast throw, which lands in the catch.
                clsCardiovascular_DataInfo objTransDataInfo = new clsCardiovascular_DataInfo();
                objTransDataInfo = (clsCardiovascular_DataInfo)p_objTransDataInfo;
                clsDSTRichTextBoxValue objInfoValue;
                string strTemp, strTempDST;
                string[] strSplit, strDstXML = new string[] { };

                // With neither records nor details there is nothing to show, so the method returns
                // null and the caller skips the item.
                if (objTransDataInfo.m_objRecordArr == null && objTransDataInfo.m_objDetailArr == null)
                    return null;
                // First pass: for every record version, in array order, the special-situation text
                // is split into display pieces with matching DST XML pieces. alRecordContent gets
                // one entry per version, at the same index, holding the text array, the XML array
                // and the piece count. intCurrentCount later walks this list in step with the
                // records.
                if (objTransDataInfo.m_objRecordArr != null)
                {
                    string strResult = "", strDST = "";
                    for (int i = 0; i < objTransDataInfo.m_objRecordArr.Length; i++)
                    {
                        var objTempCurrent = objTransDataInfo.m_objRecordArr[i];
                        object[] objRemarkArr = new object[3];
                        strResult = objTempCurrent.m_strSPECIAL_VCHR;
                        strDST = objTempCurrent.m_strSPECIAL_XML;
                        //修改列显示    
                        if (objTempCurrent.m_strCUSTOM_NAME != "")
                        {
                            // Every version with a non-empty custom name updates the header, so
                            // the last such version in the array decides it.
                            this.m_strCustomColumn = objTempCurrent.m_strCUSTOM_NAME;
                            m_mthSetCustomColumnName();
                        }
                        //根据DB_xml动态判断
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strResult, strDST, 38, out strSplit, out strDstXML);
                        objRemarkArr[0] = strSplit;
                        objRemarkArr[1] = strDstXML;
                        objRemarkArr[2] = strSplit.Length;
                        alRecordContent.Add(objRemarkArr);
                    }
                }
                if (objTransDataInfo.m_objRecordArr != null)
                {
                    // With no record array the count stays 0, so no rows are built from records.
                    intRecordCount = objTransDataInfo.m_objRecordArr.Length;
                }

                //无痕迹修改时限(小时)
                int intModifyHours = 0;
                try
                {
                    // Setting "3001" holds the modify-without-mark limit in hours for the current
                    // hjalriria. A missing or non-numeric value falls back to 6.
                    intModifyHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intModifyHours = 6;
                }

                #region 创建 Datatable 的行
                // Second pass: one iteration per record version. A version is either merged into
                // the next version and skipped, or produces one or more 38-slot row arrays in
                // alResult.
                for (int i = 0; i < intRecordCount; i++)
                {
                    IsSucc = false;
                    infoArr = new object[38];
                    objCurrent = objTransDataInfo.m_objRecordArr[i];
                    // objTempNext is never null. For the last version it stays a freshly
                    // constructed VO, so the null checks on it below always pass and the
                    // comparisons run against that empty object.
                    clsCardiovascular_VO objTempNext = new clsCardiovascular_VO();
                    if (i < intRecordCount - 1)
                    {
                        objTempNext = objTransDataInfo.m_objRecordArr[i + 1];
                    }
                    // objTempPrevious is null for the first version, which turns off red marking
                    // for that version.
                    clsCardiovascular_VO objTempPrevious = null;
                    if (i > 0)
                    {
                        objTempPrevious = objTransDataInfo.m_objRecordArr[i - 1];
                    }
                    //判断是否与下条记录是一条(因为是无痕修改)
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // The gap is truncated to whole hours before it is compared with the
                        // limit. With the default 6: modify times of 08:00 and 13:30 give 5.5
                        // hours, truncated to 5, so the earlier version is merged away. 08:00 and
                        // 14:10 give about 6.17, truncated to 6, which is not below 6, so both
                        // versions are shown. The merge also needs the next modifier to be this
                        // version's creator and equal create and open dates.
                        TimeSpan span = objTempNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)span.TotalHours < intModifyHours)
                        {
                            blnModifyWithoutMark = true;
                            // intCurrentCount also advances for the skipped version, so it stays
                            // aligned with that version's entry in alRecordContent.
                            intCurrentCount++;
                            // Only the later version of a merged pair produces rows.
                            // blnModifyWithoutMark stays set until the next shown version has
                            // been built, so only that version's red marking is suppressed.
                            continue;
                        }
                    }
                    // Header slots are filled only for versions with a real create date. Otherwise
                    // the row starts with no date, type or creator.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slot 0 holds the record date, slot 1 the record type, and slots 2 and 3
                        // the open and modify dates that m_objGetRecordMainContent later parses
                        // back.
                        infoArr[0] = objCurrent.m_dtmRecordDate;
                        infoArr[1] = (int)enmDiseaseTrackType.呼吸科护理记录;
                        infoArr[2] = objCurrent.m_dtmOpenDate;
                        infoArr[3] = objCurrent.m_dtmModifyDate;
                        //存储主键字段，用于无痕迹修改时判定病程记录唯一性
                        infoArr[37] = objCurrent.m_strCreateUserID;
                        // The day and the time are compared with the previous row's date
                        // separately. For example, a record at 14:00 followed by one at 18:00 on
                        // the same day fills only the time, and a record on the next day fills
                        // both.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                            infoArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            infoArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                    }

                    #region 格式化数据
                    // 「数据标志」 描述：红色字体标识，修改部分显示红色字体
                    bool blnRed = false;

                    // Every observation field follows the same pattern. The text is copied from
                    // this version. The DST XML carries this version's modifier only when the next
                    // version of the same record holds a different value, and is an empty root
                    // otherwise. The text is red when the previous version of the same record had
                    // the field empty and this version is not the one shown right after a merge.
                    strTemp = objCurrent.m_strCONSCIOUS_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        // The signer XML is attached to the older value because the next version
                        // changed it, so the cell's XML carries the ID and name of the user who
                        // wrote the replaced value.
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // A field that was empty in the previous version of the same record and filled
                    // in this one is shown in red, unless this version is the one shown right
                    // after a modify-without-mark merge.
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strCONSCIOUS_RIGHT) && !blnModifyWithoutMark)
                    {
                        // blnRed is cleared right after it is used, so each field decides its
                        // colour on its own.
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // CONSCIOUS takes slot 6, and the other vital-sign fields follow in slots 7 to
                    // 15.
                    infoArr[6] = objInfoValue;

                    strTemp = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strPUPILDIAMETER1_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[7] = objInfoValue;

                    strTemp = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strPUPILDIAMETER2_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[8] = objInfoValue;

                    strTemp = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strPUPILLIGHT1_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[9] = objInfoValue;

                    strTemp = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strPUPILLIGHT2_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[10] = objInfoValue;

                    strTemp = objCurrent.m_strTEMPERATURE_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strTEMPERATURE_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[11] = objInfoValue;

                    strTemp = objCurrent.m_strPULSE_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strPULSE_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[12] = objInfoValue;

                    strTemp = objCurrent.m_strBREATHING_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strBREATHING_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[13] = objInfoValue;

                    strTemp = objCurrent.m_strBLOODPRESS_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strBLOODPRESS_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[14] = objInfoValue;

                    strTemp = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strBLOODOXYGEN_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slot 15 is the last vital sign. Slots 16 to 19 are left for intake and
                    // output, which are filled row by row later, so the item fields start at slot
                    // 20.
                    infoArr[15] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE1_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE1_RIGHT != objCurrent.m_strGLUCOSE1_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE1_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // GLUCOSE1 takes slot 20, and the item fields continue one slot each up to
                    // GLUCOSE14 at slot 33.
                    infoArr[20] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE2_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE2_RIGHT != objCurrent.m_strGLUCOSE2_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE2_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[21] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE3_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE3_RIGHT != objCurrent.m_strGLUCOSE3_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE3_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[22] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE4_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE4_RIGHT != objCurrent.m_strGLUCOSE4_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE4_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[23] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE5_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE5_RIGHT != objCurrent.m_strGLUCOSE5_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE5_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[24] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE6_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE6_RIGHT != objCurrent.m_strGLUCOSE6_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE6_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE6_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[25] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE7_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE7_RIGHT != objCurrent.m_strGLUCOSE7_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE7_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE7_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[26] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE8_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE8_RIGHT != objCurrent.m_strGLUCOSE8_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE8_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE8_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[27] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE9_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE9_RIGHT != objCurrent.m_strGLUCOSE9_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE9_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE9_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[28] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE10_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE10_RIGHT != objCurrent.m_strGLUCOSE10_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE10_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE10_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[29] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE11_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE11_RIGHT != objCurrent.m_strGLUCOSE11_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE11_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE11_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[30] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE12_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE12_RIGHT != objCurrent.m_strGLUCOSE12_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE12_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE12_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[31] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE13_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE13_RIGHT != objCurrent.m_strGLUCOSE13_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE13_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE13_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[32] = objInfoValue;

                    strTemp = objCurrent.m_strGLUCOSE14_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strGLUCOSE14_RIGHT != objCurrent.m_strGLUCOSE14_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strGLUCOSE14_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strGLUCOSE14_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[33] = objInfoValue;

                    // The custom field's value goes to slot 34 and is shown under whatever header
                    // m_strCustomColumn holds.
                    strTemp = objCurrent.m_strCUSTOM_RIGHT;
                    strTempDST = "<root />";
                    if (objTempNext != null && objTempNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objTempNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        strTempDST = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objTempPrevious != null && objTempPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objTempPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objTempPrevious.m_strCUSTOM_RIGHT) && !blnModifyWithoutMark)
                    {
                        blnRed = true;
                    }
                    objInfoValue = new clsDSTRichTextBoxValue();
                    objInfoValue.m_strText = strTemp;
                    objInfoValue.m_strDSTXml = strTempDST;
                    if (blnRed)
                    {
                        objInfoValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    infoArr[34] = objInfoValue;
                    #endregion

                    // The break at the end means this loop body runs at most once per record. It
                    // consumes one entry of alRecordContent for each record that produces rows;
                    // merged records consume theirs before they are skipped.
                    while (intCurrentCount < alRecordContent.Count)
                    {
                        // Intake and output are stored as XML lists. Each parsed item fills one
                        // row's content and amount pair, and null means there are no items.
                        InOrOutItem[] ioCurrent = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] ioOther = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The special text pieces and their XML come from the entry the first pass
                        // prepared for this version, found through intCurrentCount.
                        string[] strLineArr = (string[])((object[])alRecordContent[intCurrentCount])[0];
                        string[] strLineDSTArr = (string[])((object[])alRecordContent[intCurrentCount])[1];
                        // 取四者最大值;
                        int intMaxCount = Math.Max(Math.Max(Math.Max(
                            ioCurrent == null ? 0 : ioCurrent.Length,
                            ioOther == null ? 0 : ioOther.Length),
                            objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),
                            strLineArr.Length);
                        // One row is emitted for each k up to the largest of the intake items,
                        // output items, signers and text pieces. For example, 2 intake items, no
                        // output, 1 signer and 3 pieces give 3 rows. The first row also carries
                        // the header and observation values, the second holds intake item two and
                        // piece two, and the third holds only piece three.
                        for (int k = 0; k < intMaxCount; k++)
                        {
                            //入内容、入量
                            if (ioCurrent != null && ioCurrent.Length > 0 && k < ioCurrent.Length)
                            {
                                strTemp = ioCurrent[k].Name;
                                strTempDST = "<root />";
                                objInfoValue = new clsDSTRichTextBoxValue();
                                objInfoValue.m_strText = strTemp;
                                objInfoValue.m_strDSTXml = strTempDST;
                                // Slots 16 and 17 hold the intake name and amount for row k, each
                                // with an empty DST root.
                                infoArr[16] = objInfoValue;

                                strTemp = ioCurrent[k].Amount;
                                strTempDST = "<root />";
                                objInfoValue = new clsDSTRichTextBoxValue();
                                objInfoValue.m_strText = strTemp;
                                objInfoValue.m_strDSTXml = strTempDST;
                                infoArr[17] = objInfoValue;
                            }
                            //出内容、出量
                            if (ioOther != null && ioOther.Length > 0 && k < ioOther.Length)
                            {
                                strTemp = ioOther[k].Name;
                                strTempDST = "<root />";
                                objInfoValue = new clsDSTRichTextBoxValue();
                                objInfoValue.m_strText = strTemp;
                                objInfoValue.m_strDSTXml = strTempDST;
                                // Slots 18 and 19 hold the output name and amount for row k.
                                infoArr[18] = objInfoValue;

                                strTemp = ioOther[k].Amount;
                                strTempDST = "<root />";
                                objInfoValue = new clsDSTRichTextBoxValue();
                                objInfoValue.m_strText = strTemp;
                                objInfoValue.m_strDSTXml = strTempDST;
                                infoArr[19] = objInfoValue;
                            }
                            // sign counts the rows of this version. The first signer's last name
                            // is written only when it reaches 1, so only the first row shows a
                            // name.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                infoArr[36] = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                            }
                            //特殊情况记录分行
                            if (k < strLineArr.Length)
                            {
                                // Text piece k goes to slot 35 together with its own XML piece.
                                strTemp = strLineArr[k];
                                strTempDST = strLineDSTArr[k];
                                objInfoValue = new clsDSTRichTextBoxValue();
                                objInfoValue.m_strText = strTemp;
                                objInfoValue.m_strDSTXml = strTempDST;
                                infoArr[35] = objInfoValue;
                            }
                            // The filled array is kept and a fresh 38-slot array starts the next
                            // row. Every row after the first therefore holds only its per-row
                            // cells, and the rest show column defaults.
                            alResult.Add(infoArr);
                            infoArr = new object[38];
                        }
                        // Resetting sign and recording this version's date prepares the next
                        // version, whose day and time are compared against this one.
                        sign = 0;
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        // 递增记录记数;
                        intCurrentCount++;
                        // IsSucc records that rows were produced, so the fallback below is
                        // skipped.
                        IsSucc = true;
                        break;
                    }
                    // Fallback for when no prepared text entry is left for this version. It emits
                    // one row per signer, with the name on the first, and no row when there are no
                    // signers. A day equal to the previous row's clears the date slot.
                    if (IsSucc == false && intCurrentCount == alRecordContent.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            infoArr[4] = null;
                        }
                        int intSignCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int j = 0; j < intSignCount; j++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    infoArr[36] = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                }
                            }
                            alResult.Add(infoArr);
                            infoArr = new object[38];
                        }
                        // The fallback also updates the previous date, so the next version's date
                        // and time follow the same suppression rule.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    // Reset after every version that was not skipped.
                    blnModifyWithoutMark = false;
                }
                #endregion

                // Walks any prepared text entries the record loop did not consume. For each text
                // piece it builds a special-text array, adding the date when the day changed and
                // the time of objCurrent, the last version processed, to the first piece, and then
                // moves to the next entry.
                while (alRecordContent != null && intCurrentCount < alRecordContent.Count && alRecordContent.Count > 0)
                {
                    #region 主表分割显示
                    string[] strLineArr = (string[])((object[])alRecordContent[intCurrentCount])[0];
                    if (intSplitCount < strLineArr.Length)
                    {
                        for (int intSParit = intSplitCount; intSParit < strLineArr.Length; intSParit++)
                        {
                            infoArr = new object[38];
                            // m_mthSetOtherDetail returns a new array with only slot 35 filled
                            // from piece intSParit.
                            this.m_mthSetOtherDetail((object[])alRecordContent[intCurrentCount], intCurrentCount, intSParit, null, out infoArr);
                            if (intSParit == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                    infoArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                infoArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        // 递增记录记数;
                        intCurrentCount++;
                        // intSplitCount goes back to 0, so the next entry starts from its first
                        // piece.
                        intSplitCount = 0;
                    }
                    #endregion
                }
                // The ArrayList rows are copied into the jagged array the base class expects, one
                // object array per grid row, in display order.
                object[][] objRecordValueArr = new object[alResult.Count][];
                for (int i = 0; i < alResult.Count; i++)
                {
                    objRecordValueArr[i] =
                        (object[])alResult[i];
                }

                return objRecordValueArr;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return null;
            }
        }

        /// <summary>
        /// 设定其它分割项
        /// </summary>
        /// <param name="objDetail">分割项</param>
        /// <param name="intCurrentDetail">分割项序号</param>
        /// <param name="intRowOfCurrentDetail">当前分割项行序号</param>               
        /// <param name="objOtherDetail">分割项目</param>   
        /// <param name="objCurrent">当前</param>  
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsCardiovascular_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a 38-slot array with only slot 35 set, from the text piece at
            // intRowOfCurrentDetail and the XML piece at the same index. An index past either
            // array throws.
            objOtherDetail = new object[38];
            string strTemp = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strTempDST = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objInfoValue = new clsDSTRichTextBoxValue();
            objInfoValue.m_strText = strTemp;
            objInfoValue.m_strDSTXml = strTempDST;
            objOtherDetail[35] = objInfoValue;
        }

        /// <summary>
        /// 鼠标双击触发修改列标题
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            // Returns before any hit test when no patient is loaded.
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                // Within MouseDown, e.Clicks equal to 2 selects the second press of a
                // double-click. Column 30 is the custom column in the grid's style order, and
                // double-clicks on any other column do nothing.
                DataGrid.HitTestInfo hitest = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
                //双击设置修改列名称
                if (hitest.Column == 30)
                {
                    m_strTempColumnName = "";
                    m_mthSetCustomColumn(hitest.Column);
                }
            }
        }

        /// <summary>
        /// 在Grid上进行列设置
        /// </summary>
        /// <param name="p_intColumn">列序号</param>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The stored header has CRLF breaks between its pieces. They are removed so the dialog
            // shows the name on one line.
            string strTemp = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn objSet = new frmSetCustomDataGridColumn(strTemp);
            m_strTempColumnName = "";
            // Any result other than Yes cancels without saving and without changing the header.
            if (objSet.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = objSet.m_StrSetName;
            }
            else
            {
                return;
            }
            // Only column 30 has a stored name, under the key CUSTOM_NAME. After saving, the
            // header is refreshed from the reformatted name written back through the ref
            // parameter.
            if (p_intColumn == 30)
            {
                m_mthSaveColumnNameToDB("CUSTOM_NAME", ref this.m_strCustomColumn);
                this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
            }
        }

        /// <summary>
        /// 保存修改的列名称至数据库
        /// </summary>
        /// <param name="p_strColumnIndex">列位置</param>
        /// <param name="p_strColumnName">列名称</param>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The target string is emptied first and rebuilt from m_strTempColumnName, so an empty
            // dialog entry saves and shows an empty header.
            p_strColumnName = "";
            // A service proxy is created here for the save call at the end of the method.
            Inf_clsCardiovascular_Service_Modify objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCardiovascular_Service_Modify>();


            if (m_strTempColumnName != "")
            {
                int index = m_strTempColumnName.Length;
                // Names longer than three characters are cut into three-character pieces joined by
                // CRLF until no more than six characters remain, and that remainder is appended
                // whole. For example, ABCDEFGH gives ABC, CRLF, DEFGH, and ABCDEFG gives ABC,
                // CRLF, DEFG. A name of four to six characters stays on one line.
                if (index > 3)
                {
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName += m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }

                    p_strColumnName += m_strTempColumnName;
                }
                else
                {
                    // Names of one to three characters are stacked one character per line, each
                    // preceded by CRLF, so AB becomes CRLF A CRLF B.
                    for (int i = 0; i < index; i++)
                    {
                        p_strColumnName += "\r\n" + m_strTempColumnName[i];
                    }
                }
            }
            // The name is stored per hjalriria and register id, so each admission keeps its own
            // custom header. This needs a current patient, which the MouseDown handler checks
            // before opening the dialog.
            objInf.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// 设置列标题
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            // Pushes the stored custom name into the grid header. It runs for each loaded version
            // that carries a name.
            this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
        }

        /// <summary>
        /// 当切换病人进行的操作
        /// </summary>
        /// <param name="p_objSelectedSession">选择好的会话</param>
        /// <param name="p_intIndex">序号</param>
        protected override void m_mthPerformSessionChanged(
            clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            //对列的清理
            if (this.m_dtgRecordDetail != null)
            {
                // The grid is cleared before the null checks, so switching to no session or no
                // patient still empties it.
                this.m_mthClearPatientRecordInfo();
            }
            if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                return;
            try
            {
                //保存病人的基本信息
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                //将会话中的最新日期及HIS住院号等向病人对象赋值
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                // Session values are copied into the patient object before loading, because later
                // steps read the register ID and EMR in-date from it. m_objGetRecordMainContent,
                // for example, takes the in-patient date from here.
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                #region 判断当前病历是否为只读状态，并获取病历中需要的信息
                // m_mthIsReadOnly runs before the permission check. When the base class refuses to
                // show content, the method stops after a message and the grid stays empty.
                this.m_mthIsReadOnly();
                if (!base.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                #endregion

                clsTransDataInfo[] arrTransDataInfo;
                // Transfer data is fetched by register ID. A non-positive result or a null array
                // leaves the grid empty without a message.
                long lngResult = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(
                    p_objSelectedSession.m_strRegisterId, out arrTransDataInfo);
                if (lngResult <= 0 || arrTransDataInfo == null)
                    return;

                // Sorting comes before rows are built, because m_objGetRecordsValueArr relies on
                // neighbouring versions and the previous row date for merging, marking and date
                // suppression.
                this.m_mthSortTransData(ref arrTransDataInfo);

                DataTable objBlankTable;
                clsDiseaseTrackAddBlankDomain objBlnakTableDomain = new clsDiseaseTrackAddBlankDomain();
                // Blank-row definitions for the register ID are read once and matched against each
                // transfer item below.
                objBlnakTableDomain.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out objBlankTable);

                for (int j = 0; j < arrTransDataInfo.Length; j++)
                {
                    if (objBlankTable != null && objBlankTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in objBlankTable.Rows)
                        {
                            if (arrTransDataInfo[j].m_objRecordContent != null)
                            {
                                // A blank definition belongs to the item whose record open date
                                // equals its opendate to the second. Its rows go before that
                                // item's own rows: one row with 100 in the RecordType slot and the
                                // definition's third column in the OpenDate slot, then empty rows
                                // up to the count in its fourth column. For example, a count of 3
                                // adds one marked row and two empty ones.
                                if (arrTransDataInfo[j].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    //添加空白行
                                    object[] objRow = new object[5];//该行记录的行数
                                    objRow[1] = 100;
                                    objRow[2] = dr[2].ToString();

                                    m_dtbRecords.Rows.Add(objRow);
                                    for (int bIndex = 0; bIndex < int.Parse(dr[3].ToString())-1; bIndex++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    // Only the first matching definition is used for each transfer
                                    // item.
                                    break;
                                }
                            }
                        }
                    }
                    if (j == 0)
                    {
                        clsCardiovascular_DataInfo ddrdTransDataInfo = (clsCardiovascular_DataInfo)arrTransDataInfo[0];
                        if (ddrdTransDataInfo != null && ddrdTransDataInfo.m_objRecordArr != null)
                        {
                            clsTrackRecordContent objTrackRecordContent = ddrdTransDataInfo.m_objRecordArr[0];
                        }
                    }
                    // Each transfer item is turned into row arrays separately. m_dtmPreRecordDate
                    // carries over between items, so date suppression continues across them.
                    object[][] objRecordValueArr = this.m_objGetRecordsValueArr(arrTransDataInfo[j]);
                    if (objRecordValueArr != null)
                    {
                        // BeginLoadData and EndLoadData bracket the loads. LoadDataRow with true
                        // accepts each row, and the grid then scrolls to the last row.
                        this.m_dtbRecords.BeginLoadData();
                        for (int i = 0; i < objRecordValueArr.Length; i++)
                        {
                            this.m_dtbRecords.LoadDataRow(objRecordValueArr[i], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        this.m_dtgRecordDetail.EnsureVisible(
                            this.m_dtbRecords.Rows.Count - 1);
                    }
                }


                // When nothing was loaded and m_blnIfNewDeletedRecord is false, a new record is
                // started automatically.
                if (this.m_dtbRecords.Rows.Count == 0
                    && m_blnIfNewDeletedRecord == false)
                {
                    this.m_mthAutoAddNewRecord();
                }

            }
            catch (Exception Err)
            {

                // Any load error shows both its message and its stack trace, and the rows loaded
                // so far stay in the grid.
                System.Windows.Forms.MessageBox.Show(Err.Message + "\r\n" + Err.StackTrace);
            }
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        protected override void m_mthStartPrint()
        {
            // Page settings are created if missing and forced to landscape before the base class
            // prints the wide grid.
            try
            {
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                //横向打印
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception exp)
            {
                // An error whose message contains No Printers installed is shown as a
                // printer-not-found notice, and any other error shows its raw message. The base
                // print call below runs in every case.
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
        /// 派生类实现之
        /// 返回打印控件
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {
            // Supplies the print tool the base class uses to lay out this record kind.
            return new clsCardiovascular_PrintTool();
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selecting the current cell's row highlights the whole row whenever the current cell
            // moves.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary>
        /// 分割内出量XML
        /// </summary>
        /// <param name="p_strXML">XML</param>
        /// <returns>InOrOutItem数组</returns>
        private InOrOutItem[] m_suSplitXML(
           string p_strXML)
        {
            // Parses an intake or output XML fragment into name and amount pairs in document
            // order. Null or empty input, or input without any AMOUNT element, yields null instead
            // of an empty array, and the callers check for that.
            InOrOutItem[] resultArr = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }

            // 初始化XML读取器
            XmlParserContext context = new XmlParserContext(
                null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            // The reader is opened in fragment mode with XmlNodeType.Element, so the text may hold
            // several sibling elements without a single root.
            XmlTextReader xRead = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            xRead.WhitespaceHandling = WhitespaceHandling.None;
            // A DTD in the fragment makes the reader throw instead of being processed.
            xRead.DtdProcessing = DtdProcessing.Prohibit;
            List<InOrOutItem> tmpCollection = new List<InOrOutItem>();
            InOrOutItem tmpItem = new InOrOutItem();
            // Only element starts are handled. NAME starts a new item, and AMOUNT sets the amount
            // and appends the item. InOrOutItem is a struct, so the list stores a copy, and an
            // AMOUNT that follows another without a new NAME repeats the last name. A NAME with no
            // AMOUNT after it is dropped. For example, NAME A, AMOUNT 100, NAME B gives one item:
            // A with 100.
            while (xRead.Read())
            {
                XmlNodeType nodeType = xRead.NodeType;
                switch (nodeType)
                {
                    case XmlNodeType.Element:                 // 元素开始
                        // 名称
                        if (xRead.Name == "NAME")
                        {
                            // 初始化
                            tmpItem = new InOrOutItem();
                            tmpItem.Name = xRead.ReadString();
                        }
                        else if (xRead.Name == "AMOUNT")
                        {
                            tmpItem.Amount = xRead.ReadString();
                            //读到量时才增加一项
                            tmpCollection.Add(tmpItem);
                        }
                        break;
                }
            }
            if (tmpCollection.Count > 0)
            {
                resultArr = tmpCollection.ToArray();
            }
            return resultArr;
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHemoptysisRecord));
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
            this.m_dtcGLUCOSE1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE4 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE5 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE6 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE7 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE8 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE9 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE10 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE11 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE12 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE13 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE14 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcGLUCOSE1,
            this.m_dtcGLUCOSE2,
            this.m_dtcGLUCOSE3,
            this.m_dtcGLUCOSE4,
            this.m_dtcGLUCOSE5,
            this.m_dtcGLUCOSE6,
            this.m_dtcGLUCOSE7,
            this.m_dtcGLUCOSE8,
            this.m_dtcGLUCOSE9,
            this.m_dtcGLUCOSE10,
            this.m_dtcGLUCOSE11,
            this.m_dtcGLUCOSE12,
            this.m_dtcGLUCOSE13,
            this.m_dtcGLUCOSE14,
            this.m_dtcCUSTOM,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(797, 540);
            this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(103, 271);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(107, 271);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(797, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(795, 29);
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
            // m_dtcGLUCOSE1
            // 
            this.m_dtcGLUCOSE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE1.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE1.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE1.MappingName = "GLUCOSE1";
            this.m_dtcGLUCOSE1.Width = 50;
            // 
            // m_dtcGLUCOSE2
            // 
            this.m_dtcGLUCOSE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE2.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE2.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE2.MappingName = "GLUCOSE2";
            this.m_dtcGLUCOSE2.Width = 50;
            // 
            // m_dtcGLUCOSE3
            // 
            this.m_dtcGLUCOSE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE3.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE3.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE3.MappingName = "GLUCOSE3";
            this.m_dtcGLUCOSE3.Width = 50;
            // 
            // m_dtcGLUCOSE4
            // 
            this.m_dtcGLUCOSE4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE4.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE4.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE4.MappingName = "GLUCOSE4";
            this.m_dtcGLUCOSE4.Width = 50;
            // 
            // m_dtcGLUCOSE5
            // 
            this.m_dtcGLUCOSE5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE5.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE5.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE5.MappingName = "GLUCOSE5";
            this.m_dtcGLUCOSE5.Width = 50;
            // 
            // m_dtcGLUCOSE6
            // 
            this.m_dtcGLUCOSE6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE6.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE6.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE6.MappingName = "GLUCOSE6";
            this.m_dtcGLUCOSE6.Width = 50;
            // 
            // m_dtcGLUCOSE7
            // 
            this.m_dtcGLUCOSE7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE7.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE7.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE7.MappingName = "GLUCOSE7";
            this.m_dtcGLUCOSE7.Width = 50;
            // 
            // m_dtcGLUCOSE8
            // 
            this.m_dtcGLUCOSE8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE8.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE8.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE8.MappingName = "GLUCOSE8";
            this.m_dtcGLUCOSE8.Width = 50;
            // 
            // m_dtcGLUCOSE9
            // 
            this.m_dtcGLUCOSE9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE9.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE9.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE9.MappingName = "GLUCOSE9";
            this.m_dtcGLUCOSE9.Width = 50;
            // 
            // m_dtcGLUCOSE10
            // 
            this.m_dtcGLUCOSE10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE10.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE10.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE10.MappingName = "GLUCOSE10";
            this.m_dtcGLUCOSE10.Width = 50;
            // 
            // m_dtcGLUCOSE11
            // 
            this.m_dtcGLUCOSE11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE11.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE11.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE11.MappingName = "GLUCOSE11";
            this.m_dtcGLUCOSE11.Width = 50;
            // 
            // m_dtcGLUCOSE12
            // 
            this.m_dtcGLUCOSE12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE12.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE12.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE12.MappingName = "GLUCOSE12";
            this.m_dtcGLUCOSE12.Width = 50;
            // 
            // m_dtcGLUCOSE13
            // 
            this.m_dtcGLUCOSE13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE13.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE13.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE13.MappingName = "GLUCOSE13";
            this.m_dtcGLUCOSE13.Width = 50;
            // 
            // m_dtcGLUCOSE14
            // 
            this.m_dtcGLUCOSE14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE14.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE14.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE14.MappingName = "GLUCOSE14";
            this.m_dtcGLUCOSE14.Width = 50;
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
            // frmHemoptysisRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 625);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCardiovascular";
            this.Text = "心血管内科护理记录";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 出入量项目
        /// </summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// Text of one intake or output item's name as read from the XML. It stays null when an
            /// AMOUNT comes before any NAME.
            /// </summary>
            public string Name;
            /// <summary>
            /// The amount is kept as text and shown unchanged in the volume columns.
            /// </summary>
            public string Amount;
        }
    }
}
