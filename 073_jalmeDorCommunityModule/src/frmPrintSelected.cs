/*
 * Shows a small window where the user ticks which report-card items to print for one infection
 * report record, then hands the ticked item names to a controller for printing. The parameterized
 * constructor works out the record, either fetched through the controller by patient ID and record
 * date or taken as passed. It then decides from a system parameter whether the annex is printed
 * and asks the controller to show the settings for the infection type. That constructor uses
 * m_objController, which is only assigned in CreateController, so that override must have run
 * before its body. The list view paints its own header and keeps its last column stretched to fill
 * the control's width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;


namespace jalmeDor.CommunityModule
{
    public class frmPrintSelected : frmMDI_Child_Base
    {
        #region Fields

        /// <summary>
        /// Created in CreateController and given this form, then used to fetch the record, show the
        /// type settings and print.
        /// </summary>
        private clsCtl_PrintSelected m_objController;
        /// <summary>
        /// Print type code passed to both the record fetch and the print call (1 new, 2 correction,
        /// 3 death, 4 other); it stays 0 when the constructor returns early.
        /// </summary>
        internal int _m_intPrintType = 0;

        /// <summary>
        /// Stays null when the record passed to the constructor lacks a patient ID or a record
        /// date.
        /// </summary>
        internal clsInfectionRecord_VO _m_objRecord;

        #endregion

        #region War - studio generated code
        private Button m_cmdPrint;
        private Button m_cmdCancel;
         
        private ColumnHeader m_colChkSelect;
        internal ListView m_lsvSelected;
        /// <summary>
        /// Hidden DataWindow that is passed by ref to the controller's print call.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl m_dwView;
        #endregion

        #region Accessors
        /// <summary>
        /// 获取或设置_m_intPrintType的属性
        /// </summary>
        public int m_intPrintType
        {
            get { return _m_intPrintType; }
            set { this._m_intPrintType = value; }
        }

        /// <summary>
        /// 设置打印按钮的文本
        /// </summary>
        public string m_strPrintButtonText
        {
            set
            {
                // Write-only; it only relabels the print button.
                this.m_cmdPrint.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Create the Controller for the Module Project
        /// </summary>
        /// <returns>void</returns>
        public override void CreateController()
        {
            this.m_objController = new clsCtl_PrintSelected();
            // Hands this form to the controller.
            this.m_objController.Set_GUI_Apperance(this);
        }


        public frmPrintSelected()
        {
            components = null;

            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any constructor code after InitializeComponent call

        }

        /// <summary>
        /// True by default; cleared only by the age and parameter test in the parameterized
        /// constructor.
        /// </summary>
        internal bool _m_blnIsAnnexPrinted = true;

        /// <summary>
        /// 根据传染病报告卡记录创建打印选择窗体
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_blnIsRetrieved">true:需要根据病人ID和报告日期获取记录;false:已取得记录</param>
        /// <param name="p_intInfectionType">传染病类型</param>
        /// <param name="p_intPrintType">新卡：1；修正卡：2；死亡卡：3；其他：4</param>
        public frmPrintSelected(clsInfectionRecord_VO p_objVO, bool p_blnIsRetrieved, int p_intInfectionType, int p_intPrintType)
            : this()
        {
            // On a missing record, ID or date the constructor returns at once: the print type
            // stays 0, no settings are shown and the annex flag stays true.
            if (p_objVO == null || String.IsNullOrEmpty(p_objVO.m_strPatientID_chr) || String.IsNullOrEmpty(p_objVO.m_strRecordDate_dat))
            {
                _m_objRecord = null;
                return;
            }
            
            _m_intPrintType = p_intPrintType;

            if (p_blnIsRetrieved)
            {
                // The out argument replaces _m_objRecord with whatever the controller fetches.
                this.m_objController.m_mthGetInfectionRecordVO(p_objVO.m_strPatientID_chr, p_objVO.m_strRecordDate_dat, this._m_intPrintType, out _m_objRecord);
            }
            else
            {
                _m_objRecord = p_objVO;
            }
            string strValue =clsGlobalParameterSettingTool.s_strGetSysParameterValue("8005", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A value of "0" turns the annex test off.
            if (strValue != "0")
            {
                // Reads the passed VO, not the fetched record. Example: a birthday fifteen or more
                // years ago, m_intIllType2_int 2 and a parameter "7" with infection type 7 turn
                // the annex off.
                if (p_objVO.m_intIllType2_int == 2 && p_objVO.m_dtmBirthday_dat.AddYears(15) < DateTime.Now && p_intInfectionType.ToString() == strValue)
                {
                    this._m_blnIsAnnexPrinted = false;
                }
            }
            // Type settings are shown only for a positive infection type.
            if (p_intInfectionType > 0)
            {
                this.m_objController.mthGetInfectionConfigAndShow(p_intInfectionType);
            }
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // With nothing ticked the click does nothing.
            if (this.m_lsvSelected.CheckedItems != null && this.m_lsvSelected.CheckedItems.Count > 0)
            {
                string[] arrSelectedItem = new string[this.m_lsvSelected.CheckedItems.Count];
                for (int intCounter = 0; intCounter < arrSelectedItem.Length; intCounter++)
                {
                    // The item Name, not its shown Text, is what reaches the controller.
                    arrSelectedItem[intCounter] = this.m_lsvSelected.CheckedItems[intCounter].Name;
                }

                this.m_objController.m_mthPrint(ref this.m_dwView, arrSelectedItem, this._m_intPrintType);
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Casts sender to Button, so it must only be attached to buttons, as the designer code
        /// does.
        /// </summary>
        public void m_button_setMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((System.Windows.Forms.Button)sender).ForeColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the colours the designer gives both buttons.
        /// </summary>
        public void m_button_setMouseLeave(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.Button)sender).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Button)sender).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        }

        private void m_button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }


        /// <summary>
        /// Only the header is custom-painted: a light fill, centred black text and a grey frame one
        /// pixel shorter than the bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {

            Color color = ColorTranslator.FromHtml("#f2f2f2");

            SolidBrush brush = new SolidBrush(color);
            SolidBrush BlackBrush = new SolidBrush(Color.Black);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), BlackBrush, e.Bounds, sf);

            Pen pen = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Widens the last column to fill the list. Example: width 247 and one column of 200 gives
        /// 200 != 243 and 204 &lt; 247, so it becomes 247 - 0 - 4 = 243. That resize fires this
        /// handler again, but now the total equals 243 and it stops.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {


            ListView listView = (ListView)sender;

            int listView_Width = listView.Width;

            int columnWidth_BeforeLast = 0;

            for (int i = 0; i < listView.Columns.Count - 1; i++)

                columnWidth_BeforeLast += listView.Columns[i].Width;

            int columnWidth_ALL = 0;

            for (int i = 0; i < listView.Columns.Count; i++)
                columnWidth_ALL += listView.Columns[i].Width;

            // The first test ends the re-entry; the second means columns are only widened, never
            // shrunk when they already overflow.
            if (columnWidth_ALL != listView_Width - 4 && (columnWidth_ALL + 4) < listView_Width)
            {
                listView.Columns[listView.Columns.Count - 1].Width = listView_Width - columnWidth_BeforeLast - 4;
            }
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on, so items and their check boxes are left to default painting.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same fill rule as listView_ColumnWidthChanged, run when the list itself is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            //调整最后一列的宽度以填满列表
            ListView listView = (ListView)sender;

            int listView_Width = listView.Width;

            int columnWidth_BeforeLast = 0;

            for (int i = 0; i < listView.Columns.Count - 1; i++)
                columnWidth_BeforeLast += listView.Columns[i].Width;

            int columnWidth_ALL = 0;

            for (int i = 0; i < listView.Columns.Count; i++)
                columnWidth_ALL += listView.Columns[i].Width;

            if (columnWidth_ALL != listView_Width - 4 && (columnWidth_ALL + 4) < listView_Width)
            {
                listView.Columns[listView.Columns.Count - 1].Width = listView_Width - columnWidth_BeforeLast - 4;
            }
        }
        #region "Codes generated by Windows Form Designer"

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

        /// <summary>
        /// Set to null in the constructor and never assigned by InitializeComponent, so Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunityModule.frmPrintSelected));
            this.m_lsvSelected = new System.Windows.Forms.ListView();
            this.m_colChkSelect = new System.Windows.Forms.ColumnHeader();
            this.m_cmdPrint = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_dwView = new Sybase.DataWindow.DataWindowControl();
            this.SuspendLayout();
            // 
            // m_lsvSelected
            // 
            this.m_lsvSelected.CheckBoxes = true;
            this.m_lsvSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colChkSelect});
            this.m_lsvSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lsvSelected.GridLines = true;
            this.m_lsvSelected.Location = new System.Drawing.Point(0, 0);
            this.m_lsvSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvSelected.Name = "m_lsvSelected";
            this.m_lsvSelected.OwnerDraw = true;
            this.m_lsvSelected.Size = new System.Drawing.Size(247, 315);
            this.m_lsvSelected.TabIndex = 0;
            this.m_lsvSelected.UseCompatibleStateImageBehavior = false;
            this.m_lsvSelected.View = System.Windows.Forms.View.Details;
            this.m_lsvSelected.ColumnWidthChanged += new ColumnWidthChangedEventHandler(listView_ColumnWidthChanged);
            this.m_lsvSelected.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(listView_DrawColumnHeader);
            this.m_lsvSelected.DrawItem += new DrawListViewItemEventHandler(listView_DrawItem);
            this.m_lsvSelected.DrawSubItem += new DrawListViewSubItemEventHandler(listView_DrawSubItem);
            this.m_lsvSelected.SizeChanged += new EventHandler(listView_SizeChanged);
            
            // 
            // m_colChkSelect
            // 
            this.m_colChkSelect.Text = "报告卡类型";
            this.m_colChkSelect.Width = 200;
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrint.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdPrint.Location = new System.Drawing.Point(29, 326);
            this.m_cmdPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(87, 34);
            this.m_cmdPrint.TabIndex = 297;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.UseVisualStyleBackColor = true;
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            this.m_cmdPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdPrint.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);

            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdCancel.Location = new System.Drawing.Point(131, 326);
            this.m_cmdCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(87, 34);
            this.m_cmdCancel.TabIndex = 297;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
                  
            // 
            // m_dwView
            // 
            this.m_dwView.DataWindowObject = "";
            this.m_dwView.LibraryList = "";
            this.m_dwView.Location = new System.Drawing.Point(40, 337);
            this.m_dwView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dwView.Name = "m_dwView";
            this.m_dwView.Size = new System.Drawing.Size(63, 15);
            this.m_dwView.TabIndex = 298;
            this.m_dwView.Visible = false;
            // 
            // frmPrintSelected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(247, 371);
            this.ControlBox = false;
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdPrint);
            this.Controls.Add(this.m_lsvSelected);
            this.Controls.Add(this.m_dwView);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmPrintSelected";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印选择";
            this.ResumeLayout(false);
            
        }

        #endregion
    }
}
