/*
 * Shows a list of child records and lets the user pick one for the owning ctlChildInoculateInfo
 * control. The constructor fills the list view from the given records, and each row keeps its
 * record in Tag. Double-clicking a row writes that record to the control's M_objCurrentChild and
 * ends the form with Yes. The exit button, or Escape, ends it with No. Resize and column-width
 * handlers stretch the last column so the columns fill the view.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.CommunitySystemVO;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class frmChildInfo : frmMDI_Child_Base
    {
        /// <summary>
        /// Receives the chosen record. It is set only by the two-argument constructor.
        /// </summary>
        private ctlChildInoculateInfo m_objCtl;
        private IContainer components = null;
        internal ListView m_listChildInfo;
        private ColumnHeader m_colChildCode;
        private ColumnHeader m_colChildName;
        private ColumnHeader m_colSex;
        private ColumnHeader m_colBirthDat;
        private ColumnHeader m_colImmunityCard;
        private ColumnHeader m_colCenIn;
        private ColumnHeader m_colFatherName;
        private ColumnHeader m_colMotherName;
        private ColumnHeader m_colHomeAddress;
        private ColumnHeader m_colArea;
        private ColumnHeader m_colPhoneNum;
        private Button m_cmdExit;

        public frmChildInfo()
        {
            InitializeComponent();
        }

        public frmChildInfo(ctlChildInoculateInfo p_objParent, clsChildBaseMinInfo_VO[] p_objRecordArr) : this()
        {
            this.m_objCtl = p_objParent;
            // A null or empty array leaves the list empty.
            if ((p_objRecordArr != null) && (p_objRecordArr.Length != 0))
            {
                this.m_mthShowToListView(p_objRecordArr, this.m_listChildInfo);
            }
        }

        /// <summary>
        /// Gives the last column whatever width the other columns leave, minus 4 pixels. This
        /// happens only when the columns fall short of the view; columns already wider than the
        /// view are left alone.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView view = (ListView) sender;
            int width = view.Width;
            int widthExceptLast = 0;
            for (int i = 0; i < (view.Columns.Count - 1); i++)
            {
                widthExceptLast += view.Columns[i].Width;
            }
            int num = 0;
            for (int j = 0; j < view.Columns.Count; j++)
            {
                num += view.Columns[j].Width;
            }
            // Example: the view is 1400 wide and the first ten columns total their default 995,
            // with the last at 300. Since 1295 + 4 < 1400, the last column becomes 1400 - 995 - 4
            // = 401. In the initial 803-wide view the sum of 1295 is too wide, so nothing changes.
            // Setting the width here raises ColumnWidthChanged again, but the sum then equals
            // width - 4 and the check stops.
            if ((num != (width - 4)) && ((num + 4) < width))
            {
                view.Columns[view.Columns.Count - 1].Width = (width - widthExceptLast) - 4;
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Runs for clicks and, because this is the form's CancelButton, for Escape too.
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        private void m_listChildInfo_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected.
            if (this.m_listChildInfo.SelectedItems.Count > 0)
            {
                clsChildBaseMinInfo_VO tag = this.m_listChildInfo.SelectedItems[0].Tag as clsChildBaseMinInfo_VO;
                // A row with no record in Tag ends the form with No instead of Yes.
                if (tag != null)
                {
                    this.m_objCtl.M_objCurrentChild = tag;
                    base.DialogResult = DialogResult.Yes;
                    base.Close();
                }
                else
                {
                    base.DialogResult = DialogResult.No;
                    base.Close();
                }
            }
            else
            {
                MessageBox.Show("请选择一行记录", "儿童基本信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Rebuilds the view from scratch: it clears the view, builds every item first, then adds
        /// them all in one AddRange inside BeginUpdate/EndUpdate. If building any item throws, for
        /// example a null inner code on ToString, the message is shown and no items are added,
        /// leaving the view empty. EndUpdate still runs in the finally block.
        /// </summary>
        internal void m_mthShowToListView(clsChildBaseMinInfo_VO[] p_objList, ListView p_ListView)
        {
            if (p_ListView != null)
            {
                try
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    if ((p_objList != null) && (p_objList.Length != 0))
                    {
                        clsChildBaseMinInfo_VO m_vo;
                        int index = 0;
                        ListViewItem[] items = new ListViewItem[p_objList.Length];
                        do
                        {
                            m_vo = p_objList[index];
                            // This order must match the column order set in InitializeComponent:
                            // code, name, sex, birth date, card, register state, area, father,
                            // mother, phone, address.
                            string[] items2 = new string[] { m_vo.m_strChildCode_vchr, m_vo.m_strChildName_vchr, m_vo.m_strChildSex_vchr, m_vo.m_strBirthDay_dat, m_vo.m_strImmunityCard_vchr, m_vo.m_strCaseInName, m_vo.m_strAreaCoverageName, m_vo.m_strFatherName_vchr, m_vo.m_strMotherName_vchr, m_vo.m_strHomePhone_vchr, m_vo.m_strCommunicateAddress_vchr };
                            items[index] = new ListViewItem(items2);
                            items[index].Tag = m_vo;
                            // The item's Name is the record's inner code, so key lookups on Items
                            // use it.
                            items[index].Name = m_vo.m_strChildInnercode_vchr.ToString();
                            index++;
                        }
                        while (index < p_objList.Length);
                        p_ListView.Items.AddRange(items);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "儿童基本信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    p_ListView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Fills each header with light grey and centres its text in an 11-point font. The grey
        /// outline is drawn one pixel shorter so the bottom edge stays inside the bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color color = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush brush = new SolidBrush(color);
            SolidBrush brush2 = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11f), brush2, (RectangleF) e.Bounds, format);
            Pen pen = new Pen(Color.Gray, 1f);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Rows and cells keep the standard look; only headers are custom drawn.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Applies the same stretch rule as listView_ColumnWidthChanged when the view itself is
        /// resized. The list is docked to fill the form, so this follows form resizes.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView view = (ListView) sender;
            int width = view.Width;
            int widthExceptLast = 0;
            for (int i = 0; i < (view.Columns.Count - 1); i++)
            {
                widthExceptLast += view.Columns[i].Width;
            }
            int num = 0;
            for (int j = 0; j < view.Columns.Count; j++)
            {
                num += view.Columns[j].Width;
            }
            if ((num != (width - 4)) && ((num + 4) < width))
            {
                view.Columns[view.Columns.Count - 1].Width = (width - widthExceptLast) - 4;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChildInfo));
            this.m_listChildInfo = new ListView();
            this.m_colChildCode = new ColumnHeader();
            this.m_colChildName = new ColumnHeader();
            this.m_colSex = new ColumnHeader();
            this.m_colBirthDat = new ColumnHeader();
            this.m_colImmunityCard = new ColumnHeader();
            this.m_colCenIn = new ColumnHeader();
            this.m_colArea = new ColumnHeader();
            this.m_colFatherName = new ColumnHeader();
            this.m_colMotherName = new ColumnHeader();
            this.m_colPhoneNum = new ColumnHeader();
            this.m_colHomeAddress = new ColumnHeader();
            this.m_cmdExit = new Button();
            base.SuspendLayout();
            this.m_listChildInfo.Columns.AddRange(new ColumnHeader[] { this.m_colChildCode, this.m_colChildName, this.m_colSex, this.m_colBirthDat, this.m_colImmunityCard, this.m_colCenIn, this.m_colArea, this.m_colFatherName, this.m_colMotherName, this.m_colPhoneNum, this.m_colHomeAddress });
            this.m_listChildInfo.Dock = DockStyle.Fill;
            this.m_listChildInfo.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_listChildInfo.ForeColor = SystemColors.WindowText;
            this.m_listChildInfo.FullRowSelect = true;
            this.m_listChildInfo.GridLines = true;
            this.m_listChildInfo.HideSelection = false;
            this.m_listChildInfo.Location = new Point(0, 0);
            this.m_listChildInfo.Margin = new Padding(3, 4, 3, 4);
            this.m_listChildInfo.MultiSelect = false;
            this.m_listChildInfo.Name = "m_listChildInfo";
            this.m_listChildInfo.Size = new Size(0x323, 0x1f5);
            this.m_listChildInfo.TabIndex = 3;
            this.m_listChildInfo.UseCompatibleStateImageBehavior = false;
            this.m_listChildInfo.View = View.Details;
            this.m_listChildInfo.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listChildInfo.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listChildInfo.DrawItem += new DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listChildInfo.DrawSubItem += new DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listChildInfo.SizeChanged += new EventHandler(this.listView_SizeChanged);
            this.m_listChildInfo.DoubleClick += new EventHandler(this.m_listChildInfo_DoubleClick);
            this.m_colChildCode.Text = "儿童编号";
            this.m_colChildCode.Width = 140;
            this.m_colChildName.Text = "姓名";
            this.m_colChildName.Width = 100;
            this.m_colSex.Text = "性别";
            this.m_colSex.Width = 45;
            this.m_colBirthDat.Text = "出生日期";
            this.m_colBirthDat.Width = 120;
            this.m_colImmunityCard.Text = "卡号";
            this.m_colImmunityCard.Width = 120;
            this.m_colCenIn.Text = "在册情况";
            this.m_colCenIn.Width = 80;
            this.m_colArea.Text = "区域划分";
            this.m_colArea.Width = 90;
            this.m_colFatherName.Text = "父亲";
            this.m_colFatherName.Width = 100;
            this.m_colMotherName.Text = "母亲";
            this.m_colMotherName.Width = 100;
            this.m_colPhoneNum.Text = "电话号码";
            this.m_colPhoneNum.Width = 100;
            this.m_colHomeAddress.Text = "联系地址";
            this.m_colHomeAddress.Width = 300;
            this.m_cmdExit.DialogResult = DialogResult.Cancel;
            this.m_cmdExit.Location = new Point(0x23b, 0x175);
            this.m_cmdExit.Margin = new Padding(3, 4, 3, 4);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new Size(11, 14);
            this.m_cmdExit.TabIndex = 4;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            base.AutoScaleDimensions = new SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.CancelButton = this.m_cmdExit;
            base.ClientSize = new Size(0x323, 0x1f5);
            base.ControlBox = false;
            base.Controls.Add(this.m_listChildInfo);
            base.Controls.Add(this.m_cmdExit);
            this.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Location = new Point(0, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.Name = "frmChildInfo";
            base.NeedTitle = true;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "儿童基本信息";
            base.ResumeLayout(false);
        }
    }
}
