/*
 * A toolbar control for finding a patient by card number, by inpatient number, or by picking a
 * ward and then a bed. Pressing Enter in either number box looks the patient up through
 * clsAnePatientManager. A found patient raises PatientSelected, and m_mthSetPatientInfo then
 * refills the boxes and m_objCurrentPatient. The ward list loads from the database the first time
 * the ward box is entered. Choosing a ward loads its beds into the bed box; choosing a bed copies
 * the bed box's Tag into the inpatient box and runs m_mthQuery.
 */
namespace jalmeDor.Ana.Control.Gui
{
    using jalmeDor.Ana.Base.CommonInfo;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using PinkieControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// 病人选择器
    /// </summary>
    public class ctlPatientSelector : UserControl
    {
        /// <summary>
        /// Set only by m_mthSetPatientInfo and reset to null by m_mthClear, so it always matches
        /// what the boxes show.
        /// </summary>
        private clsGlobalPatientBaseInfo_VO m_objCurrentPatient;
        /// <summary>
        /// Becomes true after the first m_mthInitDeptInfo call, even when the database was
        /// unavailable, so the ward list is never loaded a second time.
        /// </summary>
        private bool m_blnIsInit;
        /// <summary>
        /// Gets focus after each lookup, whether or not a patient was found.
        /// </summary>
        public Control m_ctlNext;
        private IContainer components;
        private ToolStrip m_ctlMain;
        private ToolStripLabel m_lblCardID;
        private ToolStripTextBox m_txtCardID;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel m_lblInPatientiD;
        private ToolStripTextBox m_txtInPatientID;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel m_lblDept;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel m_lblBed;
        private ToolStripDropTextBox m_txtDept;
        private ToolStripDropTextBox m_txtBed;
        /// <summary>
        /// When true, setting m_strPatientCardID or m_strInPatientID runs m_mthQuery at once.
        /// </summary>
        private bool m_blnAutoQuery = true;
        private bool m_blnPatientSelectable = true;
        /// <summary>
        /// Raised before the boxes and m_objCurrentPatient are filled, so a handler reading
        /// m_ObjCurrentPatient still sees the previous patient.
        /// </summary>
        [Category("Custom"), Description("查询到病人并且选中后触发的事件")]
        public event PatientSelectedHandler PatientSelected;

        public ctlPatientSelector()
        {
            this.InitializeComponent();
            // Called after InitializeComponent so the designer sizes are the ones pinned; items
            // added later through m_mthAddControl are not pinned.
            s_mthKeepTextBoxWidths(this.m_ctlMain);
            // Event wiring for the drop boxes waits until Load rather than running in the
            // constructor.
            base.Load += new EventHandler(this.ctlPatientSelector_Load);
        }

        /// <summary>
        /// 工具条上的文本框保持设计的宽度(Mono 按其空文本把宽度算为 0, 框就看不见也输不进)
        /// </summary>
        internal static void s_mthKeepTextBoxWidths(ToolStrip p_ctlStrip)
        {
            foreach (ToolStripItem objItem in p_ctlStrip.Items)
            {
                // Only hosted controls such as the text and drop boxes are pinned; labels and
                // separators are not ToolStripControlHost and are skipped.
                ToolStripControlHost objHost = objItem as ToolStripControlHost;
                if (objHost != null)
                {
                    objHost.AutoSize = false;
                    // The design width becomes the minimum size, so an empty box keeps its width
                    // instead of shrinking.
                    objHost.Control.MinimumSize = objHost.Size;
                }
            }
        }

        public void m_mthAddControl(Control p_ctlItem)
        {
            // Made transparent so it blends with the toolbar background.
            p_ctlItem.BackColor = Color.Transparent;
            ToolStripControlHost host = new ToolStripControlHost(p_ctlItem);
            this.m_ctlMain.Items.Add(host);
        }

        public void m_mthAddToolStripItem(ToolStripItem p_ctlItem)
        {
            // Takes the control's font so added items match the built-in labels.
            p_ctlItem.Font = this.Font;
            this.m_ctlMain.Items.Add(p_ctlItem);
        }

