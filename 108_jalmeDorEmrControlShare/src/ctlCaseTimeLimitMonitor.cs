/*
 * Shows the time-limit reminder messages for one registered patient in a grid, with a context menu
 * of EMR modules. m_mthShowData clears the grid and looks up the patient. It then makes that
 * patient the current EMR patient through a class loaded by reflection, fetches the department's
 * messages, keeps only this registration's rows sorted by cueid_int, and binds a copy of them to
 * the grid. Grid events fill each message's placeholder with the remaining hours, paint rows whose
 * surplushour_int is -1 red, and number the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Control.Share
{
    /// <summary>
    /// 病历操作时限监控
    /// </summary>
    public class ctlCaseTimeLimitMonitor : ctlShareControlBase
    {
        private System.ComponentModel.IContainer components;
        private DataGridView m_dgwMessage;
        private DataGridViewTextBoxColumn clmMessage;
        /// <summary>
        /// Attached to the grid in InitializeComponent; its items are added by an external class
        /// the first time rows are shown, and it is enabled only while rows are displayed.
        /// </summary>
        private ContextMenuStrip m_cmsEMR;

        /// <summary>
        /// 病历操作时限监控
        /// </summary>
        public ctlCaseTimeLimitMonitor()
        {
            InitializeComponent();
            // Without this the grid would add a column for every field of the bound table; only
            // clmMessage, bound to cuemessage_vchr, is meant to show.
            this.m_dgwMessage.AutoGenerateColumns = false;
            // Wrapping plus all-cells row autosizing lets a long message grow its row height
            // instead of being cut off.
            this.m_dgwMessage.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.m_dgwMessage.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }

        /// <summary>
        /// 子类重写以清空自定义的数据显示列表
        /// </summary>
        public override void m_mthClearData()
        {
            base.m_mthClearData();
            // Only a DataTable source is emptied; clearing its rows also empties the bound grid,
            // so the later row check in m_mthShowData sees zero rows unless new data is bound.
            if (m_dgwMessage.DataSource != null && m_dgwMessage.DataSource is DataTable)
            {
                ((DataTable)m_dgwMessage.DataSource).Rows.Clear();
            }
            // The menu is only disabled, not emptied, so its items are built once and reused for
            // later patients.
            if (m_cmsEMR.Items.Count > 0)
            {
                m_cmsEMR.Enabled = false;
            }
            
        }

        /// <summary>
        /// 显示指定病人的病历时限提示信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public override void m_mthShowData(string p_strRegisterID)
        {
            // Clearing first keeps the previous patient's messages off screen when the lookup
            // below finds nothing.
            m_mthClearData();
            base.m_mthShowData(p_strRegisterID);
            clsEmrInBedPatient_VO objEmrInBedPatientVO = null;
            clsGetEMRShareDataDomain objGetEMRShareData = new clsGetEMRShareDataDomain();
            // The out value stays null for an unknown registration, and then nothing is loaded and
            // the menu stays disabled.
            objGetEMRShareData.m_lngGetPatinetByRegisterID(p_strRegisterID, out objEmrInBedPatientVO);
            objGetEMRShareData = null;
            if (objEmrInBedPatientVO != null)
            {
                //设置公共Emr当前病人
                Assembly aembInstance = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\" + @"Emr.PatientManage.Gui.dll");
                // Calls through dynamic are bound at run time, so a missing type or method
                // surfaces only when this line runs.
                dynamic objPMPublicMethod = aembInstance.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsPMPublicMethod"); 
                objPMPublicMethod.m_mthSetEmrCurrentPatient(objEmrInBedPatientVO);

                //读取提示信息
                DataTable m_dtbCaseMessage = null;
                dynamic objMessage = aembInstance.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsCaseMessageDomain");
                // The returned table holds the messages for the whole department; the second out
                // table is not used here.
                DataTable m_dtbAllMessage = objMessage.m_objGetMessage(objEmrInBedPatientVO.m_strDEPTID_CHR, out m_dtbCaseMessage);
                if (m_dtbAllMessage != null && m_dtbAllMessage.Rows.Count > 0)
                {
                    // Doubling single quotes keeps the ID a valid string literal in the Select
                    // filter, e.g. A'1 becomes A''1.
                    string strRegisterID = objEmrInBedPatientVO.m_strREGISTERID_CHR == null ? null : objEmrInBedPatientVO.m_strREGISTERID_CHR.Replace("'", "''");
                    DataRow[] drwAllRows = m_dtbAllMessage.Select("REGISTERID_CHR = '" + strRegisterID + "'", "cueid_int");
                    if (drwAllRows!=null && drwAllRows.Length >0)
                    {
                        // Clone copies only the schema, so the filtered rows are loaded into a
                        // fresh table that the grid can own.
                        DataTable dtbNew = m_dtbAllMessage.Clone();
                        // BeginLoadData suspends notifications and constraints while rows load;
                        // LoadDataRow with true marks each row unchanged.
                        dtbNew.BeginLoadData();
                        for (int i = 0; i < drwAllRows.Length; i++)
                        {
                            dtbNew.LoadDataRow(drwAllRows[i].ItemArray, true);
                        }
                        dtbNew.EndLoadData();
                        this.m_dgwMessage.DataSource = dtbNew;
                    }
                }
            }
            if (m_dgwMessage.Rows.Count > 0)
            {
                // Built only when the menu has no items yet; later calls just re-enable it.
                if (m_cmsEMR.Items.Count == 0)
                {
                    Assembly aembInstance = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\" + @"Emr.ModuleConfig.Gui.dll");
                    dynamic objMemuItem = aembInstance.CreateInstance("jalmeDor.Emr.ModuleConfig.Gui.clsEmrModuleMemuItem");
                    objMemuItem.m_mthGetEmrModuleMemuForOPDept(m_cmsEMR);
                }
                this.m_cmsEMR.Enabled = true;
            }
        }        
        //添加序号
        private void m_dgwMessage_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(this.m_dgwMessage.RowHeadersDefaultCellStyle.ForeColor))
            {
                // Draws the 1-based row number in the row header, offset 10 px right and 4 px down
                // from the row's corner.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
            }
            DataRowView dataRowView = this.m_dgwMessage.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (dataRowView != null)
            {
                // A surplushour_int of -1 marks the row with a red background; such rows also skip
                // placeholder filling in RowsAdded.
                if (dataRowView["surplushour_int"].ToString() == "-1")
                {
                    m_dgwMessage.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                }
            }
        }
        //自动调整列
        private void m_dgwMessage_SizeChanged(object sender, EventArgs e)
        {
            // The message column follows the grid width minus 60 px, of which the row header set
            // in InitializeComponent takes 30.
            this.clmMessage.Width = this.m_dgwMessage.Width - 60;
        }

        private void m_dgwMessage_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Every row is revisited on each add, not only the new ones; an already formatted
            // message has no placeholder left, so formatting it again leaves it unchanged.
            for (int i = 0; i < this.m_dgwMessage.Rows.Count; i++)
            {
                DataRowView dataRowView = this.m_dgwMessage.Rows[i].DataBoundItem as DataRowView;
                if (dataRowView != null)
                {
                    if (dataRowView["surplushour_int"].ToString() != "-1")
                    {
                        // The message text is used as a format string, e.g. "due in {0} hours"
                        // with surplushour_int 12 becomes "due in 12 hours"; a stray brace in the
                        // text makes string.Format throw.
                        dataRowView["cuemessage_vchr"] = string.Format(dataRowView["cuemessage_vchr"].ToString(), dataRowView["surplushour_int"].ToString());
                    }
                }
            }
        }

        #region 组件设计器生成的代码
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dgwMessage = new System.Windows.Forms.DataGridView();
            this.clmMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cmsEMR = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwMessage)).BeginInit();
            this.SuspendLayout();
            //
            // m_dgwMessage
            //
            this.m_dgwMessage.AllowUserToAddRows = false;
            this.m_dgwMessage.AllowUserToDeleteRows = false;
            this.m_dgwMessage.AllowUserToOrderColumns = true;
            this.m_dgwMessage.AllowUserToResizeColumns = false;
            this.m_dgwMessage.AllowUserToResizeRows = false;
            this.m_dgwMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgwMessage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgwMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgwMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgwMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmMessage});
            this.m_dgwMessage.ContextMenuStrip = this.m_cmsEMR;
            this.m_dgwMessage.Location = new System.Drawing.Point(3, 3);
            this.m_dgwMessage.Name = "m_dgwMessage";
            this.m_dgwMessage.RowHeadersWidth = 30;
            this.m_dgwMessage.RowTemplate.Height = 23;
            this.m_dgwMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgwMessage.Size = new System.Drawing.Size(641, 423);
            this.m_dgwMessage.TabIndex = 0;
            this.m_dgwMessage.SizeChanged += new System.EventHandler(this.m_dgwMessage_SizeChanged);
            this.m_dgwMessage.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgwMessage_RowPostPaint);
            this.m_dgwMessage.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dgwMessage_RowsAdded);
            //
            // clmMessage
            //
            this.clmMessage.DataPropertyName = "cuemessage_vchr";
            this.clmMessage.HeaderText = "提示信息";
            this.clmMessage.Name = "clmMessage";
            this.clmMessage.ReadOnly = true;
            this.clmMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMessage.Width = 580;
            //
            // m_cmsEMR
            //
            this.m_cmsEMR.Name = "m_cmsEMR";
            this.m_cmsEMR.Size = new System.Drawing.Size(61, 4);
            //
            // ctlCaseTimeLimitMonitor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dgwMessage);
            this.Name = "ctlCaseTimeLimitMonitor";
            this.Size = new System.Drawing.Size(647, 429);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwMessage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
