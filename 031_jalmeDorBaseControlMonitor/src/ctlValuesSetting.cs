/*
 * Provides a single-row WinForms editor for per-index display settings kept in a DataTable with 14
 * string columns. The settings are a size, one shared color, and a minimum and a maximum
 * threshold, each threshold with its own color. m_mthSetValues must run first: it adopts the
 * caller's table or builds a default one, lists indices 1..count in the combo box and selects the
 * first, which loads that row into the widgets. Color buttons open a ColorDialog, and the three
 * numeric boxes write back when focus leaves them; each write replaces a whole row's ItemArray by
 * column position. The size and the shared color apply to every listed row, while thresholds and
 * their colors apply only to the selected row, and callers read the edited table back through
 * M_dtMonitorParamValuesInof.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Base.Control.Monitor
{
    /// <summary>
    /// Lays out seven child controls, each 68 pixels wide, in one 476-pixel strip from left to
    /// right: size box, shared color button, index combo, min color, min value, max color, max
    /// value.
    /// </summary>
    public class ctlValuesSetting : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ComboBox m_cboID;
        /// <summary>
        /// Shows the shared color as its BackColor; choosing a color writes columns 11-13 of every
        /// listed row.
        /// </summary>
        private Button m_cmdColor;
        /// <summary>
        /// Shows the selected row's max color; choosing one writes columns 3-5 of that row only.
        /// </summary>
        private Button m_cmdColorMax;
        /// <summary>
        /// Shows the selected row's min color; choosing one writes columns 7-9 of that row only.
        /// </summary>
        private Button m_cmdColorMin;
        /// <summary>
        /// Size value, limited to 8..72 and starting at 12; leaving it writes column 2 of every
        /// listed row.
        /// </summary>
        private NumericUpDown m_munSize;
        /// <summary>
        /// Max threshold of the selected row, limited to -500..500, stored in column 6.
        /// </summary>
        private NumericUpDown m_nudMax;
        /// <summary>
        /// Min threshold of the selected row, same -500..500 range, stored in column 10.
        /// </summary>
        private NumericUpDown m_nudmin;

        /// <summary>
        /// Column order is fixed: 0 code, 1 index number, 2 size, 3-5 max RGB, 6 max, 7-9 min RGB,
        /// 10 min, 11-13 shared RGB. Handlers rebuild rows by position, so this order must hold.
        /// When a table is passed to m_mthSetValues, this field is that same instance, so edits are
        /// seen by the caller directly.
        /// </summary>
        private DataTable m_dtMonitorParamValuesInof;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base class dispose the child controls.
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
        /// Sets up the controls in designer style. In the Minimum arrays, the fourth element
        /// -2147483648 sets the decimal sign bit, so both threshold boxes range over -500..500. All
        /// three numeric boxes route Leave to m_nudmin_ValueChanged, and all three buttons share
        /// cmdParamColor_Click. The handlers tell the controls apart by Name, so renaming a control
        /// stops its write-back.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.m_nudmin = new System.Windows.Forms.NumericUpDown();
            this.m_nudMax = new System.Windows.Forms.NumericUpDown();
            this.m_cmdColorMin = new System.Windows.Forms.Button();
            this.m_cmdColorMax = new System.Windows.Forms.Button();
            this.m_munSize = new System.Windows.Forms.NumericUpDown();
            this.m_cboID = new System.Windows.Forms.ComboBox();
            this.m_cmdColor = new System.Windows.Forms.Button();
            this.m_nudmin.BeginInit();
            this.m_nudMax.BeginInit();
            this.m_munSize.BeginInit();
            this.SuspendLayout();
            // 
            // m_nudmin
            // 
            this.m_nudmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nudmin.Location = new System.Drawing.Point(272, 0);
            this.m_nudmin.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.m_nudmin.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.m_nudmin.Name = "m_nudmin";
            this.m_nudmin.Size = new System.Drawing.Size(68, 21);
            this.m_nudmin.TabIndex = 1;
            this.m_nudmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_nudmin.Leave += new System.EventHandler(this.m_nudmin_ValueChanged);
            // 
            // m_nudMax
            // 
            this.m_nudMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nudMax.Location = new System.Drawing.Point(408, 0);
            this.m_nudMax.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.m_nudMax.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.m_nudMax.Name = "m_nudMax";
            this.m_nudMax.Size = new System.Drawing.Size(68, 21);
            this.m_nudMax.TabIndex = 1;
            this.m_nudMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_nudMax.Leave += new System.EventHandler(this.m_nudmin_ValueChanged);
            // 
            // m_cmdColorMin
            // 
            this.m_cmdColorMin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_cmdColorMin.Location = new System.Drawing.Point(204, 0);
            this.m_cmdColorMin.Name = "m_cmdColorMin";
            this.m_cmdColorMin.Size = new System.Drawing.Size(68, 21);
            this.m_cmdColorMin.TabIndex = 2;
            this.m_cmdColorMin.Click += new System.EventHandler(this.cmdParamColor_Click);
            // 
            // m_cmdColorMax
            // 
            this.m_cmdColorMax.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_cmdColorMax.Location = new System.Drawing.Point(340, 0);
            this.m_cmdColorMax.Name = "m_cmdColorMax";
            this.m_cmdColorMax.Size = new System.Drawing.Size(68, 21);
            this.m_cmdColorMax.TabIndex = 2;
            this.m_cmdColorMax.Click += new System.EventHandler(this.cmdParamColor_Click);
            // 
            // m_munSize
            // 
            this.m_munSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_munSize.Location = new System.Drawing.Point(0, 0);
            this.m_munSize.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.m_munSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.m_munSize.Name = "m_munSize";
            this.m_munSize.Size = new System.Drawing.Size(68, 21);
            this.m_munSize.TabIndex = 0;
            this.m_munSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_munSize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.m_munSize.Leave += new System.EventHandler(this.m_nudmin_ValueChanged);
            // 
            // m_cboID
            // 
            this.m_cboID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboID.Location = new System.Drawing.Point(136, 0);
            this.m_cboID.Name = "m_cboID";
            this.m_cboID.Size = new System.Drawing.Size(68, 20);
            this.m_cboID.TabIndex = 3;
            this.m_cboID.SelectedIndexChanged += new System.EventHandler(this.m_cboID_SelectedIndexChanged);
            // 
            // m_cmdColor
            // 
            this.m_cmdColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_cmdColor.Location = new System.Drawing.Point(68, 0);
            this.m_cmdColor.Name = "m_cmdColor";
            this.m_cmdColor.Size = new System.Drawing.Size(68, 21);
            this.m_cmdColor.TabIndex = 2;
            this.m_cmdColor.Click += new System.EventHandler(this.cmdParamColor_Click);
            // 
            // ctlValuesSetting
            // 
            this.Controls.Add(this.m_cboID);
            this.Controls.Add(this.m_cmdColorMin);
            this.Controls.Add(this.m_nudmin);
            this.Controls.Add(this.m_nudMax);
            this.Controls.Add(this.m_cmdColorMax);
            this.Controls.Add(this.m_munSize);
            this.Controls.Add(this.m_cmdColor);
            this.Name = "ctlValuesSetting";
            this.Size = new System.Drawing.Size(476, 24);
            this.m_nudmin.EndInit();
            this.m_nudMax.EndInit();
            this.m_munSize.EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Builds only the widgets; the combo has no items and the table is null until
        /// m_mthSetValues runs.
        /// </summary>
        public ctlValuesSetting()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Lets the user pick a color for whichever button was clicked; unless the dialog is
        /// cancelled, it paints the button and stores the R, G and B bytes in the table.
        /// </summary>
        private void cmdParamColor_Click(object sender, EventArgs e)
        {
            ColorDialog l_cdColor = new ColorDialog();
            // Any dialog result other than Cancel is accepted as a choice.
            if (l_cdColor.ShowDialog() != DialogResult.Cancel)
            {
                ((Button)sender).BackColor = l_cdColor.Color;
                // The min and max branches use this selected index. If nothing is selected it is
                // -1, and Rows[-1] throws.
                int l_intIndex = m_cboID.SelectedIndex;
                // The shared color is written to every row the combo lists, not just the selected
                // one.
                if (((Button)sender).Name == "m_cmdColor")
                {
                    // Loops over the combo item count, so the table must have at least that many
                    // rows.
                    for (int i = 0; i < m_cboID.Items.Count; i++)
                    {
                        l_intIndex = i;
                        // Rebuilds the row as a full 14-element ItemArray: columns 0-10 are copied
                        // back as strings and the new color fills 11-13. Example: picking R=255,
                        // G=128, B=0 leaves size and thresholds unchanged and sets the last three
                        // cells to 255, 128 and 0. The min and max branches below follow the same
                        // pattern for columns 7-9 and 3-5.
                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex].ItemArray = new object[]{this.m_dtMonitorParamValuesInof.Rows[l_intIndex][0].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][1].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][2].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][3].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][4].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][5].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][6].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][7].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][8].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][9].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][10].ToString(),
                                                        l_cdColor.Color.R,
                                                        l_cdColor.Color.G,
                                                        l_cdColor.Color.B
                                                        };

                    }

                }
                else if (((Button)sender).Name == "m_cmdColorMin")
                    this.m_dtMonitorParamValuesInof.Rows[l_intIndex].ItemArray = new object[]{this.m_dtMonitorParamValuesInof.Rows[l_intIndex][0].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][1].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][2].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][3].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][4].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][5].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][6].ToString(),
                                                        l_cdColor.Color.R,
                                                        l_cdColor.Color.G,
                                                        l_cdColor.Color.B,
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][10].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][11].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][12].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][13].ToString()
                                                        };
                else if (((Button)sender).Name == "m_cmdColorMax")
                    this.m_dtMonitorParamValuesInof.Rows[l_intIndex].ItemArray = new object[]{this.m_dtMonitorParamValuesInof.Rows[l_intIndex][0].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][1].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][2].ToString(), 
                                                        l_cdColor.Color.R,
                                                        l_cdColor.Color.G,
                                                        l_cdColor.Color.B,
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][6].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][7].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][8].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][9].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][10].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][11].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][12].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][13].ToString()
                                                        };
            }

        }

        /// <summary>
        /// Loads the selected row into the widgets by column name. byte.Parse requires each color
        /// cell to hold 0..255. Assigning NumericUpDown.Value outside its range throws, so a stored
        /// size outside 8..72 or a threshold outside -500..500 raises an exception here.
        /// </summary>
        private void m_cboID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo position i holds the text i+1 and maps to row i; for example, item "3" shows
            // row 2.
            int i = m_cboID.SelectedIndex;
            this.m_cmdColorMin.BackColor = System.Drawing.Color.FromArgb(byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_R_MIN"].ToString()),
                byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_G_MIN"].ToString()),
                byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_B_MIN"].ToString()));
            // Setting Value in code does not write back, because the write-back handler listens to
            // Leave rather than ValueChanged.
            this.m_nudmin.Value = decimal.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_MIN"].ToString());

            this.m_cmdColorMax.BackColor = System.Drawing.Color.FromArgb(byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_R_MAX"].ToString()),
                byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_G_MAX"].ToString()),
                byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_B_MAX"].ToString()));
            this.m_nudMax.Value = decimal.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_MAX"].ToString());

            this.m_cmdColor.BackColor = System.Drawing.Color.FromArgb(byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_R"].ToString()),
                byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_G"].ToString()),
                byte.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VLUES_COLOR_B"].ToString()));
            // Size is shared across rows, yet it is reloaded from each row; rows stay equal only
            // while edits go through this control.
            this.m_munSize.Value = decimal.Parse(this.m_dtMonitorParamValuesInof.Rows[i]["PARAM_VALUES_SIZE"].ToString());
        }

        /// <summary>
        /// Builds a default table for p_intCount indices. Because of ref, the new table replaces
        /// the caller's variable, which here is the field itself.
        /// </summary>
        private void m_mthInitMonitorParamValuesSetting(string p_intID, int p_intCount, ref DataTable p_dtMonitorParamValuesInof)
        {
            // Every column is a string, so readers parse values and writers store them through
            // ToString.
            p_dtMonitorParamValuesInof = new DataTable();

            p_dtMonitorParamValuesInof.Columns.Add("PARAM_CODE", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VALUESNO", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VALUES_SIZE", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_R_MAX", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_G_MAX", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_B_MAX", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_MAX", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_R_MIN", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_G_MIN", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_B_MIN", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_MIN", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_R", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_G", typeof(string));
            p_dtMonitorParamValuesInof.Columns.Add("PARAM_VLUES_COLOR_B", typeof(string));
            // Adds one row per index 1..p_intCount, matching combo positions; a count below 1 adds
            // no rows.
            for (int i = 1; i <= p_intCount; i++)
            {
                // Defaults per row: size 12, max color 255/0/0 with max 90, min color 255/0/255
                // with min 80, shared color 255/255/0. p_intID fills the code column of each row.
                p_dtMonitorParamValuesInof.Rows.Add(new object[] { p_intID,
                                                     i.ToString(), 
                                                     "12", 
                                                     "255", 
                                                     "0",
                                                     "0",
                                                     "90",
                                                     "255",
                                                     "0",
                                                     "255",
                                                     "80",
                                                     "255",
                                                     "255",
                                                     "0"
                                                     });
            }
        }
        /// <summary>
        /// Binds a table and an index count; it must run before any handler fires, since the
        /// handlers index the table by combo position. A non-null dt is used as given, so it needs
        /// at least p_intCount rows in the column order above.
        /// </summary>
        public void m_mthSetValues(string p_strID, int p_intCount, DataTable dt)
        {
            // A count of zero or less leaves nothing to edit, so the whole strip is disabled.
            if (p_intCount < 1)
                this.Enabled = false;
            // Assigned before the combo is filled and selected, so the load triggered by the
            // selection finds the table.
            this.m_dtMonitorParamValuesInof = dt;
            m_cboID.Items.Clear();
            for (int i = 1; i <= p_intCount; i++)
            {
                m_cboID.Items.Add(i.ToString());
            }
            // Defaults are built only when no table was passed; an empty but non-null table is
            // kept as is.
            if (m_dtMonitorParamValuesInof == null)
            {
                m_mthInitMonitorParamValuesSetting(p_strID, p_intCount, ref m_dtMonitorParamValuesInof);
            }

            // Selecting index 0 fires m_cboID_SelectedIndexChanged, which fills the widgets from
            // row 0. With no items, the widgets keep their previous values.
            if (m_cboID.Items.Count > 0)
                m_cboID.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles Leave for all three numeric boxes and writes the current value when focus
        /// leaves. The min box writes column 10 and the max box column 6 of the selected row; the
        /// size box writes column 2 of every listed row.
        /// </summary>
        private void m_nudmin_ValueChanged(object sender, EventArgs e)
        {
            // Is -1 when nothing is selected, which would make the row lookup in the min and max
            // branches throw.
            int l_intIndex = m_cboID.SelectedIndex;
            // Each branch keeps the other 13 cells by copying them back as strings and puts the
            // box's value at its own position.
            if (((NumericUpDown)sender).Name == "m_nudmin")
                this.m_dtMonitorParamValuesInof.Rows[l_intIndex].ItemArray = new object[]{this.m_dtMonitorParamValuesInof.Rows[l_intIndex][0].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][1].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][2].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][3].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][4].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][5].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][6].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][7].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][8].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][9].ToString(),
                                                        ((NumericUpDown)sender).Value.ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][11].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][12].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][13].ToString()
                                                        };
            else if (((NumericUpDown)sender).Name == "m_nudMax")
                this.m_dtMonitorParamValuesInof.Rows[l_intIndex].ItemArray = new object[]{this.m_dtMonitorParamValuesInof.Rows[l_intIndex][0].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][1].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][2].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][3].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][4].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][5].ToString(), 
                                                        ((NumericUpDown)sender).Value.ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][7].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][8].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][9].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][10].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][11].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][12].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][13].ToString()
                                                        };
            else if (((NumericUpDown)sender).Name == "m_munSize")
            {
                // Example: leaving the size box at 16 with three indices listed writes "16" into
                // column 2 of rows 0, 1 and 2.
                int i = 0;
                for (i = 0; i < m_cboID.Items.Count; i++)
                {
                    l_intIndex = i;
                    this.m_dtMonitorParamValuesInof.Rows[l_intIndex].ItemArray = new object[]{this.m_dtMonitorParamValuesInof.Rows[l_intIndex][0].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][1].ToString(),
                                                        ((NumericUpDown)sender).Value.ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][3].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][4].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][5].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][6].ToString(), 
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][7].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][8].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][9].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][10].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][11].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][12].ToString(),
                                                        this.m_dtMonitorParamValuesInof.Rows[l_intIndex][13].ToString()
                                                        };
                }
            }

        }
        /// <summary>
        /// Returns the same table instance being edited, not a copy; it is null before
        /// m_mthSetValues runs.
        /// </summary>
        public DataTable M_dtMonitorParamValuesInof
        {
            get { return m_dtMonitorParamValuesInof; }
        }


    }
}
