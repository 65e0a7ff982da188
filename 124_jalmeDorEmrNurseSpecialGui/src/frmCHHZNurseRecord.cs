/*
 * Displays a nursing record sheet as a grid and lets users rename four custom columns.
 * m_mthPerformSessionChanged loads the selected session's record groups through the records
 * domain. m_objGetRecordsValueArr turns each group's saved versions into 24-cell rows: header
 * cells, field cells, special text wrapped one line per row, and a signer. Versions that share
 * create and open dates are compared with their neighbours. A quick re-edit by the creator folds
 * into the later version, changed values get DST XML with the modifier, and values filled after an
 * empty earlier version turn red. The field m_dtmPreRecordDate carries between rows and groups so
 * that repeated dates and times stay blank, and m_mthClearRecordInfo resets it at the start of
 * each load.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Drawing.Printing;
using System.IO;


using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using Emr.Nurse.Special.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
	/// <summary>
	/// 产后患者护理记录单（主窗体）。
	/// </summary>
	public class frmCHHZNurseRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
	{
        /// <summary>
        /// Bound to RecordDateofDay, which holds the yyyy-MM-dd day only on rows where the calendar
        /// day changes from the previous emitted version.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        /// <summary>
        /// Bound to RecordTime; it holds HH:mm only when the full record time differs from the
        /// previous emitted version's.
        /// </summary>
        private DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text cell columns. Each maps to the DataTable column of the same upper-case name
        /// and shows a clsDSTRichTextBoxValue carrying text, DST XML and an optional text colour.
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
        private cltDataGridDSTRichTextBox m_dtcPAIN;
        private cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;
        private cltDataGridDSTRichTextBox m_dtcLIMBCOLOR;
        private cltDataGridDSTRichTextBox m_dtcLIMBFEEL;
        private cltDataGridDSTRichTextBox m_dtcLIMBSWELL;
        private cltDataGridDSTRichTextBox m_dtcCASTIMMOBILIZATION;
        private cltDataGridDSTRichTextBox m_dtcTRACTION;
        private cltDataGridDSTRichTextBox m_dtcPOSTURE;
        private cltDataGridDSTRichTextBox m_dtcTUBE;
        /// <summary>
        /// The four custom columns sit at positions 13 to 16 in dgtsStyles. Users rename their
        /// headers by double-clicking in the grid, and stored names are restored while records
        /// load.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM4;
        /// <summary>
        /// Special-situation column; its stored text is split into fixed-byte-width lines, one grid
        /// row per line.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to ExecuseSign, spelled as in the DataTable; filled with the first signer's last
        /// name on the first row emitted for a version.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Record time of the last version turned into rows. It persists across calls to
        /// m_objGetRecordsValueArr so repeated dates and times are left blank. m_mthClearRecordInfo
        /// sets it to DateTime.MinValue so the first row of a fresh load shows both.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Version being converted in m_objGetRecordsValueArr; held as a field so the loop after
        /// the main loop still sees the last version handled.
        /// </summary>
        private clsOrthopedicsNurseRecord_VO objCurrent;
        /// <summary>
        /// Counts rows emitted for the current version so that only the first (sign == 1) receives
        /// the signer name; reset to 0 after each version.
        /// </summary>
        private int sign;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit dispose; the base form then
            // releases its own resources.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.m_dtcPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcLIMBCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcLIMBFEEL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcLIMBSWELL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCASTIMMOBILIZATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTRACTION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPOSTURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTUBE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM4 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCHHZNurseRecord));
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
                                                                                                            this.m_dtcPAIN,
                                                                                                            this.m_dtcCUSTOM1,
                                                                                                            this.m_dtcCUSTOM2,
                                                                                                            this.m_dtcCUSTOM3,
                                                                                                            this.m_dtcCUSTOM4,
                                                                                                            this.m_dtcSPECIAL,
                                                                                                            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(11, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(797, 560);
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
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(316, 250);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(312, 254);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(799, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(797, 29);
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
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcPUPILDIAMETER1
            // 
            this.m_dtcPUPILDIAMETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            // 
            // m_dtcPUPILDIAMETER2
            // 
            this.m_dtcPUPILDIAMETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            // 
            // m_dtcPUPILLIGHT1
            // 
            this.m_dtcPUPILLIGHT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            // 
            // m_dtcPUPILLIGHT2
            // 
            this.m_dtcPUPILLIGHT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
            // 
            // m_dtcTEMPERATURE
            // 
            this.m_dtcTEMPERATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            // 
            // m_dtcPULSE
            // 
            this.m_dtcPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 50;
            // 
            // m_dtcBREATHING
            // 
            this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 50;
            // 
            // m_dtcBLOODPRESS
            // 
            this.m_dtcBLOODPRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            // 
            // m_dtcBLOODOXYGEN
            // 
            this.m_dtcBLOODOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            // 
            // m_dtcPAIN
            // 
            this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPAIN.m_BlnGobleSet = true;
            this.m_dtcPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPAIN.MappingName = "PAIN";
            this.m_dtcPAIN.Width = 50;
            // 
            // m_dtcWOUNDDRESS
            // 
            this.m_dtcWOUNDDRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
            this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
            this.m_dtcWOUNDDRESS.Width = 50;
            // 
            // m_dtcLIMBCOLOR
            // 
            this.m_dtcLIMBCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcLIMBCOLOR.m_BlnGobleSet = true;
            this.m_dtcLIMBCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcLIMBCOLOR.MappingName = "LIMBCOLOR";
            this.m_dtcLIMBCOLOR.Width = 50;
            // 
            // m_dtcLIMBFEEL
            // 
            this.m_dtcLIMBFEEL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcLIMBFEEL.m_BlnGobleSet = true;
            this.m_dtcLIMBFEEL.m_BlnUnderLineDST = false;
            this.m_dtcLIMBFEEL.MappingName = "LIMBFEEL";
            this.m_dtcLIMBFEEL.Width = 50;
            // 
            // m_dtcLIMBSWELL
            // 
            this.m_dtcLIMBSWELL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcLIMBSWELL.m_BlnGobleSet = true;
            this.m_dtcLIMBSWELL.m_BlnUnderLineDST = false;
            this.m_dtcLIMBSWELL.MappingName = "LIMBSWELL";
            this.m_dtcLIMBSWELL.Width = 50;
            // 
            // m_dtcCASTIMMOBILIZATION
            // 
            this.m_dtcCASTIMMOBILIZATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcCASTIMMOBILIZATION.m_BlnGobleSet = true;
            this.m_dtcCASTIMMOBILIZATION.m_BlnUnderLineDST = false;
            this.m_dtcCASTIMMOBILIZATION.MappingName = "CASTIMMOBILIZATION";
            this.m_dtcCASTIMMOBILIZATION.Width = 50;
            // 
            // m_dtcTRACTION
            // 
            this.m_dtcTRACTION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcTRACTION.m_BlnGobleSet = true;
            this.m_dtcTRACTION.m_BlnUnderLineDST = false;
            this.m_dtcTRACTION.MappingName = "TRACTION";
            this.m_dtcTRACTION.Width = 50;
            // 
            // m_dtcPOSTURE
            // 
            this.m_dtcPOSTURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcPOSTURE.m_BlnGobleSet = true;
            this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
            this.m_dtcPOSTURE.MappingName = "POSTURE";
            this.m_dtcPOSTURE.Width = 50;
            // 
            // m_dtcTUBE
            // 
            this.m_dtcTUBE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcTUBE.m_BlnGobleSet = true;
            this.m_dtcTUBE.m_BlnUnderLineDST = false;
            this.m_dtcTUBE.MappingName = "TUBE";
            this.m_dtcTUBE.Width = 50;
            // 
            // m_dtcCUSTOM1
            // 
            this.m_dtcCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
            this.m_dtcCUSTOM1.Width = 50;
            // 
            // m_dtcCUSTOM2
            // 
            this.m_dtcCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
            this.m_dtcCUSTOM2.Width = 50;
            // 
            // m_dtcCUSTOM3
            // 
            this.m_dtcCUSTOM3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcCUSTOM3.m_BlnGobleSet = true;
            this.m_dtcCUSTOM3.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM3.MappingName = "CUSTOM3";
            this.m_dtcCUSTOM3.Width = 50;
            // 
            // m_dtcCUSTOM4
            // 
            this.m_dtcCUSTOM4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_dtcCUSTOM4.m_BlnGobleSet = true;
            this.m_dtcCUSTOM4.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM4.MappingName = "CUSTOM4";
            this.m_dtcCUSTOM4.Width = 50;
            // 
            // m_dtcSPECIAL
            // 
            this.m_dtcSPECIAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
            // frmCHHZNurseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 645);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCHHZNurseRecord";
            this.Text = "产后患者护理记录单（主窗体）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		/// <summary>
		/// Header texts of the four custom columns, including any line breaks added by
		/// m_mthSaveColumnNameToDB; filled from stored records, cleared on patient change and
		/// passed to the print tool.
		/// </summary>
		private string m_strCustomColumn1="";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        /// <summary>
        /// Scratch table created in the constructor and emptied on every patient change.
        /// </summary>
        private DataTable dtTempTable;

        /// <summary>
        /// Name entered in the rename dialog; m_mthSaveColumnNameToDB cuts it into 3-character
        /// chunks in place, so after a save it no longer holds the full name.
        /// </summary>
        private string m_strTempColumnName = "";
        /// <summary>
        /// 构造方法。
        /// </summary>
        public frmCHHZNurseRecord()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();

            // Runs after InitializeComponent so the sizes set next replace the designer's 849x645
            // client size and 797x560 grid.
            dtTempTable = new System.Data.DataTable("RecordDetail");
            this.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
		}

		/// <summary>
		/// 初始化DataTable（命名列，设置数据标签）。
		/// </summary>
        /// <param name="p_dtbRecordTable">要初始化的DataTable。</param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            //将Table各列的名称和数据类型输入
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Column order fixes the positions used by row arrays: 0 RecordDate, 1 RecordType, 2
            // OpenDate, 3 ModifyDate, 4 day, 5 time, 6–16 fields, 17–20 custom, 21 SPECIAL, 22
            // ExecuseSign, 23 CreateUserID. m_objGetRecordsValueArr fills object[24] rows by these
            // indices and m_objGetRecordMainContent reads 0, 2, 3 and 23, so inserting a column
            // shifts all of them.
            DataColumn colType = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(colType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // Empty-string defaults give day, time and sign a blank value on rows added without
            // values, such as the filler rows added for blank records in
            // m_mthPerformSessionChanged.
            DataColumn daycol = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            daycol.DefaultValue = "";
            DataColumn timecol = p_dtbRecordTable.Columns.Add("RecordTime");
            timecol.DefaultValue = "";
            // Field and custom columns are typed as clsDSTRichTextBoxValue so each cell keeps its
            // text, DST XML and colour together.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM4", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn signcol = p_dtbRecordTable.Columns.Add("ExecuseSign");
            signcol.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // The special column's editor is read-only; its text arrives already split into lines.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            //为窗体中各个列赋予一个数据标签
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
            this.m_mthSetControl(this.m_dtcPAIN);
            this.m_mthSetControl(this.m_dtcCUSTOM1);
            this.m_mthSetControl(this.m_dtcCUSTOM2);
            this.m_mthSetControl(this.m_dtcCUSTOM3);
            this.m_mthSetControl(this.m_dtcCUSTOM4);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);
            //设定各列的头文本
            this.clmRecordDateofDay.HeaderText ="\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcCONSCIOUS.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPUPILDIAMETER1.HeaderText = "  P\r\n\r\n\r\n\r\n  次/min";
            this.m_dtcPUPILDIAMETER2.HeaderText = "  R\r\n\r\n\r\n\r\n  次/min";
            this.m_dtcPUPILLIGHT1.HeaderText = " BP\r\n\r\n\r\n mmHg";
            this.m_dtcPUPILLIGHT2.HeaderText = " SPO2\r\n\r\n\r\n  %";
            this.m_dtcTEMPERATURE.HeaderText = " 意\r\n\r\n\r\n 识";
            this.m_dtcPULSE.HeaderText = " 宫底\r\n\r\n 高度\r\n U=Fb";
            this.m_dtcBREATHING.HeaderText = " 子宫\r\n\r\n 收缩";
            this.m_dtcBLOODPRESS.HeaderText = " 阴道\r\n\r\n 出血";
            this.m_dtcBLOODOXYGEN.HeaderText = "  乳\r\n\r\n  房";
            this.m_dtcPAIN.HeaderText = "  乳\r\n\r\n  量";
            this.m_dtcWOUNDDRESS.HeaderText = "  反\r\n\r\n\r\n\r\n  应";
            this.m_dtcLIMBCOLOR.HeaderText = "  哭\r\n\r\n\r\n\r\n  声";
            this.m_dtcLIMBFEEL.HeaderText = "\r\n  皮\r\n  肤\r\n  颜\r\n  色\r\n";
            this.m_dtcLIMBSWELL.HeaderText = "\r\n  脐\r\n  部\r\n  情\r\n  况\r\n";
            this.m_dtcCASTIMMOBILIZATION.HeaderText = "\r\n  呕吐\r\n\r\n  无";
            this.m_dtcTRACTION.HeaderText = "\r\n  呕吐\r\n\r\n  有\r\n  次\r\n";
            this.m_dtcPOSTURE.HeaderText = "  大\r\n  便\r\n  次\r\n";
            this.m_dtcTUBE.HeaderText = "  小\r\n  便\r\n  次\r\n";
            // The custom fields are still empty when this runs; m_mthSetCustomColumnName replaces
            // these headers once a loaded version carries names.
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
            this.m_dtcCUSTOM4.HeaderText = this.m_strCustomColumn4;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText ="\r\n\r\n    护士签名";
        }

        /// <summary>
        /// 清空所有控件的记录内容。
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // Resetting the previous record date makes the next load's first row show its date and
            // time; the grid's current row moves to 0 before the rows are removed.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }


        #region 生成DST文本的XML
        /// <summary>
        /// Wraps one field value in DST XML tagged with a user ID and name, in black on white;
        /// called only for values that a later version of the same record changes.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        #endregion

        #region 实现基类中的抽象接口

        /// <summary>
        /// Every load of this form goes through a domain for the CHHZNurseInfo records type.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.CHHZNurseInfo);
        }

        /// <summary>
        /// Builds a record header from a grid row array. The strings at indices 0, 2 and 3 must
        /// parse with DateTime.Parse, or the call throws. Both branches create a
        /// clsOrthopedicsNurseRecord_VO, so every record type gets that class.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objMainContent = null;
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;
            
            if (enmType == enmDiseaseTrackType.CHHZNurseInfo)
            {
                objMainContent = new clsOrthopedicsNurseRecord_VO();
            }
            if (objMainContent == null)
            {
                objMainContent = new clsOrthopedicsNurseRecord_VO();
            }
            // Without a current patient the user sees a message and null is returned before any
            // array element is read.
            if (this.m_ObjCurrentEmrPatient != null)
                objMainContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            else 
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");

                return null;            
            }
            // The admission date comes from the patient, which m_mthPerformSessionChanged sets
            // from the selected session.
            objMainContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            objMainContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objMainContent.m_dtmOpenDate =DateTime.Parse((string)p_objDataArr[2]);
            objMainContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objMainContent.m_strCreateUserID = (string)p_objDataArr[23];
            return objMainContent;
        }

        /// <summary>
        /// Returns the editing subform for CHHZNurseInfo and null for every other type.
        /// </summary>
        protected override global::jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;
            if (enmType == enmDiseaseTrackType.CHHZNurseInfo)
            {
                return new frmCHHZNurseRecord_Con();
            }
            return null;
        }

        #region 响应基类中相关方法

        /// <summary>
        /// After the subform is confirmed, the whole session is reloaded from the store rather than
        /// patching the table, so folding and red marking are recomputed; 0 is passed as the index.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Deletion also reloads the session, so the removed version and any rows whose folding
        /// depended on it are rebuilt.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Opens the subform for an existing record by its create time; p_intRecordType must be
        /// CHHZNurseInfo, since other types return no form to call into.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase frm = this.m_frmGetRecordForm(p_intRecordType);
            frm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(frm, p_intRecordType, true);
        }
        #endregion
        /// <summary>
        /// Empties both tables and blanks the four custom headers and their names, so a patient
        /// whose versions carry no names shows empty custom headers; m_mthClearRecordInfo also
        /// resets the previous record date.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();

            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();

            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
            this.m_dtcCUSTOM3.HeaderText = "";
            this.m_dtcCUSTOM4.HeaderText = "";
            this.m_strCustomColumn1 = "";
            this.m_strCustomColumn2 = "";
            this.m_strCustomColumn3 = "";
            this.m_strCustomColumn4 = "";
        }
        /// <summary>
        /// The context-menu append item always creates a CHHZNurseInfo record.
        /// </summary>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            m_mthAddNewRecord((int)enmDiseaseTrackType.CHHZNurseInfo);
        }


        //数组每行存储六个数据类型
        //日期（最小时间），护病类型，打开时间，保存时间，日期（备份），时间；
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns one clsOrthopedicsNurseRecord_DataInfo into rows of 24 cells. The versions in
            // m_objRecordArr are walked in order and compared with neighbours that share create
            // and open dates, so versions of one record are expected next to each other. A version
            // is skipped when the next one follows quickly; otherwise its fields become cells and
            // its special text becomes one row per wrapped line. Returns null when both arrays are
            // null or on any exception.
            object[] objRecordInfoArr;
            ArrayList recordList;
            List<object[]> recordArraysList;
            int detailIndex;
            int intDetailArrLength;
            bool blnFind;
            bool blnIsAddNewRecord;
            clsOrthopedicsNurseRecord_DataInfo dataInfo;
            clsDSTRichTextBoxValue objText;
            string strCurrentText, strCurrentTextXML;
            object[][] propRecordsArr;

            try
            {
                recordList = new ArrayList();

                recordArraysList = new List<object[]>();
                
                detailIndex = 0;
                intDetailArrLength = 0;
                blnFind = false;
                blnIsAddNewRecord = false;


                dataInfo = new clsOrthopedicsNurseRecord_DataInfo();

                // The cast throws for any other clsTransDataInfo subtype; the catch below turns
                // that into a message and a null result.
                dataInfo = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;

                // Returns early only when both arrays are null; a null m_objRecordArr with details
                // present reaches the end and returns an empty array.
                if (dataInfo.m_objRecordArr == null && dataInfo.m_objDetailArr == null) 
                {
                    return null;
                }


                // The first pass adds one entry per version to recordArraysList, in the same
                // order: split text lines, split XML lines and the line count. detailIndex later
                // walks this list in step with the versions.
                if (dataInfo.m_objRecordArr != null)
                {
                    string special_VCHR = "";
                    string special_XML = "";
                    string[] strTextArr = null;
                    string[] strXmlArr = null;
                    for (int i = 0; i < dataInfo.m_objRecordArr.Length; i++)
                    {
                        clsOrthopedicsNurseRecord_VO objRecordVO = dataInfo.m_objRecordArr[i];
                        object[] objSpecialArr = new object[3];
                        special_VCHR = objRecordVO.m_strSPECIAL_VCHR;
                        special_XML = objRecordVO.m_strSPECIAL_XML;
                        // Names come from any version whose CUSTOM1 name is non-empty, and a later
                        // such version overwrites an earlier one. All four names are taken from
                        // that version even when the other three are empty.
                        if (objRecordVO.m_strCUSTOM1_NAME != "")
                        {
                            this.m_strCustomColumn1 = objRecordVO.m_strCUSTOM1_NAME;
                            this.m_strCustomColumn2 = objRecordVO.m_strCUSTOM2_NAME;
                            this.m_strCustomColumn3 = objRecordVO.m_strCUSTOM3_NAME;
                            this.m_strCustomColumn4 = objRecordVO.m_strCUSTOM4_NAME;
                            this.m_mthSetCustomColumnName();
                        }

                        // Splits the special text and its XML into lines limited by a byte width
                        // of 38, keeping text and XML arrays index-aligned; one long entry becomes
                        // several grid rows.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(special_VCHR, special_XML, 38, out strTextArr, out strXmlArr);
                        objSpecialArr[0] = strTextArr;
                        objSpecialArr[1] = strXmlArr;
                        objSpecialArr[2] = strTextArr.Length;
                        recordArraysList.Add(objSpecialArr);
                    }
                }

                if (dataInfo.m_objRecordArr != null)
                {
                    intDetailArrLength = dataInfo.m_objRecordArr.Length;
                }
                // Start line for the trailing loop after the main loop; set to 0 here and again
                // after each pass.
                int hlNull = 0;
                int tHours = 0;
                try
                {
                    // Setting "3001" for the current hjalriria is the folding window in hours. A
                    // missing or non-numeric value falls back to 6.
                    tHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    tHours = 6;
                }
                // Second pass, one version per iteration; objRecordInfoArr is the row being built,
                // and index j matches detailIndex unless earlier entries were skipped.
                for (int j = 0; j < intDetailArrLength; j++)
                {

                    blnIsAddNewRecord = false;
                    objRecordInfoArr = new object[24];                 
                    this.objCurrent = dataInfo.m_objRecordArr[j];
                    // For the last version objNext stays a newly constructed VO rather than null,
                    // so the comparisons below run against that object's default field values.
                    clsOrthopedicsNurseRecord_VO objNext = new clsOrthopedicsNurseRecord_VO();
                    if (j < intDetailArrLength - 1)
                    {
                        objNext = dataInfo.m_objRecordArr[j + 1];
                    }
                    // objBefor stays null only for the first version, which therefore never gets
                    // red cells.
                    clsOrthopedicsNurseRecord_VO objBefor = null;
                    if (j > 0)
                    {
                        objBefor = dataInfo.m_objRecordArr[j - 1];
                    }

                    // Folding test: the next version has the same create and open dates and was
                    // modified by this version's creator (trimmed IDs). With the default window of
                    // 6, modify times 10:00 and 14:30 differ by 4.5 hours, truncated to 4. That is
                    // below 6, so this version produces no row and detailIndex skips its
                    // special-text entry.
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts = objNext.m_dtmModifyDate - this.objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < tHours)
                        {
                            // blnFind stays true until the next shown version has been built, so
                            // only that version's fields are not coloured red.
                            blnFind = true;
                            detailIndex = detailIndex + 1;
                            continue;
                        }
                    }

                    // Header cells are filled only for versions that have a create date; otherwise
                    // cells 0–5 and 23 stay null.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objRecordInfoArr[0] = objCurrent.m_dtmRecordDate;
                        objRecordInfoArr[1] = (int)enmDiseaseTrackType.CHHZNurseInfo;
                        objRecordInfoArr[2] = objCurrent.m_dtmOpenDate;
                        objRecordInfoArr[3] = objCurrent.m_dtmModifyDate;
                        objRecordInfoArr[23] = objCurrent.m_strCreateUserID;
                        // The day cell is filled only when the calendar day differs from the
                        // previous emitted version. For example, a version at 14:00 on the same
                        // day as one at 09:00 gets no day but does get 14:00.
                        if (!(objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString()))
                        {
                            objRecordInfoArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // Time compares the full DateTime, so two consecutive versions with
                        // identical record times show the time once.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRecordInfoArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");

                        }
                    }

                    // Each field follows the same pattern. The text comes from this version, and
                    // the XML stays "<root />" unless the next version of the same record holds a
                    // different value; then the text gets DST XML tagged with this version's
                    // modifier. The cell turns red when the previous version of the same record
                    // had this field null or empty and no fold is pending.
                    bool isFlag = false;
                    strCurrentText = objCurrent.m_strCONSCIOUS_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strCONSCIOUS_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                   
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                     objText.m_strDSTXml = strCurrentTextXML;
                     // isFlag is cleared right after use so the next field starts unflagged.
                     if (isFlag)
                     {
                         objText.m_clrTextColor = Color.Red;
                         isFlag = false;
                     }
                    // Cell 6, the CONSCIOUS column.
                    objRecordInfoArr[6] = objText;

                    strCurrentText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strPUPILDIAMETER1_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }
                    // Cell 7, PUPILDIAMETER1; cell 8, PUPILDIAMETER2, follows with the same rules.
                    objRecordInfoArr[7] = objText;

                    strCurrentText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strPUPILDIAMETER2_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[8] = objText;

                    //瞳孔左对光反应
                    strCurrentText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strPUPILLIGHT1_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }


                    // Cell 9 is PUPILLIGHT1; cell 10, PUPILLIGHT2, follows.
                    objRecordInfoArr[9] = objText;

                    //瞳孔右对光反应
                    strCurrentText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strPUPILLIGHT2_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[10] = objText;

                    //体温
                    strCurrentText = objCurrent.m_strTEMPERATURE_RIGHT;
                    // Cells 11 to 16 follow in order: TEMPERATURE, PULSE, BREATHING, BLOODPRESS,
                    // BLOODOXYGEN and PAIN.
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strTEMPERATURE_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[11] = objText;

                    //脉搏
                    strCurrentText = objCurrent.m_strPULSE_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strPULSE_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[12] = objText;

                    //呼吸
                    strCurrentText = objCurrent.m_strBREATHING_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strBREATHING_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[13] = objText;

                    //血压
                    strCurrentText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strBLOODPRESS_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[14] = objText;

                    //血氧
                    strCurrentText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strBLOODOXYGEN_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[15] = objText;

                    //疼痛
                    strCurrentText = objCurrent.m_strPAIN_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strPAIN_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[16] = objText;

                    //自定义列1
                    strCurrentText = objCurrent.m_strCUSTOM1_RIGHT;
                    // Cells 17 to 20 carry the custom values; their header names are loaded
                    // separately, in the first pass.
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strCUSTOM1_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[17] = objText;

                    //自定义列2
                    strCurrentText = objCurrent.m_strCUSTOM2_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strCUSTOM2_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[18] = objText;

                    //自定义列3
                    strCurrentText = objCurrent.m_strCUSTOM3_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strCUSTOM3_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    objRecordInfoArr[19] = objText;

                    //自定义列4
                    strCurrentText = objCurrent.m_strCUSTOM4_RIGHT;
                    strCurrentTextXML = "<root />";
                    if (objNext != null && ((objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && objNext.m_strCUSTOM4_RIGHT != objCurrent.m_strCUSTOM4_RIGHT)//若与下一条数据的打开和新增日期相同，则取出其记录
                    {
                        strCurrentTextXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBefor != null && ((objBefor.m_dtmCreateDate == objCurrent.m_dtmCreateDate) && (objBefor.m_dtmOpenDate == objCurrent.m_dtmOpenDate) && (String.IsNullOrEmpty(objBefor.m_strCUSTOM4_RIGHT)) && !blnFind))
                    {
                        isFlag = true;

                    }
                    objText = new clsDSTRichTextBoxValue();
                    objText.m_strText = strCurrentText;
                    objText.m_strDSTXml = strCurrentTextXML;
                    if (isFlag)
                    {
                        objText.m_clrTextColor = Color.Red;
                        isFlag = false;
                    }

                    // Cell 20 completes the field cells; the special text and signer are added per
                    // row below.
                    objRecordInfoArr[20] = objText;

                    //特殊情况记录

                    while (detailIndex < recordArraysList.Count)
                    {
                        // Runs at most once per version because of the break below, emitting one
                        // row per wrapped special line. The first row holds all field cells built
                        // above plus the signer; each later row is a new array with only cell 21,
                        // so continuation lines carry only special text.
                        for (int i = 0; i < ((string[])recordArraysList[detailIndex][0]).Length; i++)
                        {
                            this.sign++;
                            // The signer name goes into cell 22 only on the version's first row
                            // and only when objSignerArr has entries.
                            if (this.sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strCurrentText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objRecordInfoArr[22] = strCurrentText;
                            }
                            if (i < ((string[])recordArraysList[detailIndex][0]).Length)
                            {
                                strCurrentText = ((string[])recordArraysList[detailIndex][0])[i];
                                strCurrentTextXML = ((string[])recordArraysList[detailIndex][1])[i];
                                objText = new clsDSTRichTextBoxValue();
                                objText.m_strText = strCurrentText;
                                objText.m_strDSTXml = strCurrentTextXML;
                                objRecordInfoArr[21] = objText;
                            }

                            // The row is added before a new array is allocated, so each recordList
                            // entry is a distinct array.
                            recordList.Add(objRecordInfoArr);

                            objRecordInfoArr = new object[24];


                        }
                        // Per-version state resets, and the previous date moves forward only after
                        // this version's rows are emitted, so the date tests above compared
                        // against the prior version.
                        this.sign = 0;
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        detailIndex = detailIndex + 1;
                        blnIsAddNewRecord = true;
                        break;

                    }

                    // Reached when no special-text entry is left for this version. One row is
                    // added per signer, the first with the first signer's last name, and the day
                    // cell is cleared when the day repeats; with no signers this version adds no
                    // row.
                    if (!blnIsAddNewRecord && detailIndex == recordArraysList.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecordInfoArr[4] = null;
                        }
                        // loopTimes is 0 when objSignerArr is null.
                        int loopTimes = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int i = 0; i < loopTimes; i++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                this.sign++;
                                if (this.sign == 1)
                                {
                                    strCurrentText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objRecordInfoArr[22] = strCurrentText;
                                }
                            }
                            recordList.Add(objRecordInfoArr);

                            objRecordInfoArr = new object[24];

                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        this.sign = 0;
                    }
                    // Clears the fold marker after a version is emitted, so red marking applies
                    // again to later versions.
                    blnFind = false;

                }
                // Walks special-text entries left after the main loop, line by line from hlNull.
                // It builds 30-slot arrays through m_mthSetOtherDetail and gives each entry's
                // first line the last version's day (when it differs from the previous date) and
                // time.
                while (recordArraysList != null && detailIndex < recordArraysList.Count && recordArraysList.Count > 0)
                {
                    if (hlNull < ((string[])recordArraysList[detailIndex][0]).Length)
                    {
                        for (int i = hlNull; i < ((string[])recordArraysList[detailIndex][0]).Length; i++)
                        {
                            object[] objs = new object[30];
                            this.m_mthSetOtherDetail(recordArraysList[detailIndex], detailIndex, i, null, out objs);
                            if (i == 0)
                            {
                                if (this.objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objs[4] = this.objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objs[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        detailIndex = detailIndex + 1;
                        hlNull = 0;
                    }
                }
                // Copies the ArrayList of rows into the jagged array the base class consumes,
                // preserving emission order.
                propRecordsArr = new object[recordList.Count][];

                for (int n = 0; n < recordList.Count; n++)
                {
                    propRecordsArr[n] = (object[])recordList[n];
                }
                return propRecordsArr;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad cast or index, shows only the exception message and
                // returns null, which m_mthPerformSessionChanged treats as no rows for that group.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Copies one line of a split special entry (text and XML at intRowOfCurrentDetail) into
        /// slot 27 of a new 30-slot array returned through objOtherDetail.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[30];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strDstXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objText = new clsDSTRichTextBoxValue();
            objText.m_strText = strText;
            objText.m_strDSTXml = strDstXml;
            objOtherDetail[27] = objText;
        }
        #endregion
        /// <summary>
        /// Acts only on a left double-click while a patient is loaded. Hit columns 13 to 16 are
        /// CUSTOM1 to CUSTOM4 by their position in dgtsStyles, so reordering that list changes
        /// which columns open the rename dialog.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                System.Windows.Forms.DataGrid.HitTestInfo hti = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
                if (hti.Column == 13 || hti.Column == 14 || hti.Column == 15 || hti.Column == 16)
                {
                    m_strTempColumnName = "";
                    m_mthSetCustomColumn(hti.Column);
                }
            }
        }
        /// <summary>
        /// Shows the header's current name without its line breaks in the dialog, and continues
        /// only on DialogResult.Yes. The chosen column's name field is then rebuilt, stored and put
        /// back on its header.
        /// </summary>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            string strCurrentColumnName = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");

            frmSetCustomDataGridColumn fScd = new frmSetCustomDataGridColumn(strCurrentColumnName);
            m_strTempColumnName = "";
            if (fScd.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = fScd.m_StrSetName;
            }
            else
            {
                return;
            }
            // Each column index maps to its stored key, CUSTOM1_NAME to CUSTOM4_NAME, and to its
            // own name field, passed by ref so the rebuilt text lands there.
            if (p_intColumn == 13)
            {
                m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            }
            if (p_intColumn == 14)
            {
                m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref m_strCustomColumn2);
                this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            }
            if (p_intColumn == 15)
            {
                m_mthSaveColumnNameToDB("CUSTOM3_NAME", ref m_strCustomColumn3);
                this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
            }
            if (p_intColumn == 16)
            {
                m_mthSaveColumnNameToDB("CUSTOM4_NAME", ref m_strCustomColumn4);
                this.m_dtcCUSTOM4.HeaderText = this.m_strCustomColumn4;
            }
        }
        /// <summary>
        /// Rebuilds p_strColumnName from m_strTempColumnName for a vertical header, then stores it.
        /// Longer names are cut into 3-character lines while more than 3 characters remain after
        /// the first cut: "ABCDEFGH" becomes "ABC\r\nDEFGH", and "ABCD" stays "ABCD". Names of 1 to
        /// 3 characters get one character per line, each preceded by \r\n: "AB" becomes
        /// "\r\nA\r\nB". An empty name stores an empty string.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            p_strColumnName = "";
            Inf_clsCHHZNurseRecord_Service_Modify poClient = clsServiceProxyFactory.Create<Inf_clsCHHZNurseRecord_Service_Modify>();
            if (m_strTempColumnName != "")
            {
                int i = m_strTempColumnName.Length;
                
                if (i > 3)
                {
                    // The loop shortens m_strTempColumnName itself, so this call consumes the
                    // field.
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName = p_strColumnName + m_strTempColumnName;
                }
                else
                {
                    for (int j = 0; j < i; j++)
                    {
                        p_strColumnName = p_strColumnName +"\r\n"+ m_strTempColumnName[j].ToString();
                    }
                }

            }
            // Names are stored per hjalriria and per patient registration ID, so each registration
            // keeps its own four headers.
            poClient.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }
        /// <summary>
        /// Copies the four name fields onto the headers; called during loading whenever a version
        /// carries names.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
            this.m_dtcCUSTOM4.HeaderText = this.m_strCustomColumn4;
        }

        /// <summary>
        /// Reloads everything for the selected session. It clears the grid, copies session
        /// identifiers onto the current patient and checks archive read rights. It then fetches and
        /// sorts the stored record groups, inserts blank-record placeholders and appends each
        /// group's rows. Any exception is shown with its stack trace.
        /// </summary>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (m_dtgRecordDetail != null)
                {
                    // Clearing first resets m_dtmPreRecordDate and the custom headers, so the load
                    // starts with full date display and no names from the previous patient.
                    this.m_mthClearPatientRecordInfo();
                }
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
              
                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                
                // Patient fields are overwritten from the session before the permission check and
                // the fetch; the fetch and the blank-record query use the register ID.
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();
                // Archived cases the user may not view stop here, after the grid has already been
                // cleared.
                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                clsTransDataInfo[] transDataInfoArr = null;
                // The domain returns a status and fills transDataInfoArr for the session's
                // register ID.
                long indexName = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out transDataInfoArr);
                // A non-positive status or a null array ends the load with an empty grid and skips
                // the automatic new record below.
                if (indexName <= 0 || transDataInfoArr == null)
                {
                    return;
                }


                // Groups are sorted before rows are built; their order sets the row order and
                // which dates count as repeated across groups.
                this.m_mthSortTransData(ref transDataInfoArr);

                clsDiseaseTrackAddBlankDomain bBook = new clsDiseaseTrackAddBlankDomain();
                DataTable DataBook = null;
                // Blank-record rows for this registration, matched to groups by open date.
                bBook.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out DataBook);
                object[][] propRecordsArr;
                for (int j3 = 0; j3 < transDataInfoArr.Length; j3++)
                {
                    if (DataBook != null && DataBook.Rows.Count > 0)
                    {
                        foreach (DataRow row in DataBook.Rows)
                        {
                            if (transDataInfoArr[j3].m_objRecordContent != null)
                            {
                                // Open dates are compared as strings at second precision, so
                                // milliseconds are ignored. On a match, a marker row is added with
                                // RecordType 100 and the DataBook row's third value in the
                                // OpenDate cell, followed by row[3] minus 1 empty rows. For
                                // example, 4 gives the marker plus 3 blank rows. Only the first
                                // matching DataBook row is used.
                                if (transDataInfoArr[j3].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] objBookArr = new object[5];
                                    objBookArr[1] = 100;
                                    objBookArr[2] = row[2].ToString();
                                    
                                    this.m_dtbRecords.Rows.Add(objBookArr);
                                    for (int i = 0; i < int.Parse(row[3].ToString()) - 1; i++)
                                    {
                                        this.m_dtbRecords.Rows.Add();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (j3 == 0)
                    {
                        clsOrthopedicsNurseRecord_DataInfo objDataInfo = (clsOrthopedicsNurseRecord_DataInfo)transDataInfoArr[0];
                        if (objDataInfo != null && objDataInfo.m_objRecordArr != null)
                        {
                            clsOrthopedicsNurseRecord_VO re = objDataInfo.m_objRecordArr[0];
                        }  
                    }
                
                    // This group's rows are appended after any blank placeholders, with
                    // m_dtmPreRecordDate carried over from the previous group.
                    propRecordsArr = m_objGetRecordsValueArr(transDataInfoArr[j3]);
                    
                    if (propRecordsArr != null)
                    {
                        // BeginLoadData and EndLoadData suspend notifications and constraint
                        // checks during the bulk load; LoadDataRow with true accepts each row as
                        // unchanged.
                        this.m_dtbRecords.BeginLoadData();

                        for (int j = 0; j < propRecordsArr.Length; j++)
                        {
                            this.m_dtbRecords.LoadDataRow(propRecordsArr[j], true);
                        }

                        this.m_dtbRecords.EndLoadData();
                        // The grid scrolls to its last row after each group.
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);                        
                    }
                    
                }
                // An empty grid gets a new record created automatically unless
                // m_blnIfNewDeletedRecord is set.
                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }               
        }

        /// <summary>
        /// Forces landscape before the base print runs. An exception mentioning "No Printers
        /// installed" shows a printer-not-found message, any other shows its text, and the base
        /// print is called either way.
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
                }
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            base.m_mthStartPrint();
        }

        /// <summary>
        /// The print tool receives the custom header names with their inserted line breaks.
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.infPrintRecord m_objGetPrintTool()
        {
            string custom1 = this.m_strCustomColumn1;
        string custom2 = this.m_strCustomColumn2;
        string custom3 = this.m_strCustomColumn3;
        string custom4 = this.m_strCustomColumn4;
            return new clsCHHZNurseRecord_PrintTool( custom1, custom2, custom3, custom4);
        }

        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Moving the current cell selects its whole row.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);

        }
	}
}
