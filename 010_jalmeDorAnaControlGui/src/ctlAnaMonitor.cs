using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 菜单点击事件参数: m_strArgs 为手术间ID
    /// </summary>
    public class MenuClickedEventArgs : EventArgs
    {
        public string m_strArgs;

        public MenuClickedEventArgs(string p_strArgs)
        {
            m_strArgs = p_strArgs;
        }
    }

    /// <summary>
    /// 中央监护中一个手术间的监护面板: 显示手术间名称及当前手术/病人信息,
    /// 右键菜单"打开麻醉记录"以手术间ID触发 MenuClickedEventHandler
    /// </summary>
    public class ctlAnaMonitor : UserControl
    {
        private Label m_lblRoom;
        private Label m_lblInfo;
        private ContextMenuStrip m_cmsMenu;
        private string m_strOperationRoomName = string.Empty;

        /// <summary>
        /// 当前手术间的手术信息
        /// </summary>
        public clsOperation m_objOperationRoom = null;

        /// <summary>
        /// 主窗体
        /// </summary>
        public IAdmissible m_frmParent = null;

        /// <summary>
        /// 打开麻醉记录菜单点击
        /// </summary>
        public event EventHandler<EventArgs> MenuClickedEventHandler;

        public ctlAnaMonitor()
        {
            m_lblRoom = new Label();
            m_lblInfo = new Label();
            m_cmsMenu = new ContextMenuStrip();
            m_lblRoom.Dock = DockStyle.Left;
            m_lblRoom.Width = 120;
            m_lblRoom.TextAlign = ContentAlignment.MiddleCenter;
            m_lblRoom.Font = new Font("宋体", 12F, FontStyle.Bold);
            m_lblInfo.Dock = DockStyle.Fill;
            m_lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            ToolStripMenuItem objItem = new ToolStripMenuItem("打开麻醉记录");
            objItem.Click += new EventHandler(m_mthOpenRecord_Click);
            m_cmsMenu.Items.Add(objItem);
            this.Controls.Add(m_lblInfo);
            this.Controls.Add(m_lblRoom);
            this.ContextMenuStrip = m_cmsMenu;
            m_lblRoom.ContextMenuStrip = m_cmsMenu;
            m_lblInfo.ContextMenuStrip = m_cmsMenu;
            m_lblRoom.DoubleClick += new EventHandler(m_mthOpenRecord_Click);
            m_lblInfo.DoubleClick += new EventHandler(m_mthOpenRecord_Click);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Height = 80;
        }

        /// <summary>
        /// 手术间名称
        /// </summary>
        public string m_StrOperationRoomName
        {
            get { return m_strOperationRoomName; }
            set { m_strOperationRoomName = value; m_lblRoom.Text = value; }
        }

        /// <summary>
        /// 清空显示的数据
        /// </summary>
        public void m_mthClearDataToControl()
        {
            m_lblInfo.Text = string.Empty;
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        public void m_mthInitData()
        {
            m_lblRoom.Text = m_strOperationRoomName;
            m_lblInfo.Text = "无手术";
        }

        /// <summary>
        /// 设置手术间当前手术
        /// </summary>
        public void m_mthSetOperationRoom(clsOperation p_objOperation)
        {
            m_objOperationRoom = p_objOperation;
            if (p_objOperation == null)
            {
                m_mthInitData();
                return;
            }
            string strPatient = p_objOperation.m_objPatient == null ? string.Empty
                : (p_objOperation.m_objPatient.m_strName + "  " + p_objOperation.m_objPatient.m_strSex + "  " + p_objOperation.m_objPatient.m_strAge);
            string strOperation = p_objOperation.m_objRequisition == null ? string.Empty : p_objOperation.m_objRequisition.m_strOperationName;
            m_lblInfo.Text = strPatient + Environment.NewLine + strOperation;
        }

        /// <summary>
        /// 停止监护
        /// </summary>
        public void m_mthStop()
        {
            m_mthClearDataToControl();
        }

        private void m_mthOpenRecord_Click(object sender, EventArgs e)
        {
            if (MenuClickedEventHandler == null) return;
            string strRoomID = (m_objOperationRoom != null && m_objOperationRoom.m_objRoom != null) ? m_objOperationRoom.m_objRoom.m_strRoomID : null;
            if (string.IsNullOrEmpty(strRoomID)) return;
            MenuClickedEventHandler(this, new MenuClickedEventArgs(strRoomID));
        }
    }
}
