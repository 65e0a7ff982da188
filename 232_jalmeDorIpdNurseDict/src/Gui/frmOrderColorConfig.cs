/*
 * Color settings form for orders. On load it picks the first type and status, then has a
 * clsCtl_OrderColorConfig controller load the colors and refresh the view. Each of the six Set
 * buttons passes its own number, 1 to 6, to the controller's m_mthSetColor. Changing the type or
 * status combo looks up a color in the controller's dictionary, keyed first by order type and then
 * by execution status, and shows it in m_txt1.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    public partial class frmOrderColorConfig : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Creates the controller and hands it this form through Set_GUI_Apperance.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_OrderColorConfig();
            objController.Set_GUI_Apperance(this);
        }
        public frmOrderColorConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 常规颜色设置
        /// </summary>
        private void m_cmdSet1_Click(object sender, EventArgs e)
        {
            ((clsCtl_OrderColorConfig)objController).m_mthSetColor(1);
        }

        private void m_cmdSet2_Click(object sender, EventArgs e) 
        {
            ((clsCtl_OrderColorConfig)objController).m_mthSetColor(2);
        }

        private void m_cmdSet3_Click(object sender, EventArgs e)
        {
            ((clsCtl_OrderColorConfig)objController).m_mthSetColor(3);
        }

        private void m_cmdSet4_Click(object sender, EventArgs e) 
        {
            ((clsCtl_OrderColorConfig)objController).m_mthSetColor(4);
        }

        private void m_cmdSet5_Click(object sender, EventArgs e) 
        {
            ((clsCtl_OrderColorConfig)objController).m_mthSetColor(5);        
        }

        private void m_cmdSet6_Click(object sender, EventArgs e) 
        {
            ((clsCtl_OrderColorConfig)objController).m_mthSetColor(6);                   
        }

        private void frmOrderColorConfig_Load(object sender, EventArgs e)
        {
            //初始化值
            m_cbbStatus.SelectedIndex = 0;
            // Setting SelectedIndex raises the change handler before m_mthGetColor runs. If
            // m_dtnColorConfig is still null at that point, the handler returns without doing
            // anything.
            m_cbbType.SelectedIndex = 0;
            ((clsCtl_OrderColorConfig)objController).m_mthGetColor();
            ((clsCtl_OrderColorConfig)objController).m_mthSetView();
        }

        private void m_cbbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((clsCtl_OrderColorConfig)objController).m_dtnColorConfig == null)
                return;

            // Combo index 0 to 2 becomes type key 1 to 3.
            int intOrderType = m_cbbType.SelectedIndex + 1;//对应数据库中的类型
            // Status index 0 to 9 becomes key -2 to 7. For example, the first item (index 0) gives
            // -2 and the fifth item (index 4) gives 2.
            int intExecuteStatus = m_cbbStatus.SelectedIndex - 2;
            
            if (((clsCtl_OrderColorConfig)objController).m_dtnColorConfig.ContainsKey(intOrderType) &&
                ((clsCtl_OrderColorConfig)objController).m_dtnColorConfig[intOrderType].ContainsKey(intExecuteStatus))
            {
                m_txt1.BackColor = ((clsCtl_OrderColorConfig)objController).m_dtnColorConfig[intOrderType][intExecuteStatus];
            }
            else
            {
                // A type or status with no stored color is shown in the default window color.
                m_txt1.BackColor = SystemColors.Window;
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
