/*
 * Shows a patient's blood glucose readings in a DataWindow report and lets the user print it. The
 * caller must set nPatient_VO before the form loads. On Load, the form fetches the readings for
 * the patient's register ID from a service, then fills the header labels. It then writes one
 * report row per day, putting pre-meal readings in even slots and other readings in odd slots. The
 * print button hands the same filled DataWindow control to a print dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Valrilor.BloodSugarInterface.Ctl
{
    public class frmShowValue : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Load reads RegisterID from it without
        /// a null check.
        /// </summary>
        public jalmeDor.Ipd.ValueObject.clsBihPatient_VO nPatient_VO;
        private System.Windows.Forms.Panel panel1;
        private Sybase.DataWindow.DataWindowControl dataWindowControl1;
        private UCPanelEx panel2;
        private UCButtonEx btnPrint;
        private UCButtonEx button2;
        private System.ComponentModel.IContainer components = null;

        public frmShowValue()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click( object sender, EventArgs e )
        {
            // The dialog receives the on-screen control itself, so it prints exactly the rows that
            // Load built.
            frmPrintDialog n_dddw_letter = new frmPrintDialog( dataWindowControl1 );
            n_dddw_letter.ShowDialog();
        }

        private void frmShowValue_Load( object sender, EventArgs e )
        {
            // With no register ID the form opens with an empty report and no header text.
            if ( string.IsNullOrEmpty( nPatient_VO.RegisterID ) )
            {
                return;
            }
            Inf_clsBloodSugarService n_Inf_clsBloodSugarService = null;
            // Starts as an empty table, so the row-count check further down still has a table to
            // read.
            DataTable dtb = new DataTable();
            long lngRes = -1;
            try
            {
                n_Inf_clsBloodSugarService = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                lngRes = n_Inf_clsBloodSugarService.m_lngGetGluInfo( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, nPatient_VO.RegisterID, out dtb );
            }
            catch ( Exception ex )
            {
                clsLogText n_clsLogText = new clsLogText();
                n_clsLogText.LogError( "连接中间件Inf_clsBloodSugarService操作异常，" + ex.Message );
            }
            this.dataWindowControl1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic( "ins.bill", "d_bih_BloodSugarbill" );
            this.dataWindowControl1.DataWindowObject = "d_bih_BloodSugarbill";
            this.dataWindowControl1.Modify( "t_xm.text = '" + nPatient_VO.Name + "'" );
            this.dataWindowControl1.Modify( "t_sex.text = '" + nPatient_VO.Sex + "'" );
            this.dataWindowControl1.Modify( "t_age.text = '" + nPatient_VO.Age + "'" );
            this.dataWindowControl1.Modify( "t_ksmc.text = '" + nPatient_VO.m_strCurrentDeptName + "'" );
            this.dataWindowControl1.Modify( "t_lsbedno.text = '" + nPatient_VO.BedNO + "'" );
            this.dataWindowControl1.Modify( "t_zyh.text = '" + nPatient_VO.Zyh + "'" );

            if ( dtb.Rows.Count > 0 )
            {
                dtb.Columns.Add( "rq" );
                for ( int i = 0 ; i < dtb.Rows.Count ; i++ )
                {
                    string sj = dtb.Rows[i]["measureTime"].ToString();
                    // Takes five characters from index 5 for the day key and five from index 11
                    // for the time; a value shorter than 16 characters makes Substring throw.
                    dtb.Rows[i]["rq"] = sj.Substring( 5 , 5 );
                    dtb.Rows[i]["measureTime"] = sj.Substring( 11 , 5 );
                }

                DataView dvw = dtb.DefaultView;
                dvw.Sort = "rq asc";
                // Passing true keeps only distinct rows, so an identical reading returned twice
                // shows up once.
                DataTable dt = dvw.ToTable( true , new string[] { "rq", "measureTime", "timeType", "value" } );

                // One row per distinct day; each of these days becomes one report row.
                DataTable dt2 = dvw.ToTable( true , new string[] { "rq" } );
                DataView dvw2 = dt.DefaultView;
                dvw2.Sort = "measureTime asc";
                for ( int i = 0 ; i < dt2.Rows.Count ; i++ )
                {
                    dvw2.RowFilter = "rq = '" + dt2.Rows[i]["rq"].ToString() + "'";
                    // Reassigning dt does not change dvw2, which still views the earlier table and
                    // is re-filtered for each day.
                    dt = dvw2.ToTable();

                    // InsertRow(0) appends a new row at the end, so the days appear in ascending
                    // order.
                    int rs = this.dataWindowControl1.InsertRow( 0 );
                    int j = 0;
                    // At most five readings per day are placed; any further readings that day are
                    // dropped.
                    for ( int h = 0 ; h < dt.Rows.Count && h < 5 ; h++ )
                    {
                        if ( h == 0 ) this.dataWindowControl1.SetItemString( rs , "colrq0" , dt.Rows[h]["rq"].ToString() );
                        if ( dt.Rows[h]["timeType"].ToString().Contains( "餐前" ) )
                        {
                            // A pre-meal reading skips to the next even slot. For readings pre,
                            // pre, post, j goes 0, then 2, then 3, which leaves slot 1 empty.
                            if ( j % 2 != 0 )
                            {
                                j++;
                            }

                            this.dataWindowControl1.SetItemString( rs , "colsj" + j , dt.Rows[h]["measureTime"].ToString() );
                            this.dataWindowControl1.SetItemString( rs , "colvalue" + j , dt.Rows[h]["value"].ToString() );
                        }
                        else
                        {
                            // A non-pre-meal reading skips to the next odd slot, so a post-meal
                            // value with no reading before it lands in slot 1.
                            if ( j % 2 == 0 )
                            {
                                j++;
                            }

                            this.dataWindowControl1.SetItemString( rs , "colsj" + j , dt.Rows[h]["measureTime"].ToString() );
                            this.dataWindowControl1.SetItemString( rs , "colvalue" + j , dt.Rows[h]["value"].ToString() );
                        }
                        j++;
                    }
                    this.dataWindowControl1.SetRedrawOn();
                    this.dataWindowControl1.Refresh();
                }
            }


        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new UCPanelEx();
            this.button2 = new UCButtonEx();
            this.btnPrint = new UCButtonEx();
            this.dataWindowControl1 = new Sybase.DataWindow.DataWindowControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add( this.panel2 );
            this.panel1.Controls.Add( this.dataWindowControl1 );
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font( "微软雅黑", 10F );
            this.panel1.Location = new Point( 1, 33 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size( 1320, 513 );
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb( 242, 242, 242 );
            this.panel2.BorderColor = Color.FromArgb( 205, 205, 205 );
            this.panel2.BorderSide = ToolStripStatusLabelBorderSides.Top;
            this.panel2.Controls.Add( this.button2 );
            this.panel2.Controls.Add( this.btnPrint );
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point( 0, 455 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size( 1320, 58 );
            this.panel2.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.BackColor = Color.FromArgb( 255, 255, 255 );
            this.button2.ButtonStyle = UCButtonEx.ButtonStyleMenu.Default;
            this.button2.ConerRadius = 5;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb( 30, 129, 219 );
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb( 58, 151, 238 );
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font( "微软雅黑", 10F );
            this.button2.ForeColor = Color.FromArgb( 73, 90, 118 );
            this.button2.ImageNameDefalut = "";
            this.button2.ImageNameMouseMove = "";
            this.button2.IsRadius = true;
            this.button2.IsShowRect = true;
            this.button2.Location = new Point( 1231, 13 );
            this.button2.MouthMoveColor = Color.FromArgb( 58, 151, 238 );
            this.button2.Name = "button2";
            this.button2.RectColor = Color.FromArgb( 58, 151, 238 );
            this.button2.RectWidth = 1;
            this.button2.Size = new Size( 81, 34 );
            this.button2.TabIndex = 1;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.FromArgb( 58, 151, 238 );
            this.btnPrint.ButtonStyle = UCButtonEx.ButtonStyleMenu.Primary;
            this.btnPrint.ConerRadius = 5;
            this.btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb( 58, 151, 238 );
            this.btnPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb( 30, 129, 219 );
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font( "微软雅黑", 10F );
            this.btnPrint.ForeColor = Color.White;
            this.btnPrint.ImageNameDefalut = "";
            this.btnPrint.ImageNameMouseMove = "";
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = true;
            this.btnPrint.Location = new Point( 1143, 13 );
            this.btnPrint.MouthMoveColor = Color.FromArgb( 30, 129, 219 );
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RectColor = Color.FromArgb( 0, 124, 177 );
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new Size( 82, 34 );
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler( this.btnPrint_Click );
            // 
            // dataWindowControl1
            // 
            this.dataWindowControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataWindowControl1.DataWindowObject = "";
            this.dataWindowControl1.LibraryList = "";
            this.dataWindowControl1.Location = new Point( 2, 3 );
            this.dataWindowControl1.Name = "dataWindowControl1";
            this.dataWindowControl1.Size = new Size( 1310, 446 );
            this.dataWindowControl1.TabIndex = 0;
            this.dataWindowControl1.Text = "dataWindowControl1";
            // 
            // frmShowValue
            // 
            this.AutoScaleDimensions = new SizeF( 8F, 15F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 1322, 547 );
            this.Controls.Add( this.panel1 );
            this.MaximumSize = new Size( 1920, 1030 );
            this.MinimumSize = new Size( 32, 50 );
            this.Name = "frmShowValue";
            this.Padding = new Padding( 0, 32, 0, 0 );
            this.Text = "血糖监测显示";
            this.Load += new EventHandler( this.frmShowValue_Load );
            this.panel1.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            this.ResumeLayout( false );
        }
    }
}
