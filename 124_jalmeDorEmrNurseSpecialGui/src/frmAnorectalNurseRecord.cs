/*
 * Lists the anorectal nursing record revisions of the current patient as rows of a grid and hooks
 * the form into the shared record-list base class. m_mthInitDataTable defines 33 table columns,
 * and their order fixes the slot indexes that m_objGetRecordsValueArr fills for each row and that
 * m_objGetRecordMainContent reads back. When the transferred revisions are turned into rows, each
 * revision can spread over several grid rows: one per intake item, output item, signer or
 * special-text piece, whichever count is largest. Within a record, cells that a later revision
 * changed get DST XML naming the modifier, and cells that the earlier revision left empty are
 * coloured red. The fields m_dtmPreRecordDate, sign and objCurrent carry state from one record to
 * the next, so the date and time cells and the signature are filled only where they change.
 * Editing, adding, printing and refreshing go through overrides that return this record type's
 * domain, edit form and print tool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using jalmeDor;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    ///  肛肠科护理记录单（主窗体）
    /// </summary> 
    public class frmAnorectalNurseRecord : frmRecordsBase
    {
        #region 变量定义
        /// <summary>
        /// 容器
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Plain text columns for the day, the time and the nurse signature; they map to string
        /// columns of m_dtbRecords.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        private DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text columns, 25 in all from CONSCIOUS to SPECIAL, each bound to a column of type
        /// clsDSTRichTextBoxValue so a cell can carry text, DST XML and a text colour.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private cltDataGridDSTRichTextBox m_dtcWOUNDPAIN;
        private cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;
        private cltDataGridDSTRichTextBox m_dtcVENTRALPAIN;
        private cltDataGridDSTRichTextBox m_dtcPOSTURE;
        private cltDataGridDSTRichTextBox m_dtcSTOOLCOLOR;
        private cltDataGridDSTRichTextBox m_dtcSTOOLCHARACTER;
        private cltDataGridDSTRichTextBox m_dtcSTOOLVIEWS;
        private cltDataGridDSTRichTextBox m_dtcPROMINENTANALMASS;
        private cltDataGridDSTRichTextBox m_dtcPERIANALPAIN;
        private cltDataGridDSTRichTextBox m_dtcSENSEANALBULGE;
        private cltDataGridDSTRichTextBox m_dtcSTOMACH;
        private cltDataGridDSTRichTextBox m_dtcSTOMA;
        private cltDataGridDSTRichTextBox m_dtcCATHETER;
        private cltDataGridDSTRichTextBox m_dtcENEMA;
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to the table column spelled ExecuseSign; the MappingName here and the column name
        /// in m_mthInitDataTable must match letter for letter or the column stays empty.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;

        private string m_strTempColumnName = "";

        /// <summary>
        /// Created in the constructor with the table name RecordDetail; its rows are emptied
        /// whenever the patient's record information is cleared.
        /// </summary>
        private DataTable dtTempTable;


        /// <summary>
        /// 上一个记录表内的时间。用来判断是否同一时间。
        /// </summary>
        private DateTime m_dtmPreRecordDate;

        /// <summary>
        /// 当前处理的记录
        /// </summary>
        private clsAnorectalNurseRecord_VO objCurrent;

        /// <summary>
        /// 签名行计数
        /// </summary>
        private int sign;

        #endregion

        #region 方法定义
        /// <summary>
        /// 释放对象
        /// </summary>       
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid columns are released through
            // the base class's own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer setup: 28 column styles are added to dgtsStyles in display order, and each
        /// style's MappingName has to equal a column name created in m_mthInitDataTable, otherwise
        /// that column shows nothing.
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
            this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcVENTRALPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPOSTURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOOLCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOOLCHARACTER = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOOLVIEWS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPROMINENTANALMASS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPERIANALPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSENSEANALBULGE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOMACH = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSTOMA = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCATHETER = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcENEMA = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnorectalNurseRecord));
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
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTVOLUME,
            this.m_dtcWOUNDPAIN,
            this.m_dtcWOUNDDRESS,
            this.m_dtcVENTRALPAIN,
            this.m_dtcPOSTURE,
            this.m_dtcSTOOLCOLOR,
            this.m_dtcSTOOLCHARACTER,
            this.m_dtcSTOOLVIEWS,
            this.m_dtcPROMINENTANALMASS,
            this.m_dtcPERIANALPAIN,
            this.m_dtcSENSEANALBULGE,
            this.m_dtcSTOMACH,
            this.m_dtcSTOMA,
            this.m_dtcCATHETER,
            this.m_dtcENEMA,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 74);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(811, 491);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(149, 389);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(131, 458);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(811, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(809, 29);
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
            // m_dtcVENTRALPAIN
            // 
            this.m_dtcVENTRALPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcVENTRALPAIN.m_BlnGobleSet = true;
            this.m_dtcVENTRALPAIN.m_BlnUnderLineDST = false;
            this.m_dtcVENTRALPAIN.MappingName = "VENTRALPAIN";
            this.m_dtcVENTRALPAIN.Width = 50;
            // 
            // m_dtcPOSTURE
            // 
            this.m_dtcPOSTURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPOSTURE.m_BlnGobleSet = true;
            this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
            this.m_dtcPOSTURE.MappingName = "POSTURE";
            this.m_dtcPOSTURE.Width = 50;
            // 
            // m_dtcSTOOLCOLOR
            // 
            this.m_dtcSTOOLCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOOLCOLOR.m_BlnGobleSet = true;
            this.m_dtcSTOOLCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcSTOOLCOLOR.MappingName = "STOOLCOLOR";
            this.m_dtcSTOOLCOLOR.Width = 50;
            // 
            // m_dtcSTOOLCHARACTER
            // 
            this.m_dtcSTOOLCHARACTER.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOOLCHARACTER.m_BlnGobleSet = true;
            this.m_dtcSTOOLCHARACTER.m_BlnUnderLineDST = false;
            this.m_dtcSTOOLCHARACTER.MappingName = "STOOLCHARACTER";
            this.m_dtcSTOOLCHARACTER.Width = 50;
            // 
            // m_dtcSTOOLVIEWS
            // 
            this.m_dtcSTOOLVIEWS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOOLVIEWS.m_BlnGobleSet = true;
            this.m_dtcSTOOLVIEWS.m_BlnUnderLineDST = false;
            this.m_dtcSTOOLVIEWS.MappingName = "STOOLVIEWS";
            this.m_dtcSTOOLVIEWS.Width = 50;
            // 
            // m_dtcPROMINENTANALMASS
            // 
            this.m_dtcPROMINENTANALMASS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPROMINENTANALMASS.m_BlnGobleSet = true;
            this.m_dtcPROMINENTANALMASS.m_BlnUnderLineDST = false;
            this.m_dtcPROMINENTANALMASS.MappingName = "PROMINENTANALMASS";
            this.m_dtcPROMINENTANALMASS.Width = 50;
            // 
            // m_dtcPERIANALPAIN
            // 
            this.m_dtcPERIANALPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPERIANALPAIN.m_BlnGobleSet = true;
            this.m_dtcPERIANALPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPERIANALPAIN.MappingName = "PERIANALPAIN";
            this.m_dtcPERIANALPAIN.Width = 50;
            // 
            // m_dtcSENSEANALBULGE
            // 
            this.m_dtcSENSEANALBULGE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSENSEANALBULGE.m_BlnGobleSet = true;
            this.m_dtcSENSEANALBULGE.m_BlnUnderLineDST = false;
            this.m_dtcSENSEANALBULGE.MappingName = "SENSEANALBULGE";
            this.m_dtcSENSEANALBULGE.Width = 50;
            // 
            // m_dtcSTOMACH
            // 
            this.m_dtcSTOMACH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOMACH.m_BlnGobleSet = true;
            this.m_dtcSTOMACH.m_BlnUnderLineDST = false;
            this.m_dtcSTOMACH.MappingName = "STOMACH";
            this.m_dtcSTOMACH.Width = 50;
            // 
            // m_dtcSTOMA
            // 
            this.m_dtcSTOMA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSTOMA.m_BlnGobleSet = true;
            this.m_dtcSTOMA.m_BlnUnderLineDST = false;
            this.m_dtcSTOMA.MappingName = "STOMA";
            this.m_dtcSTOMA.Width = 50;
            // 
            // m_dtcCATHETER
            // 
            this.m_dtcCATHETER.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCATHETER.m_BlnGobleSet = true;
            this.m_dtcCATHETER.m_BlnUnderLineDST = false;
            this.m_dtcCATHETER.MappingName = "CATHETER";
            this.m_dtcCATHETER.Width = 50;
            // 
            // m_dtcENEMA
            // 
            this.m_dtcENEMA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcENEMA.m_BlnGobleSet = true;
            this.m_dtcENEMA.m_BlnUnderLineDST = false;
            this.m_dtcENEMA.MappingName = "ENEMA";
            this.m_dtcENEMA.Width = 50;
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
            // frmAnorectalNurseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 577);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAnorectalNurseRecord";
            this.Text = "肛肠科护理记录单（主窗体）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAnorectalNurseRecord()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // These sizes are set after InitializeComponent, so they take the place of the
            // designer's client size of 833 by 577 and grid size of 811 by 491.
            this.Size = new Size(816, 544);
            m_dtgRecordDetail.Size = new Size(793, 500);

            // The table is only named here; no columns are added to it in this form.
            dtTempTable = new DataTable("RecordDetail");
        }
        /// <summary>
        /// 设置表格样式
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Columns are added in the exact order of the 33 slots of each row array built in
            // m_objGetRecordsValueArr: 0 record date, 1 type, 2 open date, 3 modify date, 4 day, 5
            // time, 6 to 29 the observation fields, 30 special, 31 signature, 32 creator ID.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // The only integer column; slot 1 of each built row receives the same value 232 that
            // mniAppend_Click passes when a record is added.
            DataColumn RecordType = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(RecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // Columns added with only a name are string typed, so the DateTime values put into
            // slots 0, 2 and 3 are stored as text; m_objGetRecordMainContent parses them back with
            // DateTime.Parse.
            DataColumn dcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            // The empty default keeps the day cell blank, not DBNull, on rows made with NewRow,
            // which matters because most rows of a record carry no day.
            dcRecordDateofDay.DefaultValue = "";
            DataColumn dcRecord = p_dtbRecordTable.Columns.Add("RecordTime");
            dcRecord.DefaultValue = "";
            // Each observation column holds a clsDSTRichTextBoxValue object, not a string, so the
            // rich-text column styles can read the text, its XML and its colour from the same
            // cell.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDDRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VENTRALPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("POSTURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOOLCOLOR", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOOLCHARACTER", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOOLVIEWS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PROMINENTANALMASS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PERIANALPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SENSEANALBULGE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOMACH", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("STOMA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CATHETER", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ENEMA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));


            // ExecuseSign also defaults to empty, since only the first grid row of a record gets a
            // signer surname.
            DataColumn dcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dcExecuteSign.DefaultValue = "";            

            // Slot 32 of every row array; m_objGetRecordMainContent reads the creator ID back from
            // index 32.
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // The special-situation text is shown in pieces cut from the stored text, so its cells
            // are made read-only in the grid.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            // Every one of the 28 column styles goes through m_mthSetControl, in the same order
            // they were added to dgtsStyles.
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcCONSCIOUS);
            this.m_mthSetControl(this.m_dtcTEMPERATURE);
            this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING);
            this.m_mthSetControl(this.m_dtcBLOODPRESS);
            this.m_mthSetControl(this.m_dtcBLOODOXYGEN);
            this.m_mthSetControl(this.m_dtcINCONTENT);
            this.m_mthSetControl(this.m_dtcINVOLUME);
            this.m_mthSetControl(this.m_dtcOUTCONTENT);
            this.m_mthSetControl(this.m_dtcOUTVOLUME);
            this.m_mthSetControl(this.m_dtcWOUNDPAIN);
            this.m_mthSetControl(this.m_dtcWOUNDDRESS);
            this.m_mthSetControl(this.m_dtcVENTRALPAIN);
            this.m_mthSetControl(this.m_dtcPOSTURE);            
            this.m_mthSetControl(this.m_dtcSTOOLCOLOR);
            this.m_mthSetControl(this.m_dtcSTOOLCHARACTER);
            this.m_mthSetControl(this.m_dtcSTOOLVIEWS);
            this.m_mthSetControl(this.m_dtcPROMINENTANALMASS);
            this.m_mthSetControl(this.m_dtcPERIANALPAIN);
            this.m_mthSetControl(this.m_dtcSENSEANALBULGE);
            this.m_mthSetControl(this.m_dtcSTOMACH);
            this.m_mthSetControl(this.m_dtcSTOMA);
            this.m_mthSetControl(this.m_dtcCATHETER);
            this.m_mthSetControl(this.m_dtcENEMA);            
            this.m_mthSetControl(this.m_dtcSPECIAL);           
            this.m_mthSetControl(this.clmExecuteSign);

            // Headers break lines between characters, so a narrow 50-pixel column shows its title
            // top to bottom; the leading spaces shift each character toward the middle of the
            // cell.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            this.m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcWOUNDPAIN.HeaderText = "  伤\r\n  口\r\n  疼\r\n  痛\r\n\r\n";
            this.m_dtcWOUNDDRESS.HeaderText = "  伤\r\n  伤\r\n  敷\r\n  料\r\n\r\n";
            this.m_dtcVENTRALPAIN.HeaderText = "  腹\r\n\r\n\r\n\r\n  痛\r\n";
            this.m_dtcPOSTURE.HeaderText = "  体\r\n\r\n\r\n\r\n  位\r\n";
            this.m_dtcSTOOLCOLOR.HeaderText = "  大\r\n  便\r\n  颜\r\n  色\r\n\r\n";
            this.m_dtcSTOOLCHARACTER.HeaderText = "  大\r\n  便\r\n  性\r\n  状\r\n";
            this.m_dtcSTOOLVIEWS.HeaderText = "  大\r\n  便\r\n  次\r\n  数\r\n\r\n";
            this.m_dtcPROMINENTANALMASS.HeaderText = " 肛门\r\n\r\n 肿块\r\n\r\n 突出";
            this.m_dtcPERIANALPAIN.HeaderText = "  肛\r\n  周\r\n  疼\r\n  痛\r\n";
            this.m_dtcSENSEANALBULGE.HeaderText = "  肛\r\n  门\r\n  坠\r\n  胀\r\n  感\r\n";
            this.m_dtcSTOMACH.HeaderText = "  胃\r\n\r\n\r\n\r\n  管\r\n";
            this.m_dtcSTOMA.HeaderText = "  造\r\n\r\n  瘘\r\n\r\n  口\r\n";
            this.m_dtcCATHETER.HeaderText = "  尿\r\n\r\n\r\n\r\n  管\r\n";
            this.m_dtcENEMA.HeaderText = "  灌\r\n\r\n\r\n\r\n  肠\r\n";            
            // SPECIAL is the wide column of 250 pixels, so its header stays on one line after two
            // blank lines.
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";            
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }
        /// <summary>
        /// 清除记录表的记录。
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // Resetting to DateTime.MinValue makes the next listing compare its first record
            // against a date no real record has, so that record's day and time cells are filled.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            // The current row index is moved to 0 before the rows are removed, so the grid does
            // not point past the end of an empty table.
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// Builds the DST XML for a changed cell from its text, the modifying user's ID and name,
        /// and black text on white; used only for cells whose value differs in the next revision of
        /// the same record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,
                                                            p_strModifyUserID,
                                                            p_strModifyUserName,
                                                            Color.Black,
                                                            Color.White);
        }
        /// <summary>
        /// 获取记录处理对象。
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            // The domain object is tied to the AnorectalNurseRecord records type, so loading,
            // saving and deleting act on this record type only.
            return new clsRecordsDomain(enmRecordsType.AnorectalNurseRecord);
        }
        /// <summary>
        /// 获取记录内容对象。
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            // Rebuilds the record's identifying content from one grid row array; p_objDataArr
            // follows the slot layout set by m_mthInitDataTable.
            clsTrackRecordContent objDiseaseCont = null;
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;

            // Any record type yields a clsAnorectalNurseRecord_VO: a matching type creates it
            // here, and the null check below creates the same type for any other value.
            if (enmType == enmDiseaseTrackType.AnorectalNurseRecord)
            {
                objDiseaseCont = new clsAnorectalNurseRecord_VO();
            }

            if (objDiseaseCont == null)
            {
                objDiseaseCont = new clsAnorectalNurseRecord_VO();
            }

            // Without a current patient there is no inpatient ID to attach, so the user is told
            // the patient is empty and null is returned.
            if (this.m_ObjCurrentEmrPatient != null)
            {
                objDiseaseCont.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");

                return null;
            }

            // The admission date comes from the same patient object checked above, so it can't be
            // reached with a null patient.
            objDiseaseCont.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;

            // Slots 0, 2 and 3 hold the record, open and modify dates as text; a row whose slot is
            // null or not a date string makes the cast or DateTime.Parse throw, as happens for the
            // follow-on rows that carry only sub-item values.
            objDiseaseCont.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objDiseaseCont.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objDiseaseCont.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            // Slot 32 is the creator ID written by m_objGetRecordsValueArr when the row was built
            // from a revision.
            objDiseaseCont.m_strCreateUserID = (string)p_objDataArr[32];

            return objDiseaseCont;
        }
        /// <summary>
        /// 获取新、修改窗体。
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Only the AnorectalNurseRecord type gets an edit form, frmAnorectalNurseRecord_Con;
            // every other type returns null.
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;

            if (enmType == enmDiseaseTrackType.AnorectalNurseRecord)
            {
                return new frmAnorectalNurseRecord_Con();
            }
            return null;
        }
        /// <summary>
        /// 处理子窗体关闭时保存成功的操作。
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // After a successful save the list is rebuilt through m_mthPerformSessionChanged with
            // the current session and 0, rather than by updating rows of m_dtbRecords in place.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }
        /// <summary>
        /// 删除记录后，刷新界面数据。
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_dtmCreateRecordTime">记录时间</param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Deleting uses the same reload as saving, so the record type and time passed in are
            // not used to pick out a single row.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }
        /// <summary>
        /// 修改记录。
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_dtmCreateRecordTime">记录时间</param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Only the AnorectalNurseRecord type yields a form here, and the next call needs that
            // form to be non-null.
            frmDiseaseTrackBase frmRecord = this.m_frmGetRecordForm(p_intRecordType);
            // The form is given the current patient and the record's creation time, so it opens
            // that record for editing before it is shown.
            frmRecord.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(frmRecord, p_intRecordType, true);
        }
        /// <summary>
        /// 清除病人记录信息。
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // The row index and rows are reset here and again inside m_mthClearRecordInfo, which
            // also resets m_dtmPreRecordDate.
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            m_mthClearRecordInfo();

            this.dtTempTable.Rows.Clear();
        }

        /// <summary>
        /// 在选到要新增记录后触发。
        /// </summary>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // 232 is the same record type value that each built row stores in slot 1.
            this.m_mthAddNewRecord(232);
        }
        /// <summary>
        /// 获取列表记录的值数组。
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns the transferred revisions into grid row arrays; any exception inside,
            // including a failed cast of the transfer object, ends in a message box and a null
            // result.
            try
            {
                // objRecordsList collects finished 33-slot row arrays; objRecordsAmountList holds,
                // per revision, the split special text as {text pieces, XML pieces, piece count}.
                ArrayList objRecordsList = new ArrayList();
                ArrayList objRecordsAmountList = new ArrayList();

                // intCurrentRecord indexes objRecordsAmountList and moves forward once for every
                // revision, whether it is listed or dropped.
                int intCurrentRecord = 0;
                int intRecordCount = 0;
                bool isSkipped = false;
                bool isFound = false;

                object[] objOneRecord;


                // The fresh instance is replaced at once by the cast; a transfer object of another
                // type throws InvalidCastException, which the outer catch turns into a null
                // result.
                clsAnorectalNurseRecord_DataInfo objAnorectalNurseRecordDataInfo = new clsAnorectalNurseRecord_DataInfo();
                objAnorectalNurseRecordDataInfo = (clsAnorectalNurseRecord_DataInfo)(p_objTransDataInfo);

                // Null is returned only when both arrays are null; a null record array with a
                // detail array present leads to an empty result array instead.
                if (objAnorectalNurseRecordDataInfo.m_objRecordArr == null && objAnorectalNurseRecordDataInfo.m_objDetailArr == null)
                {
                    return null;
                }

                clsDSTRichTextBoxValue objDSTValue;

                string strText;
                string strXML;

                // First pass: every revision's special text is split before any row is built, so
                // entry k of objRecordsAmountList belongs to revision k.
                if (objAnorectalNurseRecordDataInfo.m_objRecordArr != null)
                {
                    string strSpecialRtl = "";
                    string strSpecialXML = "";
                    for (int i = 0; i < objAnorectalNurseRecordDataInfo.m_objRecordArr.Length; i++)
                    {
                        clsAnorectalNurseRecord_VO objDateRecord = objAnorectalNurseRecordDataInfo.m_objRecordArr[i];

                        object[] objAmountArr = new object[3];

                        strSpecialRtl = objDateRecord.m_strSPECIAL_RIGHT;
                        strSpecialXML = objDateRecord.m_strSPECIAL_XML;

                        string[] strTextArr = null;
                        string[] strXMLArr = null;

                        // The special text and its XML are cut with a width argument of 38; each
                        // resulting piece later fills slot 30 of its own grid row.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecialRtl, strSpecialXML, 38, out  strTextArr, out  strXMLArr);

                        objAmountArr[0] = strTextArr;
                        objAmountArr[1] = strXMLArr;
                        // Slot 2 keeps the piece count, though later code reads the length of slot
                        // 0 directly.
                        objAmountArr[2] = strTextArr.Length;
                        objRecordsAmountList.Add(objAmountArr);
                    }

                }

                // With a null record array the count stays 0, the main loop does nothing and only
                // the trailing loop can run.
                if (objAnorectalNurseRecordDataInfo.m_objRecordArr != null)
                    intRecordCount = objAnorectalNurseRecordDataInfo.m_objRecordArr.Length;

                // intDetailStart is never changed from 0 below, so the trailing loop always starts
                // at a record's first special-text piece.
                int intDetailStart = 0;
                int intModifyHours = 0;

                try
                {
                    // The edit window in hours comes from system setting "3001" for the current
                    // hjalriria. A missing or non-numeric value lands in the catch, and the window
                    // becomes 6 hours.
                    intModifyHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",
                                                                                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // A missing or unreadable setting falls back to 6 hours, so a revision edited
                    // again within 6 hours by its own creator is hidden.
                    intModifyHours = 6;
                }


                clsAnorectalNurseRecord_VO objNext = null;
                clsAnorectalNurseRecord_VO objPrevous = null;
                InOrOutItem[] arrInItems;
                InOrOutItem[] arrOutItems;

                // Main loop: one pass per revision in the order supplied, building the record's
                // first row and then its follow-on rows.
                for (int k = 0; k < intRecordCount; k++)
                {
                    isFound = false;

                    // A new 33-slot array is used for every revision, so cells of a dropped
                    // revision never leak into the next one.
                    objOneRecord = new object[33];

                    // objCurrent is a field, so after the loop it still refers to the last
                    // revision, and the trailing loop below uses it for dates.
                    objCurrent = objAnorectalNurseRecordDataInfo.m_objRecordArr[k];

                    // For the last revision objNext is a freshly constructed VO instead of a
                    // following revision.
                    objNext = new clsAnorectalNurseRecord_VO();
                    if (k < intRecordCount - 1)
                    {
                        objNext = objAnorectalNurseRecordDataInfo.m_objRecordArr[k + 1];
                    }

                    // objPrevous is null for the first revision; the red-text checks below need it
                    // non-null.
                    objPrevous = null;
                    if (k > 0)
                    {
                        objPrevous = objAnorectalNurseRecordDataInfo.m_objRecordArr[k - 1];
                    }

                    // A revision is hidden when the next revision belongs to the same record (same
                    // create and open dates) and was made by this revision's creator; the elapsed
                    // time is then checked against the edit window.
                    if (objNext != null
                       && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                       && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                       && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        )
                    {
                        // Example with the 6-hour default: modify times 08:00 and 12:30 give 4.5
                        // hours, truncated to 4, which is below 6, so the earlier revision is
                        // dropped; 08:00 and 14:30 give 6, not below 6, so both are listed.
                        TimeSpan p = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)p.TotalHours < intModifyHours)
                        {
                            // isSkipped stays set until the next listed revision has been built,
                            // so only that revision skips the previous-revision checks below.
                            isSkipped = true;
                            // The amount list index still moves on, keeping entry k of
                            // objRecordsAmountList lined up with revision k.
                            intCurrentRecord++;
                            continue;
                        }
                    }


                    // A revision with no creation date gets no identity or date cells; slots 0 to
                    // 5 and 32 stay null.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slot 0 takes the record date, not the creation date, while slot 2 and
                        // slot 3 take the open and modify dates.
                        objOneRecord[0] = objCurrent.m_dtmRecordDate;
                        objOneRecord[1] = 232;
                        objOneRecord[2] = objCurrent.m_dtmOpenDate;
                        objOneRecord[3] = objCurrent.m_dtmModifyDate;
                        objOneRecord[32] = objCurrent.m_strCreateUserID;
                        // The day cell is filled only when the date differs from the previously
                        // listed revision; two revisions on the same day show the day once, on the
                        // first.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objOneRecord[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time cell compares the full timestamp, so two revisions on the same
                        // day at different times both show a time.
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            objOneRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                    }
                    bool isFind = false;


                    // Each observation field follows the same pattern: the text is always this
                    // revision's value, the XML starts as an empty root, and up to two checks
                    // against the neighbouring revisions change the XML or the colour.
                    string strCONSCIOUS = objCurrent.m_strCONSCIOUS_RIGHT;  // default set
                    string strCONSCIOUSXml = "<root />"; // default set
                    // When the next revision of the same record holds a different value, this cell
                    // gets DST XML carrying this revision's modifier, marking it as replaced
                    // later; equal values keep the empty XML.
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT
                        )
                    {
                        strCONSCIOUSXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // When the previous revision of the same record left this field empty, the
                    // value is new in this revision and is painted red; right after a dropped
                    // revision the check is not made.
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strCONSCIOUS_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strCONSCIOUS;
                    objDSTValue.m_strDSTXml = strCONSCIOUSXml;

                    // isFind is cleared after use so the next field starts its own check from
                    // false.
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 6 is the CONSCIOUS column, the first rich-text column after the date
                    // and time.
                    objOneRecord[6] = objDSTValue; //CONSCIOUS

                    string strTEMPERATURE = objCurrent.m_strTEMPERATURE_RIGHT;  // default set
                    string strTEMPERATURERXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT
                        )
                    {
                        strTEMPERATURERXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strTEMPERATURE_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind =true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strTEMPERATURE;
                    objDSTValue.m_strDSTXml = strTEMPERATURERXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind= false;
                    }
                    // Slot 7 feeds the TEMPERATURE column; the change and red-text rules are the
                    // same as for CONSCIOUS.
                    objOneRecord[7] = objDSTValue; //TEMPERATURE

                    string strPULSE = objCurrent.m_strPULSE_RIGHT;  // default set
                    string strPULSESXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT
                        )
                    {
                        strPULSESXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strPULSE_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strPULSE;
                    objDSTValue.m_strDSTXml = strPULSESXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 8 feeds the PULSE column.
                    objOneRecord[8] = objDSTValue; //PULSE

                    string strBREATHING = objCurrent.m_strBREATHING_RIGHT;  // default set
                    string strBREATHINGXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT
                        )
                    {
                        strBREATHINGXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strBREATHING_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strBREATHING;
                    objDSTValue.m_strDSTXml = strBREATHINGXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 9 feeds the BREATHING column.
                    objOneRecord[9] = objDSTValue; //BREATHING

                    string strBLOODPRESS = objCurrent.m_strBLOODPRESS_RIGHT;  // default set
                    string strBLOODPRESSXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT
                        )
                    {
                        strBLOODPRESSXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strBLOODPRESS_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strBLOODPRESS;
                    objDSTValue.m_strDSTXml = strBLOODPRESSXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 10 feeds the BLOODPRESS column.
                    objOneRecord[10] = objDSTValue; //BLOODPRESS

                    string strBLOODOXYGEN = objCurrent.m_strBLOODOXYGEN_RIGHT;  // default set
                    string strBLOODOXYGENXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT
                        )
                    {
                        strBLOODOXYGENXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strBLOODOXYGEN_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strBLOODOXYGEN;
                    objDSTValue.m_strDSTXml = strBLOODOXYGENXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 11 feeds BLOODOXYGEN, the last field before the intake and output
                    // columns.
                    objOneRecord[11] = objDSTValue; //BLOODOXYGEN

                    // Wound pain goes to slot 16: slots 12 to 15, the intake and output name and
                    // amount, are filled per sub-row in the loop further down, not here.
                    string strWOUNDPAIN = objCurrent.m_strWOUNDPAIN_RIGHT;  // default set
                    string strWOUNDPAINXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT
                        )
                    {
                        strWOUNDPAINXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strWOUNDPAIN_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strWOUNDPAIN;
                    objDSTValue.m_strDSTXml = strWOUNDPAINXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 16 feeds the WOUNDPAIN column.
                    objOneRecord[16] = objDSTValue; //WOUNDPAIN

                    string strWOUNDDRESS = objCurrent.m_strWOUNDDRESS_RIGHT;  // default set
                    string strWOUNDDRESSXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT
                        )
                    {
                        strWOUNDDRESSXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strWOUNDDRESS_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strWOUNDDRESS;
                    objDSTValue.m_strDSTXml = strWOUNDDRESSXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 17 feeds the WOUNDDRESS column.
                    objOneRecord[17] = objDSTValue; //WOUNDDRESS

                    string strVENTRALPAIN = objCurrent.m_strVENTRALPAIN_RIGHT;  // default set
                    string strVENTRALPAINXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strVENTRALPAIN_RIGHT != objCurrent.m_strVENTRALPAIN_RIGHT
                        )
                    {
                        strVENTRALPAINXml = m_strGetDSTTextXML(objCurrent.m_strVENTRALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strVENTRALPAIN_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strVENTRALPAIN;
                    objDSTValue.m_strDSTXml = strVENTRALPAINXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 18 feeds the VENTRALPAIN column.
                    objOneRecord[18] = objDSTValue; //VENTRALPAIN

                    string strPOSTURE = objCurrent.m_strPOSTURE_RIGHT;  // default set
                    string strPOSTUREXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT
                        )
                    {
                        strPOSTUREXml = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strPOSTURE_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strPOSTURE;
                    objDSTValue.m_strDSTXml = strPOSTUREXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 19 feeds the POSTURE column.
                    objOneRecord[19] = objDSTValue; //POSTURE


                    string strSTOOLCOLOR = objCurrent.m_strSTOOLCOLOR_RIGHT;  // default set
                    string strSTOOLCOLORXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strSTOOLCOLOR_RIGHT != objCurrent.m_strSTOOLCOLOR_RIGHT
                        )
                    {
                        strSTOOLCOLORXml = m_strGetDSTTextXML(objCurrent.m_strSTOOLCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strSTOOLCOLOR_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strSTOOLCOLOR;
                    objDSTValue.m_strDSTXml = strSTOOLCOLORXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 20 feeds the STOOLCOLOR column.
                    objOneRecord[20] = objDSTValue; //STOOLCOLOR

                    string strSTOOLCHARACTER = objCurrent.m_strSTOOLCHARACTER_RIGHT;  // default set
                    string strSTOOLCHARACTERXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strSTOOLCHARACTER_RIGHT != objCurrent.m_strSTOOLCHARACTER_RIGHT
                        )
                    {
                        strSTOOLCHARACTERXml = m_strGetDSTTextXML(objCurrent.m_strSTOOLCHARACTER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strSTOOLCHARACTER_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strSTOOLCHARACTER;
                    objDSTValue.m_strDSTXml = strSTOOLCHARACTERXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 21 feeds the STOOLCHARACTER column.
                    objOneRecord[21] = objDSTValue; //STOOLCHARACTER

                    string strSTOOLVIEWS = objCurrent.m_strSTOOLVIEWS_RIGHT;  // default set
                    string strSTOOLVIEWSXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strSTOOLVIEWS_RIGHT != objCurrent.m_strSTOOLVIEWS_RIGHT
                        )
                    {
                        strSTOOLVIEWSXml = m_strGetDSTTextXML(objCurrent.m_strSTOOLVIEWS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strSTOOLVIEWS_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strSTOOLVIEWS;
                    objDSTValue.m_strDSTXml = strSTOOLVIEWSXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 22 feeds the STOOLVIEWS column.
                    objOneRecord[22] = objDSTValue; //STOOLVIEWS

                    string strPROMINENTANALMASS = objCurrent.m_strPROMINENTANALMASS_RIGHT;  // default set
                    string strPROMINENTANALMASSXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strPROMINENTANALMASS_RIGHT != objCurrent.m_strPROMINENTANALMASS_RIGHT
                        )
                    {
                        strPROMINENTANALMASSXml = m_strGetDSTTextXML(objCurrent.m_strPROMINENTANALMASS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strPROMINENTANALMASS_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strPROMINENTANALMASS;
                    objDSTValue.m_strDSTXml = strPROMINENTANALMASSXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 23 feeds the PROMINENTANALMASS column.
                    objOneRecord[23] = objDSTValue; //PROMINENTANALMASS

                    string strPERIANALPAIN = objCurrent.m_strPERIANALPAIN_RIGHT;  // default set
                    string strPERIANALPAINXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strPERIANALPAIN_RIGHT != objCurrent.m_strPERIANALPAIN_RIGHT
                        )
                    {
                        strPERIANALPAINXml = m_strGetDSTTextXML(objCurrent.m_strPERIANALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strPERIANALPAIN_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strPERIANALPAIN;
                    objDSTValue.m_strDSTXml = strPERIANALPAINXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 24 feeds the PERIANALPAIN column.
                    objOneRecord[24] = objDSTValue; //PERIANALPAIN

                    string strSENSEANALBULGE = objCurrent.m_strSENSEANALBULGE_RIGHT;  // default set
                    string strSENSEANALBULGEXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strSENSEANALBULGE_RIGHT != objCurrent.m_strSENSEANALBULGE_RIGHT
                        )
                    {
                        strSENSEANALBULGEXml = m_strGetDSTTextXML(objCurrent.m_strSENSEANALBULGE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strSENSEANALBULGE_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strSENSEANALBULGE;
                    objDSTValue.m_strDSTXml = strSENSEANALBULGEXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 25 feeds the SENSEANALBULGE column.
                    objOneRecord[25] = objDSTValue; //SENSEANALBULGE

                    string strSTOMACH = objCurrent.m_strSTOMACH_RIGHT;  // default set
                    string strSTOMACHXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strSTOMACH_RIGHT != objCurrent.m_strSTOMACH_RIGHT
                        )
                    {
                        strSTOMACHXml = m_strGetDSTTextXML(objCurrent.m_strSTOMACH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strSTOMACH_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strSTOMACH;
                    objDSTValue.m_strDSTXml = strSTOMACHXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 26 feeds the STOMACH column.
                    objOneRecord[26] = objDSTValue; //STOMACH

                    string strSTOMA = objCurrent.m_strSTOMA_RIGHT;  // default set
                    string strSTOMAXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strSTOMA_RIGHT != objCurrent.m_strSTOMA_RIGHT
                        )
                    {
                        strSTOMAXml = m_strGetDSTTextXML(objCurrent.m_strSTOMA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strSTOMA_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strSTOMA;
                    objDSTValue.m_strDSTXml = strSTOMAXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 27 feeds the STOMA column.
                    objOneRecord[27] = objDSTValue; //STOMA

                    string strCATHETER = objCurrent.m_strCATHETER_RIGHT;  // default set
                    string strCATHETERXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strCATHETER_RIGHT != objCurrent.m_strCATHETER_RIGHT
                        )
                    {
                        strCATHETERXml = m_strGetDSTTextXML(objCurrent.m_strCATHETER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strCATHETER_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strCATHETER;
                    objDSTValue.m_strDSTXml = strCATHETERXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 28 feeds the CATHETER column.
                    objOneRecord[28] = objDSTValue; //CATHETER

                    string strENEMA = objCurrent.m_strENEMA_RIGHT;  // default set
                    string strENEMAXml = "<root />"; // default set
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && objNext.m_strENEMA_RIGHT != objCurrent.m_strENEMA_RIGHT
                        )
                    {
                        strENEMAXml = m_strGetDSTTextXML(objCurrent.m_strENEMA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevous != null
                        && objPrevous.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevous.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevous.m_strENEMA_RIGHT)
                        && isSkipped == false
                        )
                    {
                        isFind = true;
                    }
                    objDSTValue = new clsDSTRichTextBoxValue();
                    objDSTValue.m_strText = strENEMA;
                    objDSTValue.m_strDSTXml = strENEMAXml;
                    if (isFind)
                    {
                        objDSTValue.m_clrTextColor = System.Drawing.Color.Red;
                        isFind = false;
                    }
                    // Slot 29 feeds ENEMA, the last per-revision field; everything after it is
                    // filled row by row.
                    objOneRecord[29] = objDSTValue; //ENEMA

                    // The body runs at most once per revision because it ends in a break; it
                    // spreads the revision over as many grid rows as its longest list needs.
                    while (intCurrentRecord < objRecordsAmountList.Count)  //Current record < amount
                    {

                        // Intake and output are stored as XML lists of NAME and AMOUNT pairs; null
                        // comes back when the text is empty or holds no complete pair.
                        arrInItems = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        arrOutItems = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        // Row count is the largest of intake items, output items, signers and
                        // special-text pieces; for example 2 intake, 3 output, 1 signer and 4
                        // pieces give 4 rows, and when all four are zero the revision adds no row.
                        int intCount = Math.Max(Math.Max(Math.Max(arrInItems == null ? 0 : arrInItems.Length, arrOutItems == null ? 0 : arrOutItems.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])(((object[])objRecordsAmountList[intCurrentRecord])[0])).Length);
                        // The first pass writes into the array that already holds the observation
                        // fields and dates; later passes write into fresh arrays, so those rows
                        // carry only their sub-items.
                        for (int i = 0; i < intCount; i++)
                        {
                            // Intake item i fills slots 12 and 13 of row i; rows past the last
                            // intake item leave them null.
                            if (arrInItems != null && arrInItems.Length > 0 && i < arrInItems.Length)
                            {

                                strText = arrInItems[i].Name;
                                strXML = "<root />";

                                objDSTValue = new clsDSTRichTextBoxValue();
                                objDSTValue.m_strText = strText;
                                objDSTValue.m_strDSTXml = strXML;
                                objOneRecord[12] = objDSTValue;

                                strText = arrInItems[i].Amount;
                                strXML = "<root />";

                                objDSTValue = new clsDSTRichTextBoxValue();
                                objDSTValue.m_strText = strText;
                                objDSTValue.m_strDSTXml = strXML;
                                objOneRecord[13] = objDSTValue;

                            }


                            // Output item i fills slots 14 and 15 of row i in the same way.
                            if (arrOutItems != null && arrOutItems.Length > 0 && i < arrOutItems.Length)
                            {

                                strText = arrOutItems[i].Name;
                                strXML = "<root />";

                                objDSTValue = new clsDSTRichTextBoxValue();
                                objDSTValue.m_strText = strText;
                                objDSTValue.m_strDSTXml = strXML;
                                objOneRecord[14] = objDSTValue;

                                strText = arrOutItems[i].Amount;
                                strXML = "<root />";

                                objDSTValue = new clsDSTRichTextBoxValue();
                                objDSTValue.m_strText = strText;
                                objDSTValue.m_strDSTXml = strXML;
                                objOneRecord[15] = objDSTValue;

                            }

                            if (objCurrent != null)
                            {
                                // sign counts the rows built for this revision, so the surname is
                                // written only on the revision's first row.
                                this.sign++;

                                if (this.sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                                {
                                    // The surname is taken from the first signer, when the record
                                    // has one.
                                    strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objOneRecord[31] = strText;
                                }
                            }

                            // Special-text piece i fills slot 30 of row i, with the XML piece at
                            // the same index from the first pass.
                            if (i < ((string[])(((object[])objRecordsAmountList[intCurrentRecord])[0])).Length)
                            {

                                strText = ((string[])(((object[])objRecordsAmountList[intCurrentRecord])[0]))[i];
                                strXML = ((string[])(((object[])objRecordsAmountList[intCurrentRecord])[1]))[i];

                                objDSTValue = new clsDSTRichTextBoxValue();
                                objDSTValue.m_strText = strText;
                                objDSTValue.m_strDSTXml = strXML;
                                objOneRecord[30] = objDSTValue;

                            }
                            // The row is stored before a new array is made, so each stored array
                            // is a separate object.
                            objRecordsList.Add(objOneRecord);

                            objOneRecord = new object[33];

                        }

                        // Reset so the next revision's first row again counts as row 1 for the
                        // signature.
                        this.sign = 0;

                        // Later revisions compare their day and time against this one to decide
                        // whether to show those cells.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        // intCurrentRecord also moves when a record is dropped, so it follows k.
                        intCurrentRecord++;

                        isFound = true;

                        break;//Only break while.


                    }

                    // When the amount list has no entry left for this revision, rows are built
                    // from signers instead, one per signer, with the surname only on the first.
                    if (isFound == false && intCurrentRecord == objRecordsAmountList.Count)
                    {
                        // Removes the day from this row when the revision falls on the same day as
                        // the one before.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objOneRecord[4] = null;
                        }
                        // With no signers no row is added and the cells built for this revision
                        // are not listed.
                        int signcnt = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int i = 0; i < signcnt; i++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                this.sign++;
                            }

                            if (this.sign == 1)
                            {

                                strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objOneRecord[31] = strText;


                            }

                            objRecordsList.Add(objOneRecord);

                            objOneRecord = new object[33];
                        }

                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        this.sign = 0;
                    }
                    isSkipped = false;
                }

                // Walks any entries of objRecordsAmountList not used by the main loop and goes
                // through their special-text pieces, using objCurrent, the last revision of the
                // main loop, for the dates.
                while (objRecordsAmountList != null && intCurrentRecord < objRecordsAmountList.Count && objRecordsAmountList.Count > 0) //Now the left are only the left row in the left record's detail. and at least output one detail.
                {
                    if (intDetailStart < ((string[])(((object[])objRecordsAmountList[intCurrentRecord])[0])).Length)
                    {
                        for (int k = intDetailStart; k < ((string[])(((object[])objRecordsAmountList[intCurrentRecord])[0])).Length; k++)
                        {
                            objOneRecord = new object[33];
                            // m_mthSetOtherDetail replaces objOneRecord with a new array holding
                            // only piece k in slot 30.
                            m_mthSetOtherDetail((object[])objRecordsAmountList[intCurrentRecord], intCurrentRecord, k, null, out objOneRecord);
                            if (k == 0)
                            {
                                // Only the first piece of an entry gets the day, and only when its
                                // date differs from the last listed revision; the time is written
                                // on the first piece whatever the date.
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOneRecord[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objOneRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }

                        }
                        // The index moves to the next entry and the piece start goes back to 0, so
                        // the loop ends once every entry has been walked.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCurrentRecord++;
                        intDetailStart = 0;


                    }
                }

                // The ArrayList is copied into a jagged array of the same length and order, one
                // array per grid row.
                object[][] objRecordArr = new object[objRecordsList.Count][];

                for (int j = 0; j < objRecordsList.Count; j++)
                {
                    objRecordArr[j] = (object[])objRecordsList[j];
                }

                return objRecordArr;
            }
            catch (Exception objEx)
            {
                // The error text is shown and null returned, the same result as an empty transfer
                // object.
                MessageBox.Show(objEx.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a row holding only one special-text piece: slot 30 gets the text and XML at the
        /// given index, and all other slots stay null, so the row shows nothing but that piece.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsAnorectalNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[33];

            string strText = ((string[])(objDetail[0]))[intRowOfCurrentDetail];
            string strXML = ((string[])(objDetail[1]))[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objDSTValue = new clsDSTRichTextBoxValue();
            objDSTValue.m_strText = strText;
            objDSTValue.m_strDSTXml = strXML;
            objOtherDetail[30] = objDSTValue;
        }

        /// <summary>
        /// 开始打印数据。
        /// </summary>
        protected override void m_mthStartPrint()
        {
            // The record sheet prints in landscape; a missing page setting is created first so the
            // flag has something to land on.
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception objEx)
            {
                // The message text is matched to tell a missing printer from other errors; either
                // way printing still goes on to the base call.
                if (objEx.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(objEx.Message);
                }
            }
            base.m_mthStartPrint();
        }
        /// <summary>
        /// 获取打印工具对象
        /// </summary>
        /// <returns></returns>
        protected override infPrintRecord m_objGetPrintTool()
        {
            // The print tool for this record type does the page layout; this form only supplies
            // it.
            return new clsAnorectalNurseRecord_PrintTool();
        }
        #endregion

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selects the whole row of the clicked cell, so the row, not a single cell, is marked
            // in the grid.
            m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary>
        /// 摘要:
        ///     解析出入量项目
        ///
        /// 参数:
        ///   p_strXML:
        ///     出入量项目的xml格式存储
        ///
        /// 返回结果:
        ///     出入量项目数组
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Parses an intake or output XML list into name and amount pairs; empty input and
            // input with no complete pair both return null, which callers treat as zero items.
            InOrOutItem[] listResult = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // The context lets the reader take the text as a fragment, so several NAME and AMOUNT
            // elements can follow each other without a single root element.
            XmlParserContext xmlContext = new XmlParserContext(null, null, null, System.Xml.XmlSpace.None, Encoding.Unicode);
            using (XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, xmlContext))
            {
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // With no resolver, external entities or references in the text are not fetched.
                reader.XmlResolver = null;

                List<InOrOutItem> list = new List<InOrOutItem>();

                // Pairs are kept in order: a NAME element starts a new item, and the AMOUNT after
                // it completes the item and adds it to the list.
                InOrOutItem temp = new InOrOutItem();

                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;
                    if (nType == XmlNodeType.Element)
                    {
                        if (reader.Name == "NAME")
                        {
                            temp = new InOrOutItem();
                            // ReadString reads the element's text content; a NAME with no AMOUNT
                            // after it is never added, so
                            // "<NAME>a</NAME><AMOUNT>5</AMOUNT><NAME>b</NAME>" gives one item.
                            temp.Name = reader.ReadString();
                        }
                        else if (reader.Name == "AMOUNT")
                        {
                            temp.Amount = reader.ReadString();
                            // The struct is copied into the list, and temp keeps its values, so a
                            // second AMOUNT without a new NAME adds another item with the same
                            // name and the new amount.
                            list.Add(temp);
                        }
                    }
                }
                // An empty list gives null rather than an empty array, matching the empty-input
                // result.
                if (list.Count > 0)
                {
                    listResult = list.ToArray();
                }
            }
            return listResult;
        }

        /// <summary>
        /// One intake or output entry, with name and amount kept as text just as read from the XML;
        /// being a struct, it is copied by value when added to a list.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

    }

}
