using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Collections.Generic;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 下肢动脉硬化闭塞护理
    /// </summary>
    public class frmObliterans : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private cltDataGridDSTRichTextBox m_dtcTNQUID;
        private cltDataGridDSTRichTextBox m_dtcORAL;
        private cltDataGridDSTRichTextBox m_dtcURINE;
        private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcPUFF;
        private cltDataGridDSTRichTextBox m_dtcPAIN;
        private cltDataGridDSTRichTextBox m_dtcSKINTEMP;
        private cltDataGridDSTRichTextBox m_dtcFOURSPULSE;
        private cltDataGridDSTRichTextBox m_dtcUPTAKERATE;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        private DataTable dtTempTable;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DateTime m_dtmPreRecordDate;
        private ArrayList arlCustom;
        private object[][] RecordsArr;
        private clsObliterans_VO objCurrent;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVesselShrinkRecord));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNBLOOD = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNQUID = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcORAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcURINE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUFF = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSKINTEMP = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcFOURSPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcUPTAKERATE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcTNQUID,
            this.m_dtcORAL,
            this.m_dtcURINE,
            this.m_dtcOUTCUSTOM1,
            this.m_dtcOUTCUSTOM2,
            this.m_dtcPUFF,
            this.m_dtcPAIN,
            this.m_dtcSKINTEMP,
            this.m_dtcFOURSPULSE,
            this.m_dtcUPTAKERATE,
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
            // m_dtcTNQUID
            // 
            this.m_dtcTNQUID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTNQUID.m_BlnGobleSet = true;
            this.m_dtcTNQUID.m_BlnUnderLineDST = false;
            this.m_dtcTNQUID.MappingName = "TNQUID";
            this.m_dtcTNQUID.Width = 50;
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
            // m_dtcOUTCUSTOM2
            // 
            this.m_dtcOUTCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM2.MappingName = "OUTCUSTOM2";
            this.m_dtcOUTCUSTOM2.Width = 50;
            // 
            // m_dtcPUFF
            // 
            this.m_dtcPUFF.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUFF.m_BlnGobleSet = true;
            this.m_dtcPUFF.m_BlnUnderLineDST = false;
            this.m_dtcPUFF.MappingName = "PUFF";
            this.m_dtcPUFF.Width = 50;
            // 
            // m_dtcPAIN
            // 
            this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPAIN.m_BlnGobleSet = true;
            this.m_dtcPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPAIN.MappingName = "PAIN";
            this.m_dtcPAIN.Width = 50;
            // 
            // m_dtcSKINTEMP
            // 
            this.m_dtcSKINTEMP.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSKINTEMP.m_BlnGobleSet = true;
            this.m_dtcSKINTEMP.m_BlnUnderLineDST = false;
            this.m_dtcSKINTEMP.MappingName = "SKINTEMP";
            this.m_dtcSKINTEMP.Width = 50;
            // 
            // m_dtcFOURSPULSE
            // 
            this.m_dtcFOURSPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFOURSPULSE.m_BlnGobleSet = true;
            this.m_dtcFOURSPULSE.m_BlnUnderLineDST = false;
            this.m_dtcFOURSPULSE.MappingName = "FOURSPULSE";
            this.m_dtcFOURSPULSE.Width = 50;
            // 
            // m_dtcUPTAKERATE
            // 
            this.m_dtcUPTAKERATE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcUPTAKERATE.m_BlnGobleSet = true;
            this.m_dtcUPTAKERATE.m_BlnUnderLineDST = false;
            this.m_dtcUPTAKERATE.MappingName = "UPTAKERATE";
            this.m_dtcUPTAKERATE.Width = 50;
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
            // frmObliterans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmObliterans";
            this.Text = "下肢动脉硬化闭塞护理";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        private string m_strCustomColumn5 = "";
        private string m_strCustomColumn6 = "";

        private string m_strTempColumnName = "";

        public frmObliterans()
        {
            InitializeComponent();
            dtTempTable = new DataTable("RecordDetail");
            this.Size = new Size(816, 544);
            m_dtgRecordDetail.Size = new Size(793, 500);
        }
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            //加载数据库配置的各项列
            p_dtbRecordTable.Columns.Add("RecordDate");
            DataColumn clmRecordType = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(clmRecordType);

            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            DataColumn clmRecordDateOfDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            clmRecordDateOfDay.DefaultValue = "";
            DataColumn clmRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            clmRecordTime.DefaultValue = "";

            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("TNQUID", typeof(clsDSTRichTextBoxValue));                
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("OUTCUSTOM2", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("PUFF", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("SKINTEMP", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("FOURSPULSE", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("UPTAKERATE", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));             
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn clmExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            clmExecuteSign.DefaultValue = "";
           
            p_dtbRecordTable.Columns.Add("CreateUserID");

            //特殊情况处理
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            m_mthSetControl(clmRecordDateofDay);
            m_mthSetControl(clmCreateTime);
            m_mthSetControl(m_dtcTEMPERATURE);
            m_mthSetControl(m_dtcPULSE);
            m_mthSetControl(m_dtcBREATHING);
            m_mthSetControl(m_dtcBLOODPRESS);
            m_mthSetControl(m_dtcCONSCIOUS);
            m_mthSetControl(m_dtcTNBLOOD);
            m_mthSetControl(m_dtcTNQUID);
            m_mthSetControl(m_dtcORAL);
            m_mthSetControl(m_dtcURINE);
            m_mthSetControl(m_dtcOUTCUSTOM1);
            m_mthSetControl(m_dtcOUTCUSTOM2);
            m_mthSetControl(m_dtcPUFF);
            m_mthSetControl(m_dtcPAIN);
            m_mthSetControl(m_dtcSKINTEMP);
            m_mthSetControl(m_dtcFOURSPULSE);
            m_mthSetControl(m_dtcUPTAKERATE);
            m_mthSetControl(m_dtcCUSTOM1);
            m_mthSetControl(m_dtcCUSTOM2);
            m_mthSetControl(m_dtcCUSTOM3);
            m_mthSetControl(m_dtcSPECIAL);
            m_mthSetControl(this.clmExecuteSign);
           
            //设置列标题
            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";
            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
            m_dtcTNQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
            m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";
            m_dtcURINE.HeaderText = "\r\n\r\n  尿";
            m_dtcOUTCUSTOM1.HeaderText = this.m_strCustomColumn1;
            m_dtcOUTCUSTOM2.HeaderText = this.m_strCustomColumn2;
            m_dtcPUFF.HeaderText = " 肿\r\n\r\n\r\n\r\n  胀";
            m_dtcPAIN.HeaderText = " 腹\r\n\r\n\r\n\r\n  痛";
            m_dtcSKINTEMP.HeaderText = "  患\r\n  肢\r\n  皮\r\n  下\r\n  温\r\n  度";
            m_dtcFOURSPULSE.HeaderText = "  四\r\n  肢\r\n  足\r\n  背\r\n  脉\r\n 搏";
            m_dtcUPTAKERATE.HeaderText = " 吸\r\n\r\n  氧\r\n\r\n  率";
            m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn3;
            m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn4;
            m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn5;
            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        protected override void m_mthClearRecordInfo()
        {
            m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// 构造可序列化对象DST的内容XML
        /// </summary>
        /// <param name="p_strText">文本内容</param>
        /// <param name="p_strModifyUserID">修改医生ID</param>
        /// <param name="p_strModifyUserName">修改医生姓名</param>
        /// <returns></returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName,
                Color.Black, Color.White);
        }


        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain((enmRecordsType)enmDiseaseTrackType.Obliterans);
        }

        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objT = null;            
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;
            switch (enmType)
            {
                case enmDiseaseTrackType.Obliterans:
                    objT = new clsObliterans_VO();
                    break;
            }

            if (objT == null)
                objT = new clsObliterans_VO();

            if (this.m_ObjCurrentEmrPatient != null)
                objT.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }

            objT.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;

            objT.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objT.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objT.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objT.m_strCreateUserID = (string)p_objDataArr[27];
            return objT;
        }

        private void frmVesselShrinkRecord_Load(object sender, EventArgs e)
        {

        }
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;
            switch (enmType)
            {
                case enmDiseaseTrackType.ConObliterans:
                    return new frmObliterans_Con(this.m_strCustomColumn1, this.m_strCustomColumn2, this.m_strCustomColumn3, 
                        this.m_strCustomColumn4, this.m_strCustomColumn5, this.m_strCustomColumn6);
            }
            return null;
        }
        protected override void m_mthHandleSubFormClosedWithYes(
          frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase objSub = m_frmGetRecordForm(p_intRecordType);
            objSub.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(objSub, p_intRecordType, true);
        }
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            RecordsArr = null;
            arlCustom = new ArrayList();
            this.m_dtcCUSTOM2.HeaderText = "";
            this.m_dtcCUSTOM3.HeaderText = "";
        }

        private void mniAppend_Click(object sender, EventArgs e)
        {
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.ConObliterans);
        }



        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                ArrayList alTemp = new ArrayList();
                ArrayList arlRecord = new ArrayList();
                if (arlCustom == null)
                    arlCustom = new ArrayList();
                int intCustomBase = arlCustom.Count;
                int index = 0;
                int Row = 0;
                bool blnNewDateTime = false;
                clsObliterans_DataInfo objD = new clsObliterans_DataInfo();
                objD = (clsObliterans_DataInfo)p_objTransDataInfo;
                if ((objD.m_objRecordArr == null) && (objD.m_objDetailArr == null))
                {
                    return null;
                }
                if (objD.m_objRecordArr != null)
                {
                    String strReocrd = "";
                    String strDetail ="";
                    for (int i = 0; i < objD.m_objRecordArr.Length; i++)
                    {
                        clsObliterans_VO p_objRecord = objD.m_objRecordArr[i];
                        object[] objRc = new object[3];
                        //体征记录当中的特殊情况记录  右边的内容与左边的分开保存
                        strReocrd = p_objRecord.m_strSPECIAL_RIGHT;
                        strDetail =p_objRecord.m_strSPECIAL_XML;
                        string[] arrReocrd = null;
                        string[] arrDetail = null;
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strReocrd, strDetail, 38, out arrReocrd, out arrDetail);
                        objRc[0] = arrReocrd;
                        objRc[1] = arrDetail;
                        objRc[2] = arrReocrd.Length;
                        arlRecord.Add(objRc);

                        //添加自定义列
                        for (int rr = 0; rr < arrReocrd.Length; rr++)
                        {
                            String[] arrCustom = new String[5];
                            arrCustom[0] = p_objRecord.m_strOUTCUSTOM1_NAME.Replace("\r\n","");
                            arrCustom[1] = p_objRecord.m_strOUTCUSTOM2_NAME.Replace("\r\n", "");
                            arrCustom[2] = p_objRecord.m_strCUSTOM1_NAME.Replace("\r\n", "");
                            arrCustom[3] = p_objRecord.m_strCUSTOM2_NAME.Replace("\r\n", "");
                            arrCustom[4] = p_objRecord.m_strCUSTOM3_NAME.Replace("\r\n", "");
                            arlCustom.Add(arrCustom);
                        }
                        this.m_strCustomColumn1 = p_objRecord.m_strOUTCUSTOM1_NAME;
                        this.m_strCustomColumn2 = p_objRecord.m_strOUTCUSTOM2_NAME;
                        this.m_strCustomColumn3 = p_objRecord.m_strCUSTOM1_NAME;
                        this.m_strCustomColumn4 = p_objRecord.m_strCUSTOM2_NAME;
                        this.m_strCustomColumn5 = p_objRecord.m_strCUSTOM3_NAME;
                        if(i==objD.m_objRecordArr.Length-1)
                        m_mthSetCustomColumnName();
                    }
                }
                int j;
                if (objD.m_objRecordArr == null)
                    j = 0;
                else
                    j = objD.m_objRecordArr.Length;

                int intLinkPrint = 0;
                try
                {
                    intLinkPrint = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intLinkPrint = 6;
                }
                
                for (int i = 0; i < j; i++)
                {
                    object[] objValue = new object[28];

                    this.objCurrent = objD.m_objRecordArr[i];

                    clsObliterans_VO objNext = new clsObliterans_VO();
                    if (i < j - 1)
                    {
                        objNext = objD.m_objRecordArr[i + 1];
                    }

                    clsObliterans_VO objPre = null;
                    if (i > 0)
                    {
                        objPre = objD.m_objRecordArr[i - 1];
                    }

                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < intLinkPrint)
                        {
                            blnNewDateTime = true;
                            arlCustom.RemoveRange(intCustomBase + alTemp.Count, (int)((object[])arlRecord[index])[2]);
                            index++;
                            continue;
                        }
                    }

                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)               //日期
                    {
                        objValue[0] = objCurrent.m_dtmRecordDate;
                        objValue[1] = ((int)enmDiseaseTrackType.ConObliterans);
                        objValue[2] = objCurrent.m_dtmOpenDate;
                        objValue[3] = objCurrent.m_dtmModifyDate;
                        objValue[27] = objCurrent.m_strCreateUserID;
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                            objValue[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");        //日期

                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            objValue[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");                 //记录时间
                    }

                    bool blnRed = false;
                    string currenttext = objCurrent.m_strTEMPERATURE_RIGHT;
                    string currentxml = "<root	/>";

                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色,但是上一行为空的行属于相同RECORDTIME,跳过。
                    {
                        blnRed = true;
                    }

                    clsDSTRichTextBoxValue dstTEMPERATURE = new clsDSTRichTextBoxValue();
                    dstTEMPERATURE.m_strText = currenttext;
                    dstTEMPERATURE.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstTEMPERATURE.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[6] = dstTEMPERATURE;

                    blnRed = false;
                    currenttext = objCurrent.m_strPULSE_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstPULSE = new clsDSTRichTextBoxValue();
                    dstPULSE.m_strText = currenttext;
                    dstPULSE.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstPULSE.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[7] = dstPULSE;

                    blnRed = false;
                    currenttext = objCurrent.m_strBREATHING_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstBREATHING = new clsDSTRichTextBoxValue();
                    dstBREATHING.m_strText = currenttext;
                    dstBREATHING.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstBREATHING.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[8] = dstBREATHING;

                    blnRed = false;
                    currenttext = objCurrent.m_strBLOODPRESS_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstBLOODPRESS = new clsDSTRichTextBoxValue();
                    dstBLOODPRESS.m_strText = currenttext;
                    dstBLOODPRESS.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstBLOODPRESS.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[9] = dstBLOODPRESS;

                    blnRed = false;
                    currenttext = objCurrent.m_strCONSCIOUS_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstCONSCIOUS = new clsDSTRichTextBoxValue();
                    dstCONSCIOUS.m_strText = currenttext;
                    dstCONSCIOUS.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstCONSCIOUS.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[10] = dstCONSCIOUS;

                    blnRed = false;
                    currenttext = objCurrent.m_strTNBLOOD_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strTNBLOOD_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstTNBLOOD = new clsDSTRichTextBoxValue();
                    dstTNBLOOD.m_strText = currenttext;
                    dstTNBLOOD.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstTNBLOOD.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[11] = dstTNBLOOD;

                    blnRed = false;
                    currenttext = objCurrent.m_strTNQUID_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTNQUID_RIGHT != objCurrent.m_strTNQUID_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strTNQUID_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strTNQUID_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstTNQUID = new clsDSTRichTextBoxValue();
                    dstTNQUID.m_strText = currenttext;
                    dstTNQUID.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstTNQUID.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[12] = dstTNQUID;

                    blnRed = false;
                    currenttext = objCurrent.m_strORAL_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strORAL_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstORAL = new clsDSTRichTextBoxValue();
                    dstORAL.m_strText = currenttext;
                    dstORAL.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstORAL.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[13] = dstORAL;

                    blnRed = false;
                    currenttext = objCurrent.m_strURINE_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strURINE_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstURINE = new clsDSTRichTextBoxValue();
                    dstURINE.m_strText = currenttext;
                    dstURINE.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstURINE.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[14] = dstURINE;

                    blnRed = false;
                    currenttext = objCurrent.m_strOUTCUSTOM1_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strOUTCUSTOM1_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstOUTCUSTOM1 = new clsDSTRichTextBoxValue();
                    dstOUTCUSTOM1.m_strText = currenttext;
                    dstOUTCUSTOM1.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstOUTCUSTOM1.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[15] = dstOUTCUSTOM1;

                    blnRed = false;
                    currenttext = objCurrent.m_strOUTCUSTOM2_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOUTCUSTOM2_RIGHT != objCurrent.m_strOUTCUSTOM2_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strOUTCUSTOM2_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstOUTCUSTOM2 = new clsDSTRichTextBoxValue();
                    dstOUTCUSTOM2.m_strText = currenttext;
                    dstOUTCUSTOM2.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstOUTCUSTOM2.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[16] = dstOUTCUSTOM2;

                    blnRed = false;
                    currenttext = objCurrent.m_strPUFF_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUFF_RIGHT != objCurrent.m_strPUFF_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strPUFF_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUFF_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstPUFF = new clsDSTRichTextBoxValue();
                    dstPUFF.m_strText = currenttext;
                    dstPUFF.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstPUFF.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[17] = dstPUFF;

                    blnRed = false;
                    currenttext = objCurrent.m_strPAIN_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPAIN_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstPAIN = new clsDSTRichTextBoxValue();
                    dstPAIN.m_strText = currenttext;
                    dstPAIN.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstPAIN.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[18] = dstPAIN;

                    blnRed = false;
                    currenttext = objCurrent.m_strSKINTEMP_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strSKINTEMP_RIGHT != objCurrent.m_strSKINTEMP_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strSKINTEMP_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strSKINTEMP_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstSKINTEMP = new clsDSTRichTextBoxValue();
                    dstSKINTEMP.m_strText = currenttext;
                    dstSKINTEMP.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstSKINTEMP.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[19] = dstSKINTEMP;

                    blnRed = false;
                    currenttext = objCurrent.m_strFOURSPULSE_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strFOURSPULSE_RIGHT != objCurrent.m_strFOURSPULSE_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strFOURSPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strFOURSPULSE_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstFOURSPULSE = new clsDSTRichTextBoxValue();
                    dstFOURSPULSE.m_strText = currenttext;
                    dstFOURSPULSE.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstFOURSPULSE.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[20] = dstFOURSPULSE;

                    blnRed = false;
                    currenttext = objCurrent.m_strUPTAKERATE_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strUPTAKERATE_RIGHT != objCurrent.m_strUPTAKERATE_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strUPTAKERATE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strUPTAKERATE_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstUPTAKERATE= new clsDSTRichTextBoxValue();
                    dstUPTAKERATE.m_strText = currenttext;
                    dstUPTAKERATE.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstUPTAKERATE.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[21] = dstUPTAKERATE;

                    blnRed = false;
                    currenttext = objCurrent.m_strCUSTOM1_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstCUSTOM2 = new clsDSTRichTextBoxValue();
                    dstCUSTOM2.m_strText = currenttext;
                    dstCUSTOM2.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstCUSTOM2.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[22] = dstCUSTOM2;

                    blnRed = false;
                    currenttext = objCurrent.m_strCUSTOM2_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstCUSTOM3 = new clsDSTRichTextBoxValue();
                    dstCUSTOM3.m_strText = currenttext;
                    dstCUSTOM3.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstCUSTOM3.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[23] = dstCUSTOM3;

                    blnRed = false;
                    currenttext = objCurrent.m_strCUSTOM3_RIGHT;
                    currentxml = "<root	/>";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                    {
                        currentxml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM3_RIGHT)
                        && !blnNewDateTime)//如果上一行针对相同日期，并且为空则颜色为红色
                    {
                        blnRed = true;
                    }
                    clsDSTRichTextBoxValue dstCUSTOM4 = new clsDSTRichTextBoxValue();
                    dstCUSTOM4.m_strText = currenttext;
                    dstCUSTOM4.m_strDSTXml = currentxml;
                    if (blnRed)
                    {
                        dstCUSTOM4.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    objValue[24] = dstCUSTOM4;

                    currenttext = "";
                    for (int k = 0; objCurrent.objSignerArr != null && k < objCurrent.objSignerArr.Length; k++)
                    {
                        currenttext += objCurrent.objSignerArr[k].objEmployee.m_strLASTNAME_VCHR + " ";
                    }                        
                    objValue[26] = currenttext; 
                                        
                    currenttext = ((string[])((object[])arlRecord[index])[0])[Row];
                    currentxml = ((string[])((object[])arlRecord[index])[1])[Row];
                    clsDSTRichTextBoxValue dstRecord = new clsDSTRichTextBoxValue();
                    dstRecord.m_strText = currenttext;
                    dstRecord.m_strDSTXml = currentxml;
                    objValue[25] = dstRecord;

                    alTemp.Add(objValue);
                    if (((string[])((object[])arlRecord[index])[0]).Length > 1)
                    {
                        for (int p = 1; p < ((string[])((object[])arlRecord[index])[0]).Length; p++)
                        {
                            objValue = new object[28];

                            currenttext = ((string[])((object[])arlRecord[index])[0])[p];
                            currentxml = ((string[])((object[])arlRecord[index])[1])[p];
                            clsDSTRichTextBoxValue dstRecord2 = new clsDSTRichTextBoxValue();
                            dstRecord2.m_strText = currenttext;
                            dstRecord2.m_strDSTXml = currentxml;
                            objValue[25] = dstRecord2;

                            alTemp.Add(objValue);
                        }
                    }
                    blnNewDateTime = false;
                    index++;
                }

                object[][] objValue1 = new object[alTemp.Count][];
                for (int i = 0; i < alTemp.Count;++i)
                {
                    objValue1[i] = (object[])alTemp[i]; 
                }
                if (RecordsArr == null)
                    RecordsArr = objValue1;
                else
                {
                    object[][] objAll = new object[RecordsArr.Length + objValue1.Length][];
                    RecordsArr.CopyTo(objAll, 0);
                    objValue1.CopyTo(objAll, RecordsArr.Length);
                    RecordsArr = objAll;
                }
                return objValue1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsObliterans_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[28];

            string currenttext = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string currentxml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue dstRecord = new clsDSTRichTextBoxValue();
            dstRecord.m_strText = currenttext;
            dstRecord.m_strDSTXml = currentxml;
            objOtherDetail[25] = dstRecord;
        }

        private void m_mthSetCustomColumnName()
        {
            m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcOUTCUSTOM2.HeaderText = m_strCustomColumn2;
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn3;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn4;
            m_dtcCUSTOM3.HeaderText = m_strCustomColumn5;
        }

        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (m_dtgRecordDetail != null)
                {
                    m_mthClearPatientRecordInfo();
                }
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);

                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                this.m_mthIsReadOnly();

                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                clsTransDataInfo[] objTransDataArr;
                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataArr);
                if (lngRes <= 0 || objTransDataArr == null)
                {
                    return;
                }
                m_mthSortTransData(ref objTransDataArr);

                clsDiseaseTrackAddBlankDomain objDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable dtTemp;
                lngRes = objDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtTemp);
                for (int i = 0; i < objTransDataArr.Length; i++)
                {
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtTemp.Rows)
                        {
                            if (objTransDataArr[i].m_objRecordContent != null)
                            {
                                if (objTransDataArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss")
                                    == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] objValue = new object[5];
                                    objValue[1] = 100;//margin设置为100
                                    objValue[2] = dr[2].ToString();
                                    m_dtbRecords.Rows.Add(objValue);
                                    for (int intSeq = 0; intSeq < Int32.Parse(dr[3].ToString()) - 1; intSeq++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[]{});
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {
                        clsObliterans_DataInfo objSearch = (clsObliterans_DataInfo)objTransDataArr[0];
                        if (objSearch != null)
                        {
                            if (objSearch.m_objRecordArr != null)
                            {
                                clsObliterans_VO objvoFirst = objSearch.m_objRecordArr[0];
                            }
                        }
                    }
    

                    object[][] objRes = m_objGetRecordsValueArr(objTransDataArr[i]);
                    if (objRes != null)
                    {
                        m_dtbRecords.BeginLoadData();
                        for (int k = 0; k < objRes.Length; k++)
                        {
                            m_dtbRecords.LoadDataRow(objRes[k], true);
                        }

                        m_dtbRecords.EndLoadData();

                        m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }

                if (m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)//全部记录都被删除之后,第二次切换该界面也不会自动增加新行。
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        protected override long m_lngSubPrint()
        {
            DataSet ds = new DataSet();
            if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
            {
               
                #region 第一个表格
                DataRow dr;
                DataTable dt = new DataTable();
                dt.Columns.Add("Name");
                dt.Columns.Add("Sex");
                dt.Columns.Add("Age");
                dt.Columns.Add("Dept");
                dt.Columns.Add("BedNo");
                dt.Columns.Add("InPatientID");
                dr = dt.NewRow();
                dr["Name"] = m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                dr["Sex"] = m_ObjCurrentEmrPatient.m_strSEX_CHR;
                dr["Dept"] = this.m_ObjCurrentEmrPatientSession.m_strDeptName;
                dr["Age"] = m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                dr["BedNo"] = m_ObjCurrentEmrPatient.m_strCODE_CHR;
                dr["InPatientID"] = this.m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;
                dt.Rows.Add(dr);
                ds.Tables.Add(dt);
                #endregion

                #region 第二、三个表格
                DataTable dtP = new DataTable();    
                DataTable dtS = new DataTable();

                if (arlCustom.Count > 0 && RecordsArr.Length > 0 && arlCustom.Count == RecordsArr.Length)
                {
                    dtS.Columns.Add("OUTCUSTOM1NAME");
                    dtS.Columns.Add("OUTCUSTOM2NAME");
                    dtS.Columns.Add("Custom1NAME");
                    dtS.Columns.Add("Custom2NAME");
                    dtS.Columns.Add("Custom3NAME");
                    dtS.Columns.Add("Custom");
                
                    dtP.Columns.Add("RecordDate");
                    dtP.Columns.Add("RecordType");
                    dtP.Columns.Add("OpenDate");
                    dtP.Columns.Add("ModifyDate");
                    dtP.Columns.Add("RecordDateofDay");
                    dtP.Columns.Add("RecordTime");
                    dtP.Columns.Add("TEMPERATURE");
                    dtP.Columns.Add("PULSE");
                    dtP.Columns.Add("BREATHING");
                    dtP.Columns.Add("BLOODPRESS");
                    dtP.Columns.Add("CONSCIOUS");
                    dtP.Columns.Add("TNBLOOD");
                    dtP.Columns.Add("TNQUID");
                    dtP.Columns.Add("ORAL");
                    dtP.Columns.Add("URINE");
                    dtP.Columns.Add("Outcustom1");
                    dtP.Columns.Add("Outcustom2");
                    dtP.Columns.Add("Puff");
                    dtP.Columns.Add("Pain");
                    dtP.Columns.Add("Skintemp");
                    dtP.Columns.Add("Fourspulse");
                    dtP.Columns.Add("Uptakerate");
                    dtP.Columns.Add("Custom1");
                    dtP.Columns.Add("Custom2");
                    dtP.Columns.Add("Custom3");
                    dtP.Columns.Add("SPECIAL");
                    dtP.Columns.Add("ExecuseSign");
                    dtP.Columns.Add("CreateUserID");
                    dtP.Columns.Add("OUTCUSTOM1NAME");
                    dtP.Columns.Add("OUTCUSTOM2NAME");
                    dtP.Columns.Add("Custom1NAME");
                    dtP.Columns.Add("Custom2NAME");
                    dtP.Columns.Add("Custom3NAME");
                    dtP.Columns.Add("Custom");
                    
                    int index = 0;
                    string[] arrCustom;
                    for (int i = 0; i < this.arlCustom.Count; i++)
                    {
                        int b = 0;
                        arrCustom = (string[])arlCustom[i];
                        if (i == 0)
                        {
                            dr = dtS.NewRow();
                            foreach (String str in arrCustom)
                            {
                                dr[b] = str;
                                b++;
                            }
                            dr[b] = index+"";
                     
                            dtS.Rows.Add(dr);
                        }
                        else{
                            string[] arrCustompre = (string[])arlCustom[i - 1];
                            bool blnNewCust = false;
                             //如果是随着选择医嘱的改变确实需要重新匹配的
                            for (; b < arrCustom.Length; b++)
                            {
                                if (arrCustom[b] != arrCustompre[b])
                                {
                                    blnNewCust = true;
                                    index = i;
                                    b = arrCustom.Length;
                                }
                            }
                            if (blnNewCust)
                            {
                                b = 0;
                                dr = dtS.NewRow();
                                foreach (String str in arrCustom)
                                {
                                    dr[b] = str;                                    
                                    b++;
                                }
                                dr[b] = index + "";

                                dtS.Rows.Add(dr);
                            }
                        }


                        b = 0;
                        object[] objValue;
                        objValue = this.RecordsArr[i];
                        dr = dtP.NewRow();
                        foreach (object o in objValue)
                        {
                            string str = "";
                            if (!(o == null))
                            {
                                if (6 <= b && b <= 25)
                                {
                                    clsDSTRichTextBoxValue TEMP = (clsDSTRichTextBoxValue)o;
                                    str = TEMP.m_strText;
                                }
                                else
                                {
                                    str = o.ToString();
                                }
                            }
                            dr[b] = str;
                            b++;
                        }

                        foreach (string str in arrCustom)
                        {
                            dr[b] = str ;
                            b++;
                        }

                        dr[b] = index + "";
                       
                        dtP.Rows.Add(dr);
                    }

                    ds.Tables.Add(dtS);
                    ds.Tables.Add(dtP);
                    

                }
                #endregion

                global::Base.Nurse.Report.clsCustomPrintTool objPrint = new global::Base.Nurse.Report.clsCustomPrintTool();
                objPrint.ReportName = "frmObliterans";
               
                DataSet dsTemplate = objPrint.DataSourceSchema;
                dsTemplate.Tables["Table1"].Merge(dt);
                dsTemplate.Tables["Table2"].Merge(dtS);                               
                dsTemplate.Tables["Table3"].Merge(dtP);
                
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    objPrint.DataSource = dsTemplate;
                    if (this.m_blnDirectPrint)
                        objPrint.DoPrint();
                    else
                        objPrint.DoPreview();
                }
                else
                {
                    MessageBox.Show("请输入数据");
                }
            }
            return 1;

        }

        /// <summary>
        /// 为了解决新增切换行导致没有聚焦行的问题
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);            
        }
    }
}
