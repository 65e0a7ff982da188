using System.Windows.Forms;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    partial class frmVaricosityRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;        
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNIQUID;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcORAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcURINE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLowerLimbVeinRevealed;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcDRESSING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcElasticBandage;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPeripheralCirculation;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM4;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();                                  
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.m_dtcTNIQUID = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcORAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcURINE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcLowerLimbVeinRevealed = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDRESSING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcElasticBandage = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPeripheralCirculation = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM4 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcOUTCUSTOM1,
            this.m_dtcOUTCUSTOM2,
            this.m_dtcLowerLimbVeinRevealed,
            this.m_dtcDRESSING,
            this.m_dtcElasticBandage,
            this.m_dtcPeripheralCirculation,   
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcCUSTOM3,
            this.m_dtcCUSTOM4,       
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
            // m_dtcOUTCUSTOM2
            // 
            this.m_dtcOUTCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM2.MappingName = "OUTCUSTOM2";
            this.m_dtcOUTCUSTOM2.Width = 50;
            // 
            // m_dtcLowerLimbVeinRevealed
            // 
            this.m_dtcLowerLimbVeinRevealed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcLowerLimbVeinRevealed.m_BlnGobleSet = true;
            this.m_dtcLowerLimbVeinRevealed.m_BlnUnderLineDST = false;
            this.m_dtcLowerLimbVeinRevealed.MappingName = "LowerLimbVeinRevealed";
            this.m_dtcLowerLimbVeinRevealed.Width = 50;
            // 
            // m_dtcDRESSING
            // 
            this.m_dtcDRESSING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDRESSING.m_BlnGobleSet = true;
            this.m_dtcDRESSING.m_BlnUnderLineDST = false;
            this.m_dtcDRESSING.MappingName = "DRESSING";
            this.m_dtcDRESSING.Width = 50;
            // 
            // m_dtcElasticBandage
            // 
            this.m_dtcElasticBandage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcElasticBandage.m_BlnGobleSet = true;
            this.m_dtcElasticBandage.m_BlnUnderLineDST = false;
            this.m_dtcElasticBandage.MappingName = "ElasticBandage";
            this.m_dtcElasticBandage.Width = 50;
            // 
            // m_dtcPeripheralCirculation
            // 
            this.m_dtcPeripheralCirculation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPeripheralCirculation.m_BlnGobleSet = true;
            this.m_dtcPeripheralCirculation.m_BlnUnderLineDST = false;
            this.m_dtcPeripheralCirculation.MappingName = "PeripheralCirculation";
            this.m_dtcPeripheralCirculation.Width = 50;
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
            // m_dtcCUSTOM4
            // 
            this.m_dtcCUSTOM4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM4.m_BlnGobleSet = true;
            this.m_dtcCUSTOM4.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM4.MappingName = "CUSTOM4";
            this.m_dtcCUSTOM4.Width = 50;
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
            // frmVaricosityRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVaricosityRecord";
            this.Text = "静脉曲张护理记录单";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
