/*
 * Shows a patient session's timed observation records in a DataGrid, loads them from the records
 * domain and prints them through a report tool. m_mthPerformSessionChanged clears the shared
 * state, fetches the session's clsTransDataInfo items, adds blank placeholder rows and passes each
 * item to m_objGetRecordsValueArr. That method folds revisions saved close together, marks changed
 * or newly filled values, and spreads the PATHOGRAPHY text over extra rows. Each returned row is
 * appended to RecordsArr with one matching name in arlCustom, and m_lngSubPrint fills its record
 * tables only when both lists have the same length. Closing the edit sub form with yes, and
 * removing a record, each end in a full reload of the session.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using static jalmeDor.Base.Control.ctlRichTextBox;
using System.Diagnostics;

using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 甲状腺护理记录单
    /// </summary>
    public class frmThyroidRecord : frmRecordsBase
    {
        /// <summary>
        /// Header name of the OUTCUSTOM1 column. m_objGetRecordsValueArr overwrites it with each
        /// loaded record's m_strOUTCUSTOM1_NAME, so after a load it holds the last record's name,
        /// line breaks included. m_frmGetRecordForm hands it to the edit sub form. It starts empty,
        /// so the header stays blank until records arrive.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strTempColumnName = "";

        /// <summary>
        /// Runs InitializeComponent first, then creates dtTempTable and applies the sizes below.
        /// Because they come after the designer code, these sizes replace the form and grid sizes
        /// that InitializeComponent set.
        /// </summary>
        public frmThyroidRecord()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            dtTempTable = new DataTable("RecordDetail");
            this.Size = new System.Drawing.Size(816, 544);
            m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500);

        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer-built layout. The order of the column styles in dgtsStyles is the left-to-right
        /// order of the grid. Each MappingName must equal a column name that m_mthInitDataTable
        /// adds, spelling included: clmExecuteSign binds to "ExecuseSign" and clmCreateTime binds
        /// to "RecordTime". Header texts are left to m_mthInitDataTable. This method also connects
        /// CurrentCellChanged to m_dtgRecordDetail_CurrentCellChanged and the append menu item to
        /// mniAppend_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThyroidRecord));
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
            this.m_dtcCERVICALTAP = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcNECKMASS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDRESSING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSWOLLENNECK = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcHOARSENESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTETANY = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDIFFICULTYBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcEATCOUGH = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPATHOGRAPHY = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcCERVICALTAP,
            this.m_dtcOUTCUSTOM1,
            this.m_dtcNECKMASS,
            this.m_dtcPAIN,
            this.m_dtcDRESSING,
            this.m_dtcSWOLLENNECK,
            this.m_dtcHOARSENESS,
            this.m_dtcTETANY,
            this.m_dtcDIFFICULTYBREATHING,
            this.m_dtcEATCOUGH,
            this.m_dtcPATHOGRAPHY,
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
            // m_dtcCERVICALTAP
            // 
            this.m_dtcCERVICALTAP.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCERVICALTAP.m_BlnGobleSet = true;
            this.m_dtcCERVICALTAP.m_BlnUnderLineDST = false;
            this.m_dtcCERVICALTAP.MappingName = "CERVICALTAP";
            this.m_dtcCERVICALTAP.Width = 50;
            // 
            // m_dtcOUTCUSTOM1
            // 
            this.m_dtcOUTCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM1.MappingName = "OUTCUSTOM1";
            this.m_dtcOUTCUSTOM1.Width = 50;
            // 
            // m_dtcNECKMASS
            // 
            this.m_dtcNECKMASS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcNECKMASS.m_BlnGobleSet = true;
            this.m_dtcNECKMASS.m_BlnUnderLineDST = false;
            this.m_dtcNECKMASS.MappingName = "NECKMASS";
            this.m_dtcNECKMASS.Width = 50;
            // 
            // m_dtcPAIN
            // 
            this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPAIN.m_BlnGobleSet = true;
            this.m_dtcPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPAIN.MappingName = "PAIN";
            this.m_dtcPAIN.Width = 50;
            // 
            // m_dtcDRESSING
            // 
            this.m_dtcDRESSING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDRESSING.m_BlnGobleSet = true;
            this.m_dtcDRESSING.m_BlnUnderLineDST = false;
            this.m_dtcDRESSING.MappingName = "DRESSING";
            this.m_dtcDRESSING.Width = 50;
            // 
            // m_dtcSWOLLENNECK
            // 
            this.m_dtcSWOLLENNECK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSWOLLENNECK.m_BlnGobleSet = true;
            this.m_dtcSWOLLENNECK.m_BlnUnderLineDST = false;
            this.m_dtcSWOLLENNECK.MappingName = "SWOLLENNECK";
            this.m_dtcSWOLLENNECK.Width = 50;
            // 
            // m_dtcHOARSENESS
            // 
            this.m_dtcHOARSENESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcHOARSENESS.m_BlnGobleSet = true;
            this.m_dtcHOARSENESS.m_BlnUnderLineDST = false;
            this.m_dtcHOARSENESS.MappingName = "HOARSENESS";
            this.m_dtcHOARSENESS.Width = 50;
            // 
            // m_dtcTETANY
            // 
            this.m_dtcTETANY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTETANY.m_BlnGobleSet = true;
            this.m_dtcTETANY.m_BlnUnderLineDST = false;
            this.m_dtcTETANY.MappingName = "TETANY";
            this.m_dtcTETANY.Width = 50;
            // 
            // m_dtcDIFFICULTYBREATHING
            // 
            this.m_dtcDIFFICULTYBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDIFFICULTYBREATHING.m_BlnGobleSet = true;
            this.m_dtcDIFFICULTYBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcDIFFICULTYBREATHING.MappingName = "DIFFICULTYBREATHING";
            this.m_dtcDIFFICULTYBREATHING.Width = 50;
            // 
            // m_dtcEATCOUGH
            // 
            this.m_dtcEATCOUGH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcEATCOUGH.m_BlnGobleSet = true;
            this.m_dtcEATCOUGH.m_BlnUnderLineDST = false;
            this.m_dtcEATCOUGH.MappingName = "EATCOUGH";
            this.m_dtcEATCOUGH.Width = 50;
            // 
            // m_dtcPATHOGRAPHY
            // 
            this.m_dtcPATHOGRAPHY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPATHOGRAPHY.m_BlnGobleSet = true;
            this.m_dtcPATHOGRAPHY.m_BlnUnderLineDST = false;
            this.m_dtcPATHOGRAPHY.MappingName = "PATHOGRAPHY";
            this.m_dtcPATHOGRAPHY.Width = 250;
            // 
            // clmExecuteSign
            // 
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            // 
            // frmThyroidRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmThyroidRecord";
            this.Text = "甲状腺护理记录单";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Lays out the grid's backing table as 28 columns and then configures the column styles
        /// and their headers. The column order here is the slot order of every row array that
        /// m_objGetRecordsValueArr builds and of dtSen in m_lngSubPrint: RecordDate is 0,
        /// RecordType 1, OpenDate 2, ModifyDate 3, RecordDateofDay 4, RecordTime 5, the observation
        /// columns 6 to 24, PATHOGRAPHY 25, ExecuseSign 26 and CreateUserID 27. Adding or moving a
        /// column means shifting those indexes in all three places.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            p_dtbRecordTable.Columns.Add("RecordDate");
            DataColumn col = new DataColumn("RecordType", typeof(System.Int32));
            p_dtbRecordTable.Columns.Add(col);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // The display date, display time and signature columns get empty-string defaults.
            // Continuation rows and rows without a create date leave these slots null, and when
            // they are loaded the defaults apply.
            DataColumn colRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            colRecordDateofDay.DefaultValue = "";
            DataColumn colRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            colRecordTime.DefaultValue = "";


            // Slots 6 to 25 hold clsDSTRichTextBoxValue objects, not strings. Each object carries
            // the text, a DST XML string and an optional text colour, and m_lngSubPrint unwraps
            // these same slots to plain text.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNIQUID", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CERVICALTAP", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("NECKMASS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DRESSING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SWOLLENNECK", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("HOARSENESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TETANY", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DIFFICULTYBREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("EATCOUGH", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PATHOGRAPHY", typeof(clsDSTRichTextBoxValue));
            DataColumn col3 = p_dtbRecordTable.Columns.Add("ExecuseSign");
            col3.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
           
            // The PATHOGRAPHY cells cannot be edited in the grid. Its text is split over several
            // rows, so it is changed only through the edit sub form.
            this.m_dtcPATHOGRAPHY.m_RtbBase.m_BlnReadOnly = true;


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
            
            m_mthSetControl(m_dtcCERVICALTAP);

            m_mthSetControl(m_dtcOUTCUSTOM1);

            m_mthSetControl(m_dtcNECKMASS);
            m_mthSetControl(m_dtcPAIN);
            m_mthSetControl(m_dtcDRESSING);
            m_mthSetControl(m_dtcSWOLLENNECK);
            m_mthSetControl(m_dtcHOARSENESS);

            m_mthSetControl(m_dtcTETANY);
            m_mthSetControl(m_dtcDIFFICULTYBREATHING);
            m_mthSetControl(m_dtcEATCOUGH);
            m_mthSetControl(m_dtcPATHOGRAPHY);
            m_mthSetControl(clmExecuteSign);

            // A "\r\n" between characters stacks the header text vertically, which keeps the
            // 50-pixel observation columns narrow. The leading line breaks push the text down
            // inside the tall header.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcTEMPERATURE.HeaderText = "  \r\n\r\nT\r\n\r\n℃";
            this.m_dtcPULSE.HeaderText = "  \r\n\r\nP/HR\r\n\r\n次/分";
            this.m_dtcBREATHING.HeaderText = "  \r\n\r\nR\r\n\r\n次/分";
            this.m_dtcBLOODPRESS.HeaderText = "  \r\n\r\nBp\r\n\r\nmmHg";
            this.m_dtcCONSCIOUS.HeaderText = "  \r\n\r\n意\r\n\r\n识";
            this.m_dtcTNBLOOD.HeaderText = "  \r\n\r\n输\r\n\r\n液";
            this.m_dtcTNIQUID.HeaderText = "  \r\n\r\n输\r\n\r\n血";
            this.m_dtcORAL.HeaderText = "  \r\n\r\n口\r\n\r\n服";

            this.m_dtcURINE.HeaderText = "\r\n\r\n  尿";
            this.m_dtcCERVICALTAP.HeaderText = "\r\n\r\n颈\r\n部\r\n引\r\n流\r\n管";
            // m_strCustomColumn1 is usually still empty at this point. The real custom header is
            // set by m_mthSetCustomColumnName once records load, and it is blanked again by
            // m_mthClearPatientRecordInfo.
            this.m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;

            this.m_dtcNECKMASS.HeaderText  = "\r\n\r\n颈\r\n部\r\n肿\r\n物";
            this.m_dtcPAIN.HeaderText = " \r\n\r\n疼\r\n\r\n痛";
            this.m_dtcDRESSING.HeaderText  = "  \r\n\r\n敷\r\n\r\n料";
            this.m_dtcSWOLLENNECK.HeaderText  = "\r\n\r\n颈\r\n部\r\n肿\r\n胀";
            this.m_dtcHOARSENESS.HeaderText  = "\r\n\r\n声\r\n音\r\n嘶\r\n哑";
            this.m_dtcTETANY.HeaderText  = "\r\n\r\n手\r\n足\r\n抽\r\n搐";
            this.m_dtcDIFFICULTYBREATHING.HeaderText = "\r\n\r\n呼\r\n吸\r\n困\r\n难";
            this.m_dtcEATCOUGH.HeaderText = "\r\n\r\n进\r\n食\r\n呛\r\n咳";
            this.m_dtcPATHOGRAPHY.HeaderText = "\r\n\r\n           病情记录";

            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";

        }

        /// <summary>
        /// Resets the date that m_objGetRecordsValueArr compares against, moves the grid cursor to
        /// the top and removes every bound row. RecordsArr and arlCustom are not touched here;
        /// m_mthClearPatientRecordInfo calls this method and clears those as well.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // With DateTime.MinValue as the reference, the first record loaded afterwards always
            // shows both its date and its time.
            m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }

        #region DST辅助方法


        /// <summary>
        /// Wraps a field value in DST XML that records who last modified it, with black text on
        /// white, by calling clsXmlTool.s_strMakeDSTXml. m_objGetRecordsValueArr uses it only for
        /// values that the next revision of the same record changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,
                p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        #endregion

        #region 方法重载

        /// <summary>
        /// Supplies the records domain this form works with, built for the enmRecordsType member
        /// named here.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.产妇产后访视记录单);
        }

        /// <summary>
        /// Builds the content object the base class needs to open, modify or delete the record
        /// behind a grid row. p_objDataArr is that row's values in m_mthInitDataTable order.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objGetTrackRecordContent = null;
            enmDiseaseTrackType intRecordType = (enmDiseaseTrackType)p_intRecordType;

            // The switch and the fallback below both create a clsThyroidRecord_VO, so every record
            // type yields the same kind of object.
            switch (intRecordType)
            {
                case enmDiseaseTrackType.产妇产后访视记录单:

                    objGetTrackRecordContent = new clsThyroidRecord_VO();

                    break;
            }
            if (objGetTrackRecordContent == null)
            {
                objGetTrackRecordContent = new clsThyroidRecord_VO();
            }
            // Without a current patient the user is told and null is returned, so the caller gets
            // no content object.
            if (m_ObjCurrentEmrPatient != null)
            {
                objGetTrackRecordContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }


            objGetTrackRecordContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slots 0, 2 and 3 are RecordDate, OpenDate and ModifyDate, and slot 27 is
            // CreateUserID. They are cast to string because those columns have no type, so the
            // DateTime values loaded into them are stored as text and have to be parsed back. A
            // blank placeholder or continuation row has nothing in these slots.
            objGetTrackRecordContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objGetTrackRecordContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objGetTrackRecordContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objGetTrackRecordContent.m_strCreateUserID = (string)p_objDataArr[27];
            return objGetTrackRecordContent;
        }
        #endregion
        private void frmVesselShrinkRecord_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps a record type to its edit sub form. Only the one enmDiseaseTrackType member below
        /// yields a form, and that form receives the current custom column name. Any other type
        /// gets null.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType intRecordType = (enmDiseaseTrackType)p_intRecordType;
            switch (intRecordType)
            {
                case enmDiseaseTrackType.产妇产后访视记录单:
                    return new frmThyroidRecord_Con( m_strCustomColumn1);
               
            }
            return null;

        }
        /// <summary>
        /// A confirmed sub form reloads the whole session rather than patching rows. A row's
        /// content depends on neighbouring revisions and on RecordsArr and arlCustom, and the
        /// reload rebuilds all of them.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Removal also reloads the full session instead of deleting rows from the table, for the
        /// same reason: folding, colouring and row splitting are all recomputed together.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Opens the edit sub form for an existing record. The current patient is cast to
        /// clsEmrInBedPatient_VO and the record's create time identifies which record the form
        /// loads. The sub form is then shown through the base m_mthShowSubForm with the flag set to
        /// true.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase frmSubForm = this.m_frmGetRecordForm(p_intRecordType);

            frmSubForm.m_mthSetDiseaseTrackInfo((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);

            m_mthShowSubForm(frmSubForm, p_intRecordType, true);
        }

        #region 检索

        /// <summary>
        /// Empties everything that a session load builds up: the bound rows, the reference date,
        /// dtTempTable, RecordsArr, arlCustom and the custom header. m_objGetRecordsValueArr
        /// appends to RecordsArr and arlCustom, so this has to run before each load, or printing
        /// would repeat earlier rows.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();

            this.m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            RecordsArr = null;
            arlCustom = new ArrayList();

            this.m_dtcOUTCUSTOM1.HeaderText = "";

        }
        #endregion
        /// <summary>
        /// Starts a new record of the single record type this form handles.
        /// </summary>
        private void mniAppend_Click(object sender, EventArgs e)
        {
            m_mthAddNewRecord(Convert.ToInt32(enmDiseaseTrackType.产妇产后访视记录单));
        }
        /// <summary>
        /// Turns one clsTransDataInfo into grid rows. First, each record's PATHOGRAPHY text is
        /// split into parts, and one custom-column name per part is queued in arlCustom. Next, each
        /// record is either folded into the revision after it or emitted as one row plus one
        /// continuation row per extra PATHOGRAPHY part. Values that the next revision changed get
        /// DST XML, and values that the previous revision left empty are shown red. The rows are
        /// returned and also appended to RecordsArr. Any exception shows its message and returns
        /// null.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            object[] objarr;
            try
            {
                ArrayList objArrayList = new ArrayList();
                ArrayList m_arlBlodsign = new ArrayList();
                if (arlCustom == null)
                    arlCustom = new ArrayList();
                // Number of custom names that earlier calls in this session already queued. This
                // call's entries start at this offset in arlCustom.
                int intCustomBase = arlCustom.Count;
                int count = 0;
                int tcount = 0;
                bool IsExist = false;

                clsThyroidRecord_VO_DataInfo obj = new clsThyroidRecord_VO_DataInfo();
                obj = (clsThyroidRecord_VO_DataInfo)p_objTransDataInfo;

                // If both arrays are null there is nothing to show and null is returned. If only
                // m_objRecordArr is null, count stays 0 and an empty array is returned and
                // appended.
                if (obj.m_objRecordArr == null && obj.m_objDetailArr == null)
                {
                    return null;
                }

                if (obj.m_objRecordArr != null)
                {
                     string DsTextOfData = "", DsTextOfXml = "";

                    // First pass over the records. For each record it stores the split PATHOGRAPHY
                    // parts in m_arlBlodsign and queues one name in arlCustom per part. For
                    // example, a record whose text splits into 3 parts adds 3 identical names.
                    for (int p = 0; p < obj.m_objRecordArr.Length; p++)
                    {
                        clsThyroidRecord_VO obj3 = obj.m_objRecordArr[p];
                        object[] objar = new object[3];
                        /// ds text
                        DsTextOfData = obj3.m_strPATHOGRAPHY_VCHR;
                        DsTextOfXml = obj3.m_strPATHOGRAPHY_XML;
                        string[] sp = null;
                        string[] sp2 = null;
                        // Splits the plain text and its XML into parallel arrays sp and sp2, one
                        // element per display row, with 38 as the width argument. sp.Length is the
                        // number of grid rows that this record will take up.
                        clsXmlTool.m_mthSplitXmlByBytes(DsTextOfData, DsTextOfXml, 38, out sp, out sp2);
                        objar[0] = sp;
                        objar[1] = sp2;
                        objar[2] = sp.Length;
                        // Each entry is {text parts, XML parts, part count}. The second loop reads
                        // entry tcount, and tcount advances in step with i, so entry i always
                        // belongs to record i.
                        m_arlBlodsign.Add(objar);
                        for (int j = 0; j < sp.Length; j++)
                        {
                            string[] strs = new string[1];
                            // Line breaks are removed from the name stored for printing.
                            // m_strCustomColumn1 below keeps the raw name.
                            strs[0] = obj3.m_strOUTCUSTOM1_NAME.Replace("\r\n","");
                            arlCustom.Add(strs);
                        }
                        this.m_strCustomColumn1 = obj3.m_strOUTCUSTOM1_NAME;

                        // The header is refreshed once, after the last record, so it shows the
                        // last record's custom name.
                        if (p == obj.m_objRecordArr.Length - 1)
                        {
                            this.m_mthSetCustomColumnName();
                        }
                    }
                }

                if(obj.m_objRecordArr != null)
                {
                    count = obj.m_objRecordArr.Length;
                }

                // Folding interval in hours. It comes from system setting "3001" for the current
                // hjalriria, and any failure to read or parse it falls back to 6.
                int intTimeDiff = 6;

                try
                {
                    intTimeDiff = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intTimeDiff = 6;
                }

                // Second pass, building the rows. Records are taken in array order, and each is
                // compared with its neighbours at i - 1 and i + 1, which are taken to be revisions
                // of the same entry when their create and open dates match.
                for (int i = 0; i < count; i++)
                {
                    objarr = new object[28];

                    #region 获取护理记录

                    // The record being processed is kept in the objCurrent field, not in a local
                    // variable, so it stays set after the call.
                    objCurrent = obj.m_objRecordArr[i];

                    // For the last record, objNext is a newly constructed VO instead of null. The
                    // null checks below therefore pass, and the comparisons run against that new
                    // instance.
                    clsThyroidRecord_VO objNext = new clsThyroidRecord_VO();
                    if (i < count - 1)
                    {
                        objNext = obj.m_objRecordArr[i + 1];
                    }

                    // objUp stays null for the first record, so the first record is never coloured
                    // red.
                    clsThyroidRecord_VO objUp = null;
                    if (i > 0)
                    {
                        objUp = obj.m_objRecordArr[i - 1];
                    }

                    if (objNext != null)
                    {
                        // A record is folded away when the next one has the same create and open
                        // dates, the next one's modifier is this record's creator, and the modify
                        // times are less than intTimeDiff whole hours apart. For example, with
                        // intTimeDiff 6, a gap of 5 h 59 min truncates to 5 and folds, while a gap
                        // of 6 h 10 min truncates to 6 and stays. A negative gap also folds.
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            TimeSpan tc = (objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate);

                            if ((int)tc.TotalHours < intTimeDiff)
                            {
                                IsExist = true;
                                // The skipped record's queued names sit at intCustomBase plus the
                                // rows emitted so far, because each emitted record took exactly
                                // its part count in names. For example, with base 0, if record 0
                                // emitted 2 rows and record 1 has 3 parts, RemoveRange(2, 3)
                                // removes record 1's names. This keeps arlCustom aligned with the
                                // emitted rows one to one.
                                arlCustom.RemoveRange(intCustomBase + objArrayList.Count, (int)((object[])m_arlBlodsign[tcount])[2]);
                                // tcount must still advance so that m_arlBlodsign stays indexed by
                                // record. The continue skips the IsExist reset at the end of the
                                // loop, so the record after a fold is never coloured red.
                                tcount++;
                                continue;
                            }
                        }
                    }

                    // A record without a create date gets no identifying slots. Its date, time and
                    // user slots stay null and fall back to the column defaults.
                    if (objCurrent.m_dtmCreateDate != System.DateTime.MinValue)
                    {
                        objarr[0] = objCurrent.m_dtmRecordDate;
                        objarr[1] = 289;
                        objarr[2] = objCurrent.m_dtmOpenDate;
                        objarr[3] = objCurrent.m_dtmModifyDate;
                        objarr[27] = objCurrent.m_strCreateUserID;

                        // The date is shown only when its day differs from m_dtmPreRecordDate, and
                        // the time only when the full timestamp differs. With the reference at
                        // DateTime.MinValue after a clear, any real record shows both.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objarr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objarr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }

                    }

                    #endregion

                    // Each observation field below follows the same pattern: start from the
                    // field's text and the default XML, add modifier XML when the next revision of
                    // the same record holds a different value, and colour the text red when the
                    // previous revision had the field empty and no fold just happened. The result
                    // goes to the field's slot, 6 to 24, in column order.
                    bool blnIsRed = false;
                    string DsText = "";
                    string DsXml = "<root	/>";
                    clsDSTRichTextBoxValue dsValue;

                    #region 赋值
                    DsText = objCurrent.m_strTEMPERATURE_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        &&  string.IsNullOrEmpty(objUp.m_strTEMPERATURE_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        // The flag has to be reset after use. Otherwise one red field would turn
                        // every later field of the row red.
                        blnIsRed = false;
                    }

                    objarr[6] = dsValue;


                    DsText = objCurrent.m_strPULSE_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objUp.m_strPULSE_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[7] = dsValue;

                    DsText = objCurrent.m_strBREATHING_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objUp.m_strBREATHING_RIGHT) && IsExist == false )
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[8] = dsValue;

                    DsText = objCurrent.m_strBLOODPRESS_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                       && string.IsNullOrEmpty(objUp.m_strBLOODPRESS_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[9] = dsValue;

                    DsText = objCurrent.m_strCONSCIOUS_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strCONSCIOUS_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[10] = dsValue;

                    DsText = objCurrent.m_strTNBLOOD_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objUp.m_strTNBLOOD_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[11] = dsValue;

                    DsText = objCurrent.m_strTNIQUID_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strTNIQUID_RIGHT != objCurrent.m_strTNIQUID_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strTNIQUID_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objUp.m_strTNIQUID_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[12] = dsValue;

                    DsText = objCurrent.m_strORAL_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strORAL_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[13] = dsValue;

                    DsText = objCurrent.m_strURINE_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strURINE_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }

                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[14] = dsValue;

                    DsText = objCurrent.m_strCERVICALTAP_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strCERVICALTAP_RIGHT != objCurrent.m_strCERVICALTAP_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strCERVICALTAP_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strCERVICALTAP_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[15] = dsValue;

                    DsText = objCurrent.m_strOUTCUSTOM1_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strOUTCUSTOM1_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                   
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[16] = dsValue;

                    DsText = objCurrent.m_strNECKMASS_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strNECKMASS_RIGHT != objCurrent.m_strNECKMASS_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strNECKMASS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objUp.m_strNECKMASS_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[17] = dsValue;

                    DsText = objCurrent.m_strPAIN_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                      objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strPAIN_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[18] = dsValue;

                    DsText = objCurrent.m_strDRESSING_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strDRESSING_RIGHT != objCurrent.m_strDRESSING_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strDRESSING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strDRESSING_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[19] = dsValue;

                    DsText = objCurrent.m_strSWOLLENNECK_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strSWOLLENNECK_RIGHT != objCurrent.m_strSWOLLENNECK_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strSWOLLENNECK_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strSWOLLENNECK_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[20] = dsValue;

                    DsText = objCurrent.m_strHOARSENESS_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
                        objNext.m_strHOARSENESS_RIGHT != objCurrent.m_strHOARSENESS_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strHOARSENESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strHOARSENESS_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[21] = dsValue;

                    DsText = objCurrent.m_strTETANY_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strTETANY_RIGHT != objCurrent.m_strTETANY_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strTETANY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strTETANY_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                   
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[22] = dsValue;

                    DsText = objCurrent.m_strDIFFICULTYBREATHING_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                       objNext.m_strDIFFICULTYBREATHING_RIGHT != objCurrent.m_strDIFFICULTYBREATHING_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strDIFFICULTYBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strDIFFICULTYBREATHING_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[23] = dsValue;

                    DsText = objCurrent.m_strEATCOUGH_RIGHT;
                    DsXml = "<root	/>";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strEATCOUGH_RIGHT != objCurrent.m_strEATCOUGH_RIGHT)
                    {
                        DsXml = this.m_strGetDSTTextXML(objCurrent.m_strEATCOUGH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objUp != null && objUp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objUp.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
                        && string.IsNullOrEmpty(objUp.m_strEATCOUGH_RIGHT) && IsExist == false)
                    {
                        blnIsRed = true;
                    }
                    
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    if (blnIsRed)
                    {
                        dsValue.m_clrTextColor = Color.Red;
                        blnIsRed = false;
                    }
                    objarr[24] = dsValue;

                    // Signer surnames are joined with a trailing space after each. A record
                    // without signers leaves the cell empty.
                    DsText = "";
                    for (int k = 0; objCurrent.objSignerArr != null && k < objCurrent.objSignerArr.Length; k++)
                    {
                        DsText += objCurrent.objSignerArr[k].objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                    objarr[26] = DsText;
                    #endregion

                    #region ds text

                    // The first PATHOGRAPHY part goes on the record's own row, in slot 25. It has
                    // no colour or modifier handling, unlike the observation fields.
                    DsText = ((string[])((object[])m_arlBlodsign[tcount])[0])[0];
                    DsXml = ((string[])((object[])m_arlBlodsign[tcount])[1])[0];
                    dsValue = new clsDSTRichTextBoxValue();
                    dsValue.m_strText = DsText;
                    dsValue.m_strDSTXml = DsXml;
                    objarr[25] = dsValue;

                    #endregion

                    objArrayList.Add(objarr);

                    // Every further part becomes its own row, with only slot 25 filled. For
                    // example, 3 parts give the record row plus 2 continuation rows. Because
                    // arlCustom got one name per part, RecordsArr and arlCustom still grow by the
                    // same number of rows.
                    if (((string[])((object[])m_arlBlodsign[tcount])[0]).Length > 1)
                    {
                        for (int h = 1; h < ((string[])((object[])m_arlBlodsign[tcount])[0]).Length; h++)
                        {
                            objarr = new object[28];
                            DsText = ((string[])((object[])m_arlBlodsign[tcount])[0])[h];
                            DsXml = ((string[])((object[])m_arlBlodsign[tcount])[1])[h];
                            dsValue = new clsDSTRichTextBoxValue();
                            dsValue.m_strText = DsText;
                            dsValue.m_strDSTXml = DsXml;
                            objarr[25] = dsValue;
                            objArrayList.Add(objarr);
                        }
                    }

                    // Clears the fold marker so that only the record straight after a fold skips
                    // red marking.
                    IsExist = false;
                    tcount++;

                }

                // Copies the collected rows into the jagged array that the caller loads into the
                // grid.
                object[][] objReturnArr = new object[objArrayList.Count][];
                for (int i = 0; i < objArrayList.Count; i++)
                {
                    objReturnArr[i] = (object[])objArrayList[i];
                }

                // RecordsArr and arlCustom collect the rows of every clsTransDataInfo of a session
                // load, and printing works from those. Both are emptied by
                // m_mthClearPatientRecordInfo at the start of each load.
                if (this.RecordsArr == null)
                    this.RecordsArr = objReturnArr;
                else
                {
                    // Later calls in the same load are appended after earlier ones, so RecordsArr
                    // ends up in the same order as the grid rows these calls produced.
                    object[][] objAll = new object[this.RecordsArr.Length + objReturnArr.Length][];
                    this.RecordsArr.CopyTo(objAll, 0);
                    objReturnArr.CopyTo(objAll, this.RecordsArr.Length);
                    this.RecordsArr = objAll;
                }
                return objReturnArr;
            }
            catch (Exception objEx)
            {
                // Any failure, including a clsTransDataInfo that is not a
                // clsThyroidRecord_VO_DataInfo, shows the message and returns null. Rows and names
                // that this call already queued in arlCustom stay in place.
                MessageBox.Show(objEx.Message);
                return null;
            }
        }

        /// <summary>
        /// Rows from the m_objGetRecordsValueArr calls since the last clear; this is the source for printing.
        /// </summary>
        object[][] RecordsArr;
        /// <summary>
        /// Set by m_objGetRecordsValueArr to the record it is currently turning into a row.
        /// </summary>
        clsThyroidRecord_VO objCurrent;

        /// <summary>
        /// Builds a 28-slot row array in which only slot 25 is set: a PATHOGRAPHY value made from
        /// the text part and XML part at intRowOfCurrentDetail of objDetail. objDetail has the same
        /// {text parts, XML parts} layout as the m_arlBlodsign entries.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,
           clsVesselShrinkRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[28];

            string DsText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string DsXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue dsValue = new clsDSTRichTextBoxValue();
            dsValue.m_strText = DsText;
            dsValue.m_strDSTXml = DsXml;
            objOtherDetail[25] = dsValue;
        }

        /// <summary>
        /// The two leading line breaks move the custom name down, in line with the other headers.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcOUTCUSTOM1.HeaderText = "\r\n\r\n" + m_strCustomColumn1;
        }

        /// <summary>
        /// Selects the whole row of the cell that just became current, so a click always highlights
        /// a full record line.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        #region 检索
        /// <summary>
        /// Reloads the grid for the selected session. It clears the state, stops if there is no
        /// session or patient, copies the session's identifiers onto the current patient, and stops
        /// if the archived record cannot be shown to the current user. It then fetches and sorts
        /// the session's items, interleaves the blank placeholder rows, and loads each item's rows.
        /// If nothing was loaded and the deletion flag is not set, a new record is started.
        /// Exceptions are shown with their stack trace.
        /// </summary>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (this.m_dtgRecordDetail != null)
                {
                    // Clearing comes first, so stale rows, RecordsArr and arlCustom are gone even
                    // when one of the returns below exits early.
                    this.m_mthClearPatientRecordInfo();
                }

                if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                // The record content later reads these patient fields, for example m_dtmEMRInDate
                // in m_objGetRecordMainContent, so they must hold the selected session's values.
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                //setting readonly
                m_mthIsReadOnly();

                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.
                        ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                clsTransDataInfo[] objArr;
                // A result of zero or less, or a null array, ends the load with the grid left
                // empty. The auto-add step is skipped too.
                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objArr);
                if (lngRes <= 0 || objArr == null)
                {
                    return;
                }
                this.m_mthSortTransData(ref objArr);
                clsDiseaseTrackAddBlankDomain objAddBlankDomain = new clsDiseaseTrackAddBlankDomain();

                //已打印“未签名”检索+“空白打印页”设置
                System.Data.DataTable dtbResult;
                // dtbResult lists blank pages that belong to this registration. The loop below
                // compares each item's open date with the opendate column, column 2 is written
                // into RecordType's neighbour slot, and column 3 gives the row count.
                objAddBlankDomain.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtbResult);
                for (int i = 0; i < objArr.Length; i++)
                {
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtbResult.Rows)
                        {
                            // Both open dates are formatted to whole seconds before the
                            // comparison, so differences below one second do not prevent a match.
                            if (objArr[i].m_objRecordContent != null)
                            {
                                //如果该病程“打开顺序”是凭证已打印但“未签名的病程”
                                if (objArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // A matching item first gets a placeholder row, with 100 in
                                    // slot 1 and dtbResult column 2 in slot 2, and then one empty
                                    // row for each count above 1. For example, a count of 4 adds
                                    // one marker row and 3 empty rows. These rows go only into
                                    // m_dtbRecords and not into RecordsArr, so printing does not
                                    // include them.
                                    object[] row = new object[5];

                                    row[1] = 100;
                                    row[2] = dr[2].ToString();
                                    this.m_dtbRecords.Rows.Add(row);

                                    //为空白“凭证打印页”添加“多行”
                                    for (int n = 0; n < int.Parse(dr[3].ToString()) - 1; n++)
                                    {
                                        object[] objList = new object[0];
                                        this.m_dtbRecords.Rows.Add(objList);
                                    }

                                    // Only the first matching blank-page row is used for each
                                    // item.
                                    break;
                                }
                            }
                        }
                    }

                    if (i == 0)
                    {
                        clsThyroidRecord_VO_DataInfo objInfo = (clsThyroidRecord_VO_DataInfo)objArr[i];
                        if (objInfo != null)
                        {
                            if (objInfo.m_objRecordArr != null)
                            {
                                clsThyroidRecord_VO objTemp = (clsThyroidRecord_VO)objInfo.m_objRecordArr[0];
                            }
                        }
                    }
                    // Each item's rows come back already folded and split. A null result, either
                    // from an empty item or from a caught failure, adds nothing to the grid.
                    object[][] objContentArr = this.m_objGetRecordsValueArr(objArr[i]);

                    if (objContentArr != null)
                    {
                        // BeginLoadData and EndLoadData suspend notifications and constraint
                        // checks while the rows are loaded. The true argument to LoadDataRow marks
                        // the new rows as unchanged.
                        this.m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < objContentArr.Length; j++)
                        {
                            this.m_dtbRecords.LoadDataRow(objContentArr[j], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }

                //判断护士如果没有建立护理记录,并且不是由“流程表”添加的“护理记录”，就自增添加一条新护理记录单
                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message + "\r\n" + objEx.StackTrace);
            }
        }
        /// <summary>
        /// Builds the print DataSet and hands it to the report tool. DataTable1 holds one patient
        /// row. DataTable2 (dtCustom) holds one row per run of equal custom-column names, with the
        /// index where the run starts. DataTable3 (dtSen) holds every RecordsArr row as text,
        /// followed by its name and run start. Nothing runs without a current patient and session.
        /// The method returns 1 whenever it completes.
        /// </summary>
        protected override long m_lngSubPrint()
        {
            DataSet dsPrint = new DataSet();

            //获取患者信息
            if(m_ObjCurrentEmrPatient != null && m_ObjCurrentEmrPatientSession != null)
            {
                DataRow dr;
                DataTable dtb = new DataTable();
                dtb.Columns.Add("Name");
                dtb.Columns.Add("Sex");
                dtb.Columns.Add("Age");
                dtb.Columns.Add("Dept");
                dtb.Columns.Add("BedNo");
                dtb.Columns.Add("InPatientID");

                dr = dtb.NewRow();
                dr["Name"] = m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                dr["Sex"] = m_ObjCurrentEmrPatient.m_strSEX_CHR;
                dr["Dept"] = m_ObjCurrentEmrPatientSession.m_strDeptName ;
                dr["Age"] = m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                dr["BedNo"] = m_ObjCurrentEmrPatient.m_strCODE_CHR;
                dr["InPatientID"] = m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;
                dtb.Rows.Add(dr);
                dsPrint.Tables.Add(dtb);

                DataTable dtSen = new DataTable();
                DataTable dtCustom = new DataTable();

                // Record rows are built only when every RecordsArr row has its own custom name in
                // arlCustom. Otherwise dtCustom and dtSen stay without columns or rows and are
                // merged empty.
                if (this.arlCustom != null && RecordsArr != null && this.arlCustom.Count > 0 && RecordsArr.Length > 0 && this.arlCustom.Count == RecordsArr.Length)//如果是自定义列
                {
                    dtCustom.Columns.Add("OUTCUSTOM1NAME");
                    dtCustom.Columns.Add("Custom");

                    // dtSen copies the 28 grid columns in their slot order and adds OUTCUSTOM1NAME
                    // and Custom as columns 28 and 29, which the name loop below fills.
                    dtSen.Columns.Add("RecordDate");
                    dtSen.Columns.Add("RecordType");
                    dtSen.Columns.Add("OpenDate");
                    dtSen.Columns.Add("ModifyDate");
                    dtSen.Columns.Add("RecordDateofDay");
                    dtSen.Columns.Add("RecordTime");
                    dtSen.Columns.Add("TEMPERATURE");
                    dtSen.Columns.Add("PULSE");
                    dtSen.Columns.Add("BREATHING");
                    dtSen.Columns.Add("BLOODPRESS");
                    dtSen.Columns.Add("CONSCIOUS");
                    dtSen.Columns.Add("TNBLOOD");
                    dtSen.Columns.Add("TNIQUID");
                    dtSen.Columns.Add("ORAL");
                    dtSen.Columns.Add("URINE");
                    dtSen.Columns.Add("CERVICALTAP");
                    dtSen.Columns.Add("OUTCUSTOM1");
                    dtSen.Columns.Add("NECKMASS");
                    dtSen.Columns.Add("PAIN");
                    dtSen.Columns.Add("DRESSING");
                    dtSen.Columns.Add("SWOLLENNECK");
                    dtSen.Columns.Add("HOARSENESS");
                    dtSen.Columns.Add("TETANY");
                    dtSen.Columns.Add("DIFFICULTYBREATHING");
                    dtSen.Columns.Add("EATCOUGH");
                    dtSen.Columns.Add("PATHOGRAPHY");
                    dtSen.Columns.Add("ExecuseSign");
                    dtSen.Columns.Add("CreateUserID");
                    dtSen.Columns.Add("OUTCUSTOM1NAME");
                    dtSen.Columns.Add("Custom");

                    string[] strs;
                    object[] objs;
                    int intRowsForDetail = 0;

                    // Walks the rows and groups consecutive equal custom names. For example, names
                    // A, A, B give dtCustom rows (A, 0) and (B, 2), and the dtSen rows get the run
                    // starts 0, 0, 2.
                    for (int j = 0; j < this.arlCustom.Count; j++)
                    {
                        int k = 0;
                        // The first row always opens a run that starts at 0.
                        if (j == 0)
                        {
                            dr = dtCustom.NewRow();

                            strs = (string[])this.arlCustom[j];

                            foreach (string str1 in strs)
                            {
                                dr[k] = str1;
                                k++;
                            }
                            dr[k] = intRowsForDetail.ToString();
                            dtCustom.Rows.Add(dr);
                        }
                        else
                        {
                            strs = (string[])this.arlCustom[j];
                            string[] strsUp = (string[])this.arlCustom[j - 1];

                            bool tmp = false;
                            // A name that differs from the previous row's name starts a new run at
                            // index j. Equal names keep the previous run's start.
                            for (; k < strs.Length; k++)
                            {
                                if (strs[k] != strsUp[k])
                                {
                                    tmp = true;
                                    intRowsForDetail = j;
                                    k = strs.Length;
                                    break;
                                }
                            }
                            if (tmp)
                            {
                                k = 0;
                                dr = dtCustom.NewRow();

                                foreach (string str1 in strs)
                                {
                                    dr[k] = str1;
                                    k++;
                                }
                                dr[k] = intRowsForDetail.ToString();
                                dtCustom.Rows.Add(dr);
                            }
                        }

                        k = 0;

                        // Each grid row is flattened into dtSen in slot order. Null slots, such as
                        // the empty slots of continuation rows, become empty strings.
                        objs = this.RecordsArr[j];
                        dr = dtSen.NewRow();

                        foreach (object s in objs)
                        {
                            string str = "";

                            if (s != null)
                            {
                                // Slots 6 to 25 hold clsDSTRichTextBoxValue objects, and only
                                // their m_strText is printed. The DST XML and the red colour are
                                // not carried into the report.
                                if (6 <= k && k <= 25)
                                {
                                    clsDSTRichTextBoxValue objt = (clsDSTRichTextBoxValue)s;
                                    str = objt.m_strText;
                                }
                                else
                                {
                                    str = s.ToString();
                                }
                            }
                            dr[k] = str;
                            k++;
                        }


                        // After the 28 record cells, k points at OUTCUSTOM1NAME. The row's name
                        // fills it, and the run start fills Custom.
                        foreach(string str1 in strs)
                        {
                            dr[k] = str1;
                            k++;
                        }
                        dr[k] = intRowsForDetail.ToString();
                        dtSen.Rows.Add(dr);
                    }
                    dsPrint.Tables.Add(dtCustom);
                    dsPrint.Tables.Add(dtSen);
                }

                global::Base.Nurse.Report.clsCustomPrintTool p = new global::Base.Nurse.Report.clsCustomPrintTool();
              
                p.ReportName = "frmThyroidRecord";                        
                // DataSourceSchema of the tool named by ReportName supplies the tables DataTable1
                // to DataTable3. The three built tables are merged into them.
                DataSet cloneSet = p.DataSourceSchema;
              
                cloneSet.Tables["DataTable1"].Merge(dtb);
 
                cloneSet.Tables["DataTable2"].Merge(dtCustom);
                cloneSet.Tables["DataTable3"].Merge(dtSen);
              
                // The report is printed or previewed only when at least one record row was loaded.
                // With none, the user is asked to enter data instead.
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    p.DataSource = cloneSet;
                    if (this.m_blnDirectPrint)
                    {
                        p.DoPrint();
                    }
                    else
                    {
                        p.DoPreview();
                    }             
                }
                else
                {
                    MessageBox.Show("请输入数据");
                }

            }

            return 1;
        }
        #endregion

        #region "参数设置"
        /// <summary>
        /// Reference timestamp that m_objGetRecordsValueArr compares against to decide whether a
        /// row shows its date and time. m_mthClearRecordInfo resets it to DateTime.MinValue.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Created in the constructor and emptied by m_mthClearPatientRecordInfo.
        /// </summary>
        private DataTable dtTempTable;
        

        /// <summary>
        /// Holds one string[] per row in RecordsArr, with the name's line breaks removed. The first
        /// pass of m_objGetRecordsValueArr fills it, folds remove entries from it, and
        /// m_lngSubPrint groups the rows by it.
        /// </summary>
        ArrayList arlCustom;//自定义列名称

        private DataGridTextBoxColumn clmRecordDateofDay;
        private DataGridTextBoxColumn clmCreateTime;

       
        /// <summary>
        /// These rich-text column styles display the clsDSTRichTextBoxValue cells, and each one's
        /// MappingName matches a column added in m_mthInitDataTable.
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
        private cltDataGridDSTRichTextBox m_dtcCERVICALTAP;
        private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcNECKMASS;
        private cltDataGridDSTRichTextBox m_dtcPAIN;
        private cltDataGridDSTRichTextBox m_dtcDRESSING;
        private cltDataGridDSTRichTextBox m_dtcSWOLLENNECK;
        private cltDataGridDSTRichTextBox m_dtcHOARSENESS;
        private cltDataGridDSTRichTextBox m_dtcTETANY;
        private cltDataGridDSTRichTextBox m_dtcDIFFICULTYBREATHING;
        private cltDataGridDSTRichTextBox m_dtcEATCOUGH;
        private cltDataGridDSTRichTextBox m_dtcPATHOGRAPHY;


        private DataGridTextBoxColumn clmExecuteSign;
        #endregion

        # region Members
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion


    }
}
