/*
 * Builds a scrollable grid of editor rows, one per monitor display parameter, from DataTables, and
 * reads the edited values back into new DataTables. A fixed header strip of column labels sets
 * each column's Left and Width, and every generated row control copies them so rows line up under
 * their headings, 30 pixels apart. Two separate flows share the row arrays: the three-argument
 * m_mthShowControl pairs with m_mthGetParamDefine, and the one-argument m_mthShowControl pairs
 * with m_mthGetTable. Each reader expects its own loader to have run first. Colors are held in
 * buttons' BackColor and picked through one shared click handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Base.Control.Monitor
{
    /// <summary>
    /// 监护仪参数设置
    /// </summary>
    public class ctlMonitorParam : System.Windows.Forms.UserControl
    {
        private Panel panel4;
        private Label m_labParmName;
        private Label m_labParmTitleColor;
        private Label m_labMin;
        private Label label2;
        private Label label3;
        private Label m_labMax;
        private Label label6;
        private Label m_labParmSize;
        /// <summary>
        /// Has no text; its Left and Width place the checkbox column of every generated row.
        /// </summary>
        private Label m_labSelect;
        private Panel panel1;
        private System.ComponentModel.Container components = null;
        private Label m_labParmColor;
        private Label m_labTitleSize;
        /// <summary>
        /// Hidden black bordered label in panel1; m_mthGetEnter moves it behind the focused row as
        /// a highlight band.
        /// </summary>
        private Label label10;

        /// <summary>
        /// Parallel per-row arrays: element i of each belongs to data row i. Both loaders fill
        /// these four.
        /// </summary>
        private CheckBox[] chkItemArry;
        private TextBox[] txtNameArry;
        private Button[] cmdColorArry;
        private NumericUpDown[] nudFontSizeArry;

        /// <summary>
        /// Filled only by the one-argument m_mthShowControl and read by m_mthGetTable.
        /// </summary>
        private NumericUpDown[] numMinVaule;
        private NumericUpDown[] numMaxValue;
        private Button[] m_btnParmColorArr;
        private NumericUpDown[] numTitleSize;

        /// <summary>
        /// Filled only by the three-argument m_mthShowControl; m_mthGetParamDefine and
        /// m_mthGetEnter read it.
        /// </summary>
        private ctlValuesSetting[] ctlVSArry;




        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The header labels are all 95 wide, with Left values 29, 136, 237, 340, 447, 554 and 661.
        /// Row controls copy these values, so moving a header moves its column.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_labTitleSize = new System.Windows.Forms.Label();
            this.m_labParmColor = new System.Windows.Forms.Label();
            this.m_labSelect = new System.Windows.Forms.Label();
            this.m_labParmName = new System.Windows.Forms.Label();
            this.m_labParmTitleColor = new System.Windows.Forms.Label();
            this.m_labMin = new System.Windows.Forms.Label();
            this.m_labMax = new System.Windows.Forms.Label();
            this.m_labParmSize = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_labTitleSize);
            this.panel4.Controls.Add(this.m_labParmColor);
            this.panel4.Controls.Add(this.m_labSelect);
            this.panel4.Controls.Add(this.m_labParmName);
            this.panel4.Controls.Add(this.m_labParmTitleColor);
            this.panel4.Controls.Add(this.m_labMin);
            this.panel4.Controls.Add(this.m_labMax);
            this.panel4.Controls.Add(this.m_labParmSize);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(764, 32);
            this.panel4.TabIndex = 4;
            // 
            // m_labParmColor
            // 
            this.m_labParmColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labParmColor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labParmColor.Location = new System.Drawing.Point(447, 4);
            this.m_labParmColor.Name = "m_labParmColor";
            this.m_labParmColor.Size = new System.Drawing.Size(95, 24);
            this.m_labParmColor.TabIndex = 2;
            this.m_labParmColor.Text = "参数颜色";
            this.m_labParmColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labSelect
            // 
            this.m_labSelect.Location = new System.Drawing.Point(6, 8);
            this.m_labSelect.Name = "m_labSelect";
            this.m_labSelect.Size = new System.Drawing.Size(12, 16);
            this.m_labSelect.TabIndex = 1;
            // 
            // m_labParmName
            // 
            this.m_labParmName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labParmName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labParmName.Location = new System.Drawing.Point(29, 4);
            this.m_labParmName.Name = "m_labParmName";
            this.m_labParmName.Size = new System.Drawing.Size(95, 24);
            this.m_labParmName.TabIndex = 0;
            this.m_labParmName.Text = "标题名称";
            this.m_labParmName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labParmTitleColor
            // 
            this.m_labParmTitleColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labParmTitleColor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labParmTitleColor.Location = new System.Drawing.Point(136, 4);
            this.m_labParmTitleColor.Name = "m_labParmTitleColor";
            this.m_labParmTitleColor.Size = new System.Drawing.Size(95, 24);
            this.m_labParmTitleColor.TabIndex = 0;
            this.m_labParmTitleColor.Text = "标题颜色";
            this.m_labParmTitleColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labMin
            // 
            this.m_labMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labMin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labMin.Location = new System.Drawing.Point(554, 4);
            this.m_labMin.Name = "m_labMin";
            this.m_labMin.Size = new System.Drawing.Size(95, 24);
            this.m_labMin.TabIndex = 0;
            this.m_labMin.Text = "下限值";
            this.m_labMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labMax
            // 
            this.m_labMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labMax.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labMax.Location = new System.Drawing.Point(661, 4);
            this.m_labMax.Name = "m_labMax";
            this.m_labMax.Size = new System.Drawing.Size(95, 24);
            this.m_labMax.TabIndex = 0;
            this.m_labMax.Text = "上限值";
            this.m_labMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labParmSize
            // 
            this.m_labParmSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labParmSize.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labParmSize.Location = new System.Drawing.Point(340, 4);
            this.m_labParmSize.Name = "m_labParmSize";
            this.m_labParmSize.Size = new System.Drawing.Size(95, 24);
            this.m_labParmSize.TabIndex = 0;
            this.m_labParmSize.Text = "参数字号";
            this.m_labParmSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 23);
            this.label6.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 424);
            this.panel1.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Black;
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(29, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(630, 40);
            this.label10.TabIndex = 0;
            this.label10.Visible = false;
            // 
            // m_labTitleSize
            // 
            this.m_labTitleSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labTitleSize.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labTitleSize.Location = new System.Drawing.Point(237, 4);
            this.m_labTitleSize.Name = "m_labTitleSize";
            this.m_labTitleSize.Size = new System.Drawing.Size(95, 24);
            this.m_labTitleSize.TabIndex = 3;
            this.m_labTitleSize.Text = "标题字号";
            this.m_labTitleSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlMonitorParam
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlMonitorParam";
            this.Size = new System.Drawing.Size(764, 456);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public ctlMonitorParam()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Row i of p_dtT becomes row i of the grid; p_dtTS lists the codes to pre-check, and p_ds
        /// supplies one values table per row, matched by position.
        /// </summary>
        public void m_mthShowControl(DataTable p_dtT, DataTable p_dtTS, DataSet p_ds)
        {
            if (null == p_dtT)
            {
                return;
            }

            if (p_dtT.Rows.Count < 1)
            {
                return;
            }

            // All arrays are sized to the row count, so row index i addresses the same parameter
            // in each array.
            this.chkItemArry = new CheckBox[p_dtT.Rows.Count];
            this.txtNameArry = new TextBox[p_dtT.Rows.Count];
            this.cmdColorArry = new Button[p_dtT.Rows.Count];
            this.nudFontSizeArry = new NumericUpDown[p_dtT.Rows.Count];
            this.ctlVSArry = new ctlValuesSetting[p_dtT.Rows.Count];

            // Rows are stacked by index: row 0 at Top 0, row 3 at Top 90.
            int height = 30;
            for (int index = 0; index < p_dtT.Rows.Count; index++)
            {
                chkItemArry[index] = new CheckBox();
                txtNameArry[index] = new TextBox();
                cmdColorArry[index] = new Button();
                nudFontSizeArry[index] = new NumericUpDown();
                ctlVSArry[index] = new ctlValuesSetting();

                // Every control in the row shares one Enter handler, so focusing any of them
                // highlights the whole row.
                chkItemArry[index].Enter += new EventHandler(m_mthGetEnter);
                txtNameArry[index].Enter += new EventHandler(m_mthGetEnter);
                cmdColorArry[index].Enter += new EventHandler(m_mthGetEnter);
                nudFontSizeArry[index].Enter += new EventHandler(m_mthGetEnter);
                ctlVSArry[index].Enter += new EventHandler(m_mthGetEnter);

                txtNameArry[index].Text = p_dtT.Rows[index]["PARAM_NAME"].ToString();
                // The code rides in the TextBox Tag and becomes PARAM_CODE again in
                // m_mthGetParamDefineAssistant.
                txtNameArry[index].Tag = p_dtT.Rows[index]["PARAM_CODE"].ToString();
                txtNameArry[index].BorderStyle = BorderStyle.FixedSingle;
                txtNameArry[index].Top = index * height;
                txtNameArry[index].Left = m_labParmName.Left;
                txtNameArry[index].Width = m_labParmName.Width;
                txtNameArry[index].TextAlign = HorizontalAlignment.Center;

                cmdColorArry[index].FlatStyle = FlatStyle.Popup;
                cmdColorArry[index].Width = this.m_labParmTitleColor.Width;
                cmdColorArry[index].Left = this.m_labParmTitleColor.Left;
                cmdColorArry[index].Top = this.txtNameArry[index].Top;
                cmdColorArry[index].Text = "";
                // Each channel must parse as a byte; byte.Parse throws OverflowException for
                // values outside 0–255, e.g. "256", and FormatException for non-numeric text.
                cmdColorArry[index].BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(byte.Parse(p_dtT.Rows[index]["PARAM_COLOR_R"].ToString())), Convert.ToInt32(byte.Parse(p_dtT.Rows[index]["PARAM_COLOR_G"].ToString())), Convert.ToInt32(byte.Parse(p_dtT.Rows[index]["PARAM_COLOR_B"].ToString())));
                cmdColorArry[index].Click += new EventHandler(cmdParamColor_Click);

                // In this flow the font-size spinner sits under the title-size header, and
                // ctlValuesSetting starts at the parameter-size header.
                nudFontSizeArry[index].Left = m_labTitleSize.Left;
                nudFontSizeArry[index].Width = m_labTitleSize.Width;
                nudFontSizeArry[index].Top = txtNameArry[index].Top;
                // A null size leaves the spinner at its default value. NumericUpDown's default
                // range is 0–100, and setting Value outside that range throws
                // ArgumentOutOfRangeException.
                if (DBNull.Value != p_dtT.Rows[index]["PARAM_SIZE"])
                {
                    nudFontSizeArry[index].Value = Convert.ToDecimal(p_dtT.Rows[index]["PARAM_SIZE"].ToString());
                }


                chkItemArry[index].Left = m_labSelect.Left;
                chkItemArry[index].Top = txtNameArry[index].Top;
                chkItemArry[index].Width = m_labSelect.Width;
                chkItemArry[index].Checked = false;
                // The value count is kept in the checkbox Tag and written back unchanged as
                // PARAM_VALUECOUNT.
                chkItemArry[index].Tag = p_dtT.Rows[index]["PARAM_VALUECOUNT"].ToString();

                ctlVSArry[index].Top = txtNameArry[index].Top;
                ctlVSArry[index].Left = m_labParmSize.Left;
                // Without a DataSet, each values editor gets only its code and count, with a null
                // table.
                if (p_ds == null)
                {
                    ctlVSArry[index].m_mthSetValues(p_dtT.Rows[index]["PARAM_CODE"].ToString(), int.Parse(p_dtT.Rows[index]["PARAM_VALUECOUNT"].ToString()), null);
                }
                else
                {
                    // Tables are matched by position: table i of p_ds goes to row i of p_dtT.
                    if (p_ds.Tables[index] == null)
                    {
                        ctlVSArry[index].m_mthSetValues(p_dtT.Rows[index]["PARAM_CODE"].ToString(), int.Parse(p_dtT.Rows[index]["PARAM_VALUECOUNT"].ToString()), null);
                    }
                    else
                    {
                        ctlVSArry[index].m_mthSetValues(p_dtT.Rows[index]["PARAM_CODE"].ToString(), int.Parse(p_dtT.Rows[index]["PARAM_VALUECOUNT"].ToString()), p_ds.Tables[index]);
                    }
                }

                this.panel1.Controls.Add(chkItemArry[index]);
                this.panel1.Controls.Add(txtNameArry[index]);
                this.panel1.Controls.Add(cmdColorArry[index]);
                this.panel1.Controls.Add(nudFontSizeArry[index]);
                this.panel1.Controls.Add(ctlVSArry[index]);

                // Linear search of p_dtTS for the row's code; any match checks the box, and
                // duplicate codes just set it again.
                if (p_dtTS != null)
                {
                    for (int i = 0; i < p_dtTS.Rows.Count; i++)
                    {
                        if (p_dtTS.Rows[i]["PARAM_CODE"].ToString() == p_dtT.Rows[index]["PARAM_CODE"].ToString())
                        {
                            chkItemArry[index].Checked = true;
                        }
                    }
                }
            }
            this.panel1.AutoScroll = true;

        }

        /// <summary>
        /// Must follow the three-argument m_mthShowControl, because it reads chkItemArry and
        /// ctlVSArry as that method built them. p_dt1 receives every row, p_dt2 only checked rows,
        /// and ds one values table per row in grid order.
        /// </summary>
        public void m_mthGetParamDefine(ref DataTable p_dt1, ref DataTable p_dt2, ref DataSet ds)
        {
            int itemCount = this.chkItemArry.Length;

            p_dt1 = new DataTable();
            p_dt1.Columns.Add("PARAM_CODE", typeof(string));
            p_dt1.Columns.Add("PARAM_Name", typeof(string));
            p_dt1.Columns.Add("PARAM_SIZE", typeof(string));
            p_dt1.Columns.Add("PARAM_COLOR_R", typeof(string));
            p_dt1.Columns.Add("PARAM_COLOR_G", typeof(string));
            p_dt1.Columns.Add("PARAM_COLOR_B", typeof(string));
            p_dt1.Columns.Add("PARAM_VALUECOUNT", typeof(string));

            // Clone copies the column schema without rows, so both tables have identical columns.
            p_dt2 = p_dt1.Clone();

            // A DataSet passed in is reused but emptied first, so table positions again match row
            // indexes.
            if (ds == null)
            {
                ds = new DataSet();
            }
            else
            {
                ds.Tables.Clear();
            }
            for (int i = 0; i < itemCount; i++)
            {
                this.m_mthGetParamDefineAssistant(i, ref p_dt1, ref p_dt2, ref ds);
            }
        }

        /// <summary>
        /// Shared by every color button of both flows. The chosen color is stored only in the
        /// sender's BackColor, which the readers later split into R, G and B.
        /// </summary>
        private void cmdParamColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            DialogResult result;
            result = dlg.ShowDialog();
            // Any result other than Cancel applies the dialog's color; Cancel leaves the old
            // color.
            if (result != DialogResult.Cancel)
            {
                (sender as System.Windows.Forms.Control).BackColor = dlg.Color;
            }

        }

        /// <summary>
        /// Converts grid row p_itn into a row of p_dt1 and, if checked, an identical row of p_dt2,
        /// in the column order that m_mthGetParamDefine created.
        /// </summary>
        private void m_mthGetParamDefineAssistant(int p_itn, ref DataTable p_dt1, ref DataTable p_dt2, ref DataSet ds)
        {
            // Color channels and size are stored as strings. For example, BackColor (12,34,56)
            // gives "12", "34", "56", and a size of 9 gives "9".
            p_dt1.Rows.Add(new object[7] { this.txtNameArry[p_itn].Tag.ToString(), this.txtNameArry[p_itn].Text, this.nudFontSizeArry[p_itn].Value.ToString(), this.cmdColorArry[p_itn].BackColor.R.ToString(), this.cmdColorArry[p_itn].BackColor.G.ToString(), this.cmdColorArry[p_itn].BackColor.B.ToString(), this.chkItemArry[p_itn].Tag.ToString() });
            // A DataTable can belong to only one DataSet at a time, so the editor's table cannot
            // also be in another DataSet when it is added here.
            ds.Tables.Add(this.ctlVSArry[p_itn].M_dtMonitorParamValuesInof);

            if (this.chkItemArry[p_itn].Checked)
            {
                p_dt2.Rows.Add(new object[7] { this.txtNameArry[p_itn].Tag.ToString(), this.txtNameArry[p_itn].Text, this.nudFontSizeArry[p_itn].Value.ToString(), this.cmdColorArry[p_itn].BackColor.R.ToString(), this.cmdColorArry[p_itn].BackColor.G.ToString(), this.cmdColorArry[p_itn].BackColor.B.ToString(), this.chkItemArry[p_itn].Tag.ToString() });
            }
        }

        /// <summary>
        /// Coordinates are in panel1 because label10 and the row controls are its children. For
        /// example, a sender at Top 60 with Height 21 puts the band at Top 55 with Height 31, 5
        /// pixels past each edge.
        /// </summary>
        private void m_mthGetEnter(object sender, EventArgs e)
        {
            label10.Top = (sender as System.Windows.Forms.Control).Top - 5;
            label10.Left = 3;
            // The width reaches 3 pixels past the right edge of the first values editor, the
            // rightmost column in this flow. It needs ctlVSArry, which only the three-argument
            // loader fills.
            label10.Width = ctlVSArry[0].Left + ctlVSArry[0].Width + 3;
            label10.Height = (sender as System.Windows.Forms.Control).Height + 10;
            // Sending the label to the back of panel1's z-order keeps the row's controls visible
            // on top of the band.
            label10.SendToBack();
            label10.Visible = true;
        }
        /// <summary>
        /// 参数设置中显示监护仪工作站设置参数
        /// </summary>
        public void m_mthShowControl(DataTable p_dtParm)
        {
            if (null == p_dtParm)
            {
                return;
            }
            if (p_dtParm.Rows.Count <= 0)
            {
                return;
            }
            int height = 30;
            int itemCount = p_dtParm.Rows.Count; //控件个数
            //实例化控件
            this.chkItemArry = new CheckBox[itemCount];
            this.txtNameArry = new TextBox[itemCount];
            this.cmdColorArry = new Button[itemCount];
            this.nudFontSizeArry = new NumericUpDown[itemCount];

            this.numMinVaule = new NumericUpDown[itemCount];
            this.numMaxValue = new NumericUpDown[itemCount];
            this.m_btnParmColorArr = new Button[itemCount];
            this.numTitleSize = new NumericUpDown[itemCount];
            #region 实例化参数控件
            DataRow dr = null;
            string colorString = null;
            string[] color = null;
            for (int i = 0; i < itemCount; i++)
            {
                dr = p_dtParm.Rows[i];
                #region 启用
                this.chkItemArry[i] = new CheckBox();
                this.chkItemArry[i].Left = this.m_labSelect.Left;
                this.chkItemArry[i].Width = this.m_labSelect.Width;
                this.chkItemArry[i].Top = i * height;
                // Only the trimmed text "1" checks the box; any other value, including empty,
                // leaves it unchecked.
                this.chkItemArry[i].Checked = dr["select"].ToString().Trim() == "1" ? true : false;
                #endregion
                #region 参数名
                this.txtNameArry[i] = new TextBox();
                this.txtNameArry[i].Left = this.m_labParmName.Left;
                this.txtNameArry[i].Width = this.m_labParmName.Width;
                this.txtNameArry[i].Text = dr["name"].ToString().Trim();
                this.txtNameArry[i].Top = i * height;
                // ID rides in the name TextBox Tag and Type in the title color button Tag;
                // m_mthGetTable reads both back from there.
                this.txtNameArry[i].Tag = dr["ID"].ToString().Trim();
                #endregion
                #region 参数颜色
                this.cmdColorArry[i] = new Button();
                this.cmdColorArry[i].Left = this.m_labParmTitleColor.Left;
                this.cmdColorArry[i].Width = this.m_labParmTitleColor.Width;
                this.cmdColorArry[i].Top = i * height;
                this.cmdColorArry[i].FlatStyle = FlatStyle.Flat;
                this.cmdColorArry[i].Tag = dr["Type"].ToString().Trim();
                colorString = dr["titelcolor"].ToString().Trim();
                // Colors are stored as "R,G,B". Only a split into exactly three parts sets the
                // color, so "255,0" keeps the default. FromArgb throws ArgumentException for any
                // part outside 0–255.
                color = colorString.Split(new char[] { ',' });
                if (null != color && color.Length == 3)
                {
                    this.cmdColorArry[i].BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                }
                this.cmdColorArry[i].Click += new EventHandler(this.cmdParamColor_Click);
                #endregion
                #region 参数规格
                this.nudFontSizeArry[i] = new NumericUpDown();
                this.nudFontSizeArry[i].Left = this.m_labParmSize.Left;
                this.nudFontSizeArry[i].Width = this.m_labParmSize.Width;
                this.nudFontSizeArry[i].Top = i * height;
                // With Minimum 1 and the default Maximum 100, a stored size of 0 or above 100
                // throws ArgumentOutOfRangeException when assigned. A null size falls back to 1.
                this.nudFontSizeArry[i].Minimum = 1;
                this.nudFontSizeArry[i].Value = DBNull.Value != dr["fontsize"] ? Convert.ToInt32(dr["fontsize"].ToString().Trim()) : 1;
                this.nudFontSizeArry[i].Increment = 1;
                #endregion
                #region 标题规格
                this.numTitleSize[i] = new NumericUpDown();
                this.numTitleSize[i].Left = this.m_labTitleSize.Left;
                this.numTitleSize[i].Width = this.m_labTitleSize.Width;
                this.numTitleSize[i].Top = i * height;
                this.numTitleSize[i].Minimum = 1;
                this.numTitleSize[i].Value = DBNull.Value != dr["titelsize"] ? Convert.ToInt32(dr["titelsize"].ToString().Trim()) : 1;
                this.numTitleSize[i].Increment = 1;
                #endregion
                #region 下限值
                this.numMinVaule[i] = new NumericUpDown();
                this.numMinVaule[i].Left = this.m_labMin.Left;
                this.numMinVaule[i].Width = this.m_labMin.Width;
                this.numMinVaule[i].Top = i * height;
                // Range is 0 to the default 100; a null MinLimit becomes 0.
                this.numMinVaule[i].Minimum = 0;
                this.numMinVaule[i].Value = DBNull.Value != dr["MinLimit"] ? Convert.ToInt32(dr["MinLimit"].ToString().Trim()) : 0;
                this.numMinVaule[i].Increment = 1;

                #endregion
                #region 上限值
                this.numMaxValue[i] = new NumericUpDown();
                this.numMaxValue[i].Left = this.m_labMax.Left;
                this.numMaxValue[i].Width = this.m_labMax.Width;
                this.numMaxValue[i].Top = i * height;
                // Only the maximum is widened, to 250, so MaxLimit accepts 0–250; a null becomes
                // 0.
                this.numMaxValue[i].Maximum = 250;
                this.numMaxValue[i].Value = DBNull.Value != dr["MaxLimit"] ? Convert.ToInt32(dr["MaxLimit"].ToString().Trim()) : 0;
                this.numMaxValue[i].Increment = 1;
                #endregion
                #region 参数项颜色
                this.m_btnParmColorArr[i] = new Button();
                this.m_btnParmColorArr[i].Left = this.m_labParmColor.Left;
                this.m_btnParmColorArr[i].Width = this.m_labParmColor.Width;
                this.m_btnParmColorArr[i].Top = i * height;
                this.m_btnParmColorArr[i].FlatStyle = FlatStyle.Flat;

                // Same "R,G,B" parsing as the title color, applied to the parameter color button.
                colorString = dr["brushcolor"].ToString().Trim();
                color = colorString.Split(new char[] { ',' });
                if (null != color && color.Length == 3)
                {
                    this.m_btnParmColorArr[i].BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                }
                this.m_btnParmColorArr[i].Click += new EventHandler(this.cmdParamColor_Click);
                #endregion
                this.panel1.Controls.Add(chkItemArry[i]);
                this.panel1.Controls.Add(txtNameArry[i]);
                this.panel1.Controls.Add(cmdColorArry[i]);
                this.panel1.Controls.Add(nudFontSizeArry[i]);
                this.panel1.Controls.Add(numMinVaule[i]);
                this.panel1.Controls.Add(numMaxValue[i]);
                this.panel1.Controls.Add(m_btnParmColorArr[i]);
                this.panel1.Controls.Add(numTitleSize[i]);
            }
            #endregion

        }
        /// <summary>
        /// 获取监护仪工作站参数设置表
        /// </summary>
        public void m_mthGetTable(out DataTable p_dtPram, out DataTable p_dtTitle, out DataTable p_dtSelect)
        {
            // The out parameters start as null, so an early return hands all three back as null.
            p_dtPram = null;
            p_dtTitle = null;
            p_dtSelect = null;
            // Returns before building anything unless the second loader has filled the arrays with
            // at least one row.
            if (null == chkItemArry || chkItemArry.Length <= 0
                || null == txtNameArry || txtNameArry.Length <= 0
                || null == cmdColorArry || cmdColorArry.Length <= 0
                || null == nudFontSizeArry || nudFontSizeArry.Length <= 0
                || null == numMinVaule || numMinVaule.Length <= 0
                || null == numMaxValue || numMaxValue.Length <= 0
                || null == m_btnParmColorArr || m_btnParmColorArr.Length <= 0)
                return;
            int itemCount = this.chkItemArry.Length;
            #region 标题设置参数表
            DataColumn[] dcArr = new DataColumn[] { 
                new DataColumn("ID",typeof(string)),
                new DataColumn("Name",typeof(string)),
                new DataColumn("Type",typeof(string)),
                new DataColumn("BrushColor",typeof(string)),
                new DataColumn("FontSize",typeof(string))
            };
            p_dtTitle = new DataTable();
            p_dtTitle.Columns.AddRange(dcArr);
            #endregion
            #region 参数设置表
            dcArr = new DataColumn[] { 
            new DataColumn("ID",typeof(string)),
            new DataColumn("Type",typeof(string)),
            new DataColumn("BrushColor",typeof(string)),
               new DataColumn("FontSize",typeof(string)),
            new DataColumn("MinLimit",typeof(string)),
            new DataColumn("MaxLimit",typeof(string))
            };
            p_dtPram = new DataTable();
            p_dtPram.Columns.AddRange(dcArr);
            #endregion
            #region 选择项设置表
            dcArr = new DataColumn[] { 
                new DataColumn("ID",typeof(string)),
                new DataColumn("Type",typeof(string))
            };
            p_dtSelect = new DataTable();
            p_dtSelect.Columns.AddRange(dcArr);
            #endregion
            DataRow drSelect = null;
            DataRow drTitle = null;
            DataRow drPram = null;
            string type = "";
            string id = "";
            // Every row adds one title row and one parameter row, so both tables have itemCount
            // rows in grid order.
            for (int i = 0; i < itemCount; i++)
            {
                type = "";
                id = "";
                // A missing Tag leaves ID or Type as an empty string rather than null.
                if (null != txtNameArry[i].Tag)
                    id = txtNameArry[i].Tag as string;
                if (null != cmdColorArry[i].Tag)
                    type = cmdColorArry[i].Tag as string;
                // Only checked rows go into the selection table, with just their ID and Type.
                if (chkItemArry[i].Checked)
                {
                    #region 选择项设置表
                    drSelect = p_dtSelect.NewRow();
                    drSelect["ID"] = id;
                    drSelect["Type"] = type;
                    p_dtSelect.Rows.Add(drSelect);
                    #endregion
                }
                #region 标题设置参数表

                drTitle = p_dtTitle.NewRow();
                drTitle["ID"] = id;
                drTitle["Type"] = type;
                drTitle["Name"] = this.txtNameArry[i].Text;
                Color brushColor = this.cmdColorArry[i].BackColor;
                // The title color comes from the title color button. For example, BackColor
                // (12,34,56) is stored as "12,34,56".
                drTitle["BrushColor"] = brushColor.R.ToString() + "," + brushColor.G.ToString() + "," + brushColor.B.ToString();
                drTitle["FontSize"] = numTitleSize[i].Value.ToString();
                p_dtTitle.Rows.Add(drTitle);
                #endregion

                #region 参数设置表
                drPram = p_dtPram.NewRow();
                drPram["ID"] = id;
                drPram["Type"] = type;
                // The parameter row takes its color from the separate parameter color button, not
                // the title color button.
                brushColor = this.m_btnParmColorArr[i].BackColor;
                drPram["BrushColor"] = brushColor.R.ToString() + "," + brushColor.G.ToString() + "," + brushColor.B.ToString();
                drPram["FontSize"] = nudFontSizeArry[i].Value.ToString();
                drPram["MinLimit"] = numMinVaule[i].Value.ToString();
                drPram["MaxLimit"] = numMaxValue[i].Value.ToString();
                p_dtPram.Rows.Add(drPram);
                #endregion

            }

        }

    }
}