        private void ctlPatientSelector_Load(object sender, EventArgs e)
        {
            this.m_txtDept.ItemSelected += new EventHandler(this.m_mthDeptSelected);
            this.m_txtDept.Enter += new EventHandler(this.m_txtDept_Enter);
            this.m_txtDept.ColumnAutoSizeMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            // Bed rows show column 1 as text, take column 3 as value and hide column 0.
            this.m_txtBed.TextColumnIndex = 1;
            this.m_txtBed.ValueColumnIndex = 3;
            this.m_txtBed.HideColumnIndex.Add(0);
            this.m_txtBed.ItemSelected += new EventHandler(this.m_mthBedSelected);
            this.m_txtBed.ColumnAutoSizeMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Leaves the drop boxes' Tag and DataSource alone, so the ward key and loaded bed list
        /// outlive a clear.
        /// </summary>
        public void m_mthClear()
        {
            this.m_txtCardID.Text = string.Empty;
            this.m_txtDept.Text = string.Empty;
            this.m_txtInPatientID.Text = string.Empty;
            this.m_txtBed.Text = string.Empty;
            this.m_objCurrentPatient = null;
        }

        private void m_mthSetPatient(clsGlobalPatientBaseInfo_VO objPatient)
        {
            // A null patient, such as a failed lookup, is ignored: no event fires and the boxes
            // keep their contents.
            if (objPatient != null)
            {
                PatientSelectedEventArgs args = new PatientSelectedEventArgs();
                args.m_objSeledctedPatient = objPatient;
                if (this.PatientSelected != null)
                {
                    this.PatientSelected(this, args);
                }
                this.m_mthSetPatientInfo(objPatient);
            }
        }

        public void m_mthSetPatientInfo(clsGlobalPatientBaseInfo_VO objPatient)
        {
            // Clearing first also wipes any card number the user typed; it is replaced by the
            // patient's own card number further down.
            this.m_mthClear();
            if (objPatient != null)
            {
                if (!string.IsNullOrEmpty(objPatient.m_strAreaName))
                {
                    this.m_txtDept.Text = objPatient.m_strAreaName.Trim();
                    // The bed list is reloaded only when the ward Tag is null or differs from the
                    // patient's department ID. The Tag then takes the area ID, which is the key
                    // passed to the bed lookup.
                    if ((this.m_txtDept.Tag == null) || ((this.m_txtDept.Tag != null) && (this.m_txtDept.Tag.ToString() != objPatient.m_strDeptID.Trim())))
                    {
                        this.m_txtDept.Tag = objPatient.m_strAreaID.Trim();
                        if (clsDBConnectionManager.IsDBAvailable)
                        {
                            DataTable pObjTableResult = null;
                            // Without a database connection the bed box keeps its old list.
                            clsDepartmentManager.s_lngGetDeptBedInfo(this.m_txtDept.Tag.ToString(), out pObjTableResult);
                            if (pObjTableResult != null)
                            {
                                this.m_txtBed.DataSource = pObjTableResult;
                                this.m_txtBed.ColumnAutoSizeMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(objPatient.m_strInPatientID))
                {
                    this.m_txtInPatientID.Text = objPatient.m_strInPatientID.Trim();
                }
                if (!string.IsNullOrEmpty(objPatient.m_strBedName))
                {
                    this.m_txtBed.Text = objPatient.m_strBedName.Trim();
                }
                this.m_objCurrentPatient = objPatient;
                if (string.IsNullOrEmpty(this.m_txtCardID.Text) && !string.IsNullOrEmpty(objPatient.m_strPatientCardNO))
                {
                    this.m_txtCardID.Text = objPatient.m_strPatientCardNO.Trim();
                }
            }
        }

        private void m_mthBedSelected(object sender, EventArgs e)
        {
            // The old patient is cleared even when the bed has no Tag, in which case no query
            // runs.
            this.m_mthClear();
            if (this.m_txtBed.Tag != null)
            {
                // The selected bed's Tag goes into the inpatient box. The card box was just
                // cleared, so m_mthQuery searches by inpatient number.
                this.m_txtInPatientID.Text = this.m_txtBed.Tag.ToString().Trim();
                this.m_mthQuery();
            }
            this.m_txtBed.Focus();
        }

        private void m_mthDeptSelected(object sender, EventArgs e)
        {
            // With no Tag, meaning no ward was picked, nothing is loaded.
            if (this.m_txtDept.Tag != null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    DataTable pObjTableResult = null;
                    clsDepartmentManager.s_lngGetDeptBedInfo(this.m_txtDept.Tag.ToString(), out pObjTableResult);
                    if (pObjTableResult != null)
                    {
                        this.m_txtBed.DataSource = pObjTableResult;
                        this.m_txtBed.ColumnAutoSizeMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                        this.m_txtBed.Focus();
                        // Opens the bed list at once so the user can go straight on to choose a
                        // bed.
                        this.m_txtBed.m_mthShowDataGrid();
                    }
                }
            }
        }

        private void m_mthInitDeptInfo()
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                DataTable pObjTableResult = null;
                // The result goes to the ward box as is, even if null.
                clsDepartmentManager.s_lngGetAllDepartmentInfo(out pObjTableResult);
                this.m_txtDept.DataSource = pObjTableResult;
            }
            // Ward rows show column 0 as text, return column 2 as value, and hide columns 2 and 3.
            // These settings apply even without a database.
            this.m_txtDept.HideColumnIndex.Add(2);
            this.m_txtDept.HideColumnIndex.Add(3);
            this.m_txtDept.TextColumnIndex = 0;
            this.m_txtDept.ValueColumnIndex = 2;
            this.m_blnIsInit = true;
        }

        private void m_mthTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_mthQuery();
            }
        }

