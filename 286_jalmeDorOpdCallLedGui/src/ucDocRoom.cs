using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 诊室候诊控件：诊室名称、诊室医生、候诊患者列表（样式见 RoomStyle）
    /// </summary>
    public class ucDocRoom : UserControl
    {
        /// <summary>
        /// 诊室样式及候诊数据
        /// </summary>
        public RoomStyle m_objRoomStyle = new RoomStyle();

        /// <summary>
        /// 是否显示候诊列表列头
        /// </summary>
        public bool ListColumnVisible
        {
            get { return m_lsvPatient.HeaderStyle != ColumnHeaderStyle.None; }
            set { m_lsvPatient.HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None; }
        }

        /// <summary>
        /// 候诊列表是否显示挂号类别（接在患者姓名后）
        /// </summary>
        public bool ShowRegType = false;

        private Label m_lblRoomTitle;
        private Label m_lblDocTitle;
        private ListView m_lsvPatient;

        public ucDocRoom()
        {
            m_lblRoomTitle = new Label();
            m_lblDocTitle = new Label();
            m_lsvPatient = new ListView();
            this.SuspendLayout();

            m_lblRoomTitle.Dock = DockStyle.Top;
            m_lblRoomTitle.TextAlign = ContentAlignment.MiddleCenter;
            m_lblRoomTitle.ForeColor = Color.Yellow;
            m_lblRoomTitle.Name = "m_lblRoomTitle";

            m_lblDocTitle.Dock = DockStyle.Top;
            m_lblDocTitle.TextAlign = ContentAlignment.MiddleCenter;
            m_lblDocTitle.ForeColor = Color.Lime;
            m_lblDocTitle.Name = "m_lblDocTitle";

            m_lsvPatient.Dock = DockStyle.Fill;
            m_lsvPatient.View = View.Details;
            m_lsvPatient.HeaderStyle = ColumnHeaderStyle.None;
            m_lsvPatient.FullRowSelect = true;
            m_lsvPatient.BackColor = Color.Black;
            m_lsvPatient.ForeColor = Color.White;
            m_lsvPatient.Name = "m_lsvPatient";

            this.BackColor = Color.Black;
            this.Controls.Add(m_lsvPatient);
            this.Controls.Add(m_lblDocTitle);
            this.Controls.Add(m_lblRoomTitle);
            this.Name = "ucDocRoom";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// LCD 单诊室显示的默认样式
        /// </summary>
        public static RoomStyle m_mthGetRoomStyle_Lcd_Single()
        {
            RoomStyle objStyle = new RoomStyle();
            objStyle.RefreshTime = 30;
            objStyle.RowCount = 1;
            objStyle.ColumnCount = 1;
            return objStyle;
        }

        /// <summary>
        /// LCD 多诊室（诊区）显示的默认样式：2 行 3 列
        /// </summary>
        public static RoomStyle m_mthGetRoomStyle_Lcd_CP()
        {
            RoomStyle objStyle = new RoomStyle();
            objStyle.RefreshTime = 30;
            objStyle.RowCount = 2;
            objStyle.ColumnCount = 3;
            objStyle.RoomTitleStyle.FontSize = 24;
            objStyle.RoomTitleStyle.Height = 40;
            objStyle.DocTitleStyle.FontSize = 20;
            objStyle.DocTitleStyle.Height = 36;
            objStyle.PatientListStyle.FontSize = 16;
            objStyle.PatientCount = 5;
            return objStyle;
        }

        private static Font m_fntGet(string p_strFontName, float p_fltSize, bool p_blnBold)
        {
            return new Font(p_strFontName, p_fltSize, p_blnBold ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// 刷新诊室名称
        /// </summary>
        public void m_mthRefresh_RoomTile()
        {
            RoomTitleStyle objStyle = m_objRoomStyle.RoomTitleStyle;
            m_lblRoomTitle.Height = objStyle.Height;
            m_lblRoomTitle.Font = m_fntGet(objStyle.FontName, objStyle.FontSize, objStyle.IsBold);
            m_lblRoomTitle.Text = m_objRoomStyle.RoomTitle;
        }

        /// <summary>
        /// 刷新诊室医生
        /// </summary>
        public void m_mthRefresh_DocTitle()
        {
            DocTitleStyle objStyle = m_objRoomStyle.DocTitleStyle;
            m_lblDocTitle.Height = objStyle.Height;
            m_lblDocTitle.Font = m_fntGet(objStyle.FontName, objStyle.FontSize, objStyle.IsBold);
            m_lblDocTitle.Text = m_objRoomStyle.DocTitle;
            m_lblDocTitle.Tag = m_objRoomStyle.DocId;
        }

        /// <summary>
        /// 刷新候诊患者列表（最多显示 PatientCount 行）
        /// </summary>
        public void m_mthRefesh_PatientList()
        {
            PatientListStyle objStyle = m_objRoomStyle.PatientListStyle;
            m_lsvPatient.BeginUpdate();
            m_lsvPatient.Font = m_fntGet(objStyle.FontName, objStyle.FontSize, objStyle.IsBold);
            m_lsvPatient.Columns.Clear();
            m_lsvPatient.Columns.Add(objStyle.Column01_Text, objStyle.Column01_Width);
            m_lsvPatient.Columns.Add(objStyle.Column02_Text, objStyle.Column02_Width);
            m_lsvPatient.Columns.Add(objStyle.Column03_Text, objStyle.Column03_Width);
            m_lsvPatient.Items.Clear();
            int intCount = Math.Min(m_objRoomStyle.PatientCount, m_objRoomStyle.PatientList.Count);
            for (int i = 0; i < intCount; i++)
            {
                WaitDiagPatient objPat = m_objRoomStyle.PatientList[i];
                ListViewItem objItem = new ListViewItem(objPat.OrderNo);
                objItem.SubItems.Add(objPat.RegisterNo);
                objItem.SubItems.Add(ShowRegType && objPat.RegType != string.Empty ? objPat.PatientName + "(" + objPat.RegType + ")" : objPat.PatientName);
                if (objPat.IsAppointment)
                {
                    objItem.ForeColor = Color.Yellow;
                }
                m_lsvPatient.Items.Add(objItem);
            }
            m_lsvPatient.EndUpdate();
        }
    }
}