        public void m_mthQuery()
        {
            clsGlobalPatientBaseInfo_VO objPatient = null;
            // The card number takes priority: if both boxes hold text, only the card number is
            // searched.
            if (!string.IsNullOrEmpty(this.m_txtCardID.Text))
            {
                clsAnePatientManager.m_lngGetPatientByCardID(this.m_txtCardID.Text, out objPatient);
            }
            else if (!string.IsNullOrEmpty(this.m_txtInPatientID.Text))
            {
                clsAnePatientManager.m_lngGetPatientByInPatientID(this.m_txtInPatientID.Text, out objPatient);
            }
            else
            {
                // With both boxes empty it returns before the event or the focus change.
                return;
            }
            this.m_mthSetPatient(objPatient);
            if (this.m_ctlNext != null)
            {
                this.m_ctlNext.Focus();
            }
        }

        public void m_mthRemoveToolStripItem(ToolStripItem p_objItem)
        {
            this.m_ctlMain.Items.Remove(p_objItem);
        }


        /// <summary>
        /// 释放->清除所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container along with the base control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the box sizes set here are the widths that s_mthKeepTextBoxWidths later
        /// pins.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlPatientSelector));
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_lblCardID = new System.Windows.Forms.ToolStripLabel();
            this.m_txtCardID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblInPatientiD = new System.Windows.Forms.ToolStripLabel();
            this.m_txtInPatientID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblDept = new System.Windows.Forms.ToolStripLabel();
            this.m_txtDept = new PinkieControls.ToolStripDropTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblBed = new System.Windows.Forms.ToolStripLabel();
            this.m_txtBed = new PinkieControls.ToolStripDropTextBox();
            this.m_ctlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlMain
            // 
            this.m_ctlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlMain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_ctlMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblCardID,
            this.m_txtCardID,
            this.toolStripSeparator1,
            this.m_lblInPatientiD,
            this.m_txtInPatientID,
            this.toolStripSeparator2,
            this.m_lblDept,
            this.m_txtDept,
            this.toolStripSeparator3,
            this.m_lblBed,
            this.m_txtBed});
            this.m_ctlMain.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMain.Name = "m_ctlMain";
            this.m_ctlMain.Size = new System.Drawing.Size(637, 26);
            this.m_ctlMain.TabIndex = 0;
            // 
            // m_lblCardID
            // 
            this.m_lblCardID.Name = "m_lblCardID";
            this.m_lblCardID.Size = new System.Drawing.Size(68, 23);
            this.m_lblCardID.Text = "诊疗卡号：";
            // 
            // m_txtCardID
            // 
            this.m_txtCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCardID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCardID.Name = "m_txtCardID";
            this.m_txtCardID.Size = new System.Drawing.Size(105, 26);
            this.m_txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCardID_KeyDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // m_lblInPatientiD
            // 
            this.m_lblInPatientiD.Name = "m_lblInPatientiD";
            this.m_lblInPatientiD.Size = new System.Drawing.Size(56, 23);
            this.m_lblInPatientiD.Text = "住院号：";
            // 
            // m_txtInPatientID
            // 
            this.m_txtInPatientID.AutoSize = false;
            this.m_txtInPatientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInPatientID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInPatientID.MaxLength = 12;
            this.m_txtInPatientID.Name = "m_txtInPatientID";
            this.m_txtInPatientID.Size = new System.Drawing.Size(75, 23);
            this.m_txtInPatientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInPatientID_KeyDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // m_lblDept
            // 
            this.m_lblDept.Name = "m_lblDept";
            this.m_lblDept.Size = new System.Drawing.Size(44, 23);
            this.m_lblDept.Text = "病区：";
            // 
            // m_txtDept
            // 
            this.m_txtDept.AutoSize = false;
            this.m_txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDept.DisplayMode = PinkieControls.ToolStripDropTextBox.ListDisplayMode.IndividualColumn;
            this.m_txtDept.DropAlignment = PinkieControls.ToolStripDropTextBox.ListAlignment.Left;
            this.m_txtDept.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDept.HideColumnIndex = ((System.Collections.Generic.List<int>)(resources.GetObject("m_txtDept.HideColumnIndex")));
            this.m_txtDept.MaxDataGridWidth = 0;
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.Size = new System.Drawing.Size(100, 23);
            this.m_txtDept.TextColumnIndex = 0;
            this.m_txtDept.ValueColumnIndex = 0;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
            // 
            // m_lblBed
            // 
            this.m_lblBed.Name = "m_lblBed";
            this.m_lblBed.Size = new System.Drawing.Size(44, 23);
            this.m_lblBed.Text = "病床：";
            // 
            // m_txtBed
            // 
            this.m_txtBed.AutoSize = false;
            this.m_txtBed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBed.DisplayMode = PinkieControls.ToolStripDropTextBox.ListDisplayMode.IndividualColumn;
            this.m_txtBed.DropAlignment = PinkieControls.ToolStripDropTextBox.ListAlignment.Right;
            this.m_txtBed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBed.HideColumnIndex = ((System.Collections.Generic.List<int>)(resources.GetObject("m_txtBed.HideColumnIndex")));
            this.m_txtBed.MaxDataGridWidth = 0;
            this.m_txtBed.Name = "m_txtBed";
            this.m_txtBed.Size = new System.Drawing.Size(50, 23);
            this.m_txtBed.TextColumnIndex = 0;
            this.m_txtBed.ValueColumnIndex = 0;
            // 
            // ctlPatientSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_ctlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlPatientSelector";
            this.Size = new System.Drawing.Size(637, 26);
            this.m_ctlMain.ResumeLayout(false);
            this.m_ctlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void m_txtCardID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsGlobalPatientBaseInfo_VO objPatient = null;
                if (!string.IsNullOrEmpty(this.m_txtCardID.Text))
                {
                    // The typed text is first passed through
                    // clsPatientCardTool.m_strGetPatientCard, and the result is written back and
                    // used for the lookup.
                    this.m_txtCardID.Text = clsPatientCardTool.m_strGetPatientCard(this.m_txtCardID.Text);
                    clsAnePatientManager.m_lngGetPatientByCardID(this.m_txtCardID.Text, out objPatient);
                }
                // An empty card box still reaches this point with a null patient, which is
                // ignored, and focus still moves on. This differs from the inpatient handler,
                // which returns early.
                this.m_mthSetPatient(objPatient);
                if (this.m_ctlNext != null)
                {
                    this.m_ctlNext.Focus();
                }
            }
        }

        private void m_txtDept_Enter(object sender, EventArgs e)
        {
            // Loads the ward list lazily on first entry instead of when the control is created.
            if (!this.m_blnIsInit)
            {
                this.m_mthInitDeptInfo();
            }
        }

        private void m_txtInPatientID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsGlobalPatientBaseInfo_VO objPatient = null;
                if (!string.IsNullOrEmpty(this.m_txtInPatientID.Text))
                {
                    clsAnePatientManager.m_lngGetPatientByInPatientID(this.m_txtInPatientID.Text, out objPatient);
                }
                else
                {
                    // An empty inpatient number does nothing, and focus stays here.
                    return;
                }
                this.m_mthSetPatient(objPatient);
                if (this.m_ctlNext != null)
                {
                    this.m_ctlNext.Focus();
                }
            }
        }

        public clsGlobalPatientBaseInfo_VO m_ObjCurrentPatient
        {
            get
            {
                return this.m_objCurrentPatient;
            }
            set
            {
                // Goes through m_mthSetPatient, so setting it raises PatientSelected, and setting
                // null changes nothing.
                this.m_mthSetPatient(value);
            }
        }

        public string m_strPatientCardID
        {
            get
            {
                return this.m_txtCardID.Text;
            }
            set
            {
                this.m_txtCardID.Text = value;
                if (this.m_blnAutoQuery)
                {
                    // A query still searches by card number first, so with both boxes filled the
                    // card number decides.
                    this.m_mthQuery();
                }
            }
        }

        public string m_strInPatientID
        {
            get
            {
                return this.m_txtInPatientID.Text;
            }
            set
            {
                // If the card box holds text, the automatic query uses the card number and this
                // value is overwritten by the found patient's.
                this.m_txtInPatientID.Text = value;
                if (this.m_blnAutoQuery)
                {
                    this.m_mthQuery();
                }
            }
        }

        public string m_strDepartmentName
        {
            get
            {
                return this.m_txtDept.Text;
            }
            set
            {
                // Only the text changes; the ward Tag and bed list stay as they are.
                this.m_txtDept.Text = value;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool m_BlnAutoQuery
        {
            get
            {
                return this.m_blnAutoQuery;
            }
            set
            {
                this.m_blnAutoQuery = value;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool m_BlnPatientSelectable
        {
            get
            {
                return this.m_blnPatientSelectable;
            }
            set
            {
                this.m_blnPatientSelectable = value;
                // Only the two number boxes are disabled; the ward and bed boxes stay usable.
                this.m_txtCardID.Enabled = this.m_blnPatientSelectable;
                this.m_txtInPatientID.Enabled = this.m_blnPatientSelectable;
                this.Invalidate();
            }
        }
    }
}
