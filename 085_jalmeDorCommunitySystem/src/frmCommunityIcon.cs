/*
 * Lets the user pick an image from the form's image list and store its index against a module
 * shown in the grid, with the work of loading, searching and saving passed to the
 * clsCtl_CommunityIcon controller. The select button's context menu is built on first click with
 * one entry per image index, grouped into five submenus by index range. Picking an entry writes
 * that index as text onto the select button and shows the image. Saving reads the index back from
 * the button text and sends it, with the hidden module id of the current row, to the controller,
 * then rebinds the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区模块图标设置
    /// </summary>
    public partial class frmCommunityIcon : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmCommunityIcon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控制层
        /// </summary>
        public override void CreateController()
        {
            // Handlers below cast objController to clsCtl_CommunityIcon, so any other controller
            // type here would make those casts throw InvalidCastException.
            objController = new clsCtl_CommunityIcon();
            objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// 绑定dgv，加载
        /// </summary>
        private void frmCommunityIcon_Load(object sender, EventArgs e)
        {
            ((clsCtl_CommunityIcon)objController).m_mthBinderTodgvCommunity();
        }
        /// <summary>
        /// Counts clicks on the select button; only the first click fills the menu, so the submenus
        /// are built once per form instance.
        /// </summary>
        private int flag=0;
        /// <summary>
        /// 获取选中图片
        /// </summary>
        private void btnSelectPic_Click(object sender, EventArgs e)
        {
            flag++;
            if (flag == 1)
            {
                m_mthFillMenu();
            }
            // The point is in the button's own coordinates; with the designer location (131, 671)
            // it works out to (91, 201).
            if(m_mnuImage.Items.Count>0)
            m_mnuImage.Show(btnSelectPic, new Point(btnSelectPic.Location.X - 40, btnSelectPic.Location.Y - 470));
        }
        /// <summary>
        /// 获取ImageList里所有图片
        /// </summary>
        public void m_mthFillMenu()
        {
            // Clearing first keeps a refill from adding each image a second time.
            tStripMenu30.DropDownItems.Clear();
            tStripMenu60.DropDownItems.Clear();
            tStripMenu90.DropDownItems.Clear();
            tStripMenu120.DropDownItems.Clear();
            tStripMenu150.DropDownItems.Clear();
            // The designer adds five top-level items, so this check passes whenever the designer
            // menu is intact.
            if (m_mnuImage.Items.Count > 0)
            {
                for (int i = 0; i < m_imgAll.Images.Count; i++)
                {
                    // Index ranges are inclusive, so 0–30 holds 31 images and everything above 120
                    // goes to the last submenu; image 45, for example, becomes an item with text
                    // "45" under "31~60".
                    if (i >= 0 && i <= 30)
                        tStripMenu30.DropDownItems.Add(i.ToString(), m_imgAll.Images[i], this.ToolStrip_Click);
                    else if (i >= 31 && i <= 60)
                        tStripMenu60.DropDownItems.Add(i.ToString(), m_imgAll.Images[i], this.ToolStrip_Click);
                    else if (i >= 61 && i <= 90)
                        tStripMenu90.DropDownItems.Add(i.ToString(), m_imgAll.Images[i], this.ToolStrip_Click);
                    else if (i >= 91 && i <= 120)
                        tStripMenu120.DropDownItems.Add(i.ToString(), m_imgAll.Images[i], this.ToolStrip_Click);
                    else
                        tStripMenu150.DropDownItems.Add(i.ToString(), m_imgAll.Images[i], this.ToolStrip_Click);
                }
            }
        }

        public void ToolStrip_Click(object sender, EventArgs e)
        {
            ToolStripItem selected = (ToolStripItem)sender;
            // The item text is the image index, and the button text is what btnSave_Click later
            // parses as that index.
            btnSelectPic.Text = selected.Text;
            m_picSelectImage.Image = selected.Image;
        }

        /// <summary>
        /// 保存图片和模块关系
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            long returnValue = 0;
            // Cell 0 is the hidden moduleid_chr column, so this is the module id, not the name. It
            // needs a current row to exist.
            string strName =dgvCommunityModuleName.Rows[dgvCommunityModuleName.CurrentRow.Index].Cells[0].Value.ToString();
            int intId = 0;
            // The placeholder text means nothing has been chosen; any other text came from a menu
            // item and is a number, e.g. "45" becomes 45.
            if (btnSelectPic.Text != "单击选择图片")
            {
                intId = int.Parse(btnSelectPic.Text);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择图片", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            returnValue = ((clsCtl_CommunityIcon)objController).m_lngSaveModuleIDAndPic(strName,intId);
            // Only a return value of exactly 1 is treated as success.
            if (returnValue == 1)
            {
                System.Windows.Forms.MessageBox.Show("保存成功", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                // Resetting to the placeholder forces a fresh image choice before the next save.
                m_picSelectImage.Image = null;
                btnSelectPic.Text = "单击选择图片";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("保存失败", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            ((clsCtl_CommunityIcon)objController).m_mthBinderTodgvCommunity();
        }


        /// <summary>
        /// 查询文本框自动筛选
        /// </summary>
        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            // The controller returns the matching cell, or null when nothing matches.
            DataGridViewCell queryCell = ((clsCtl_CommunityIcon)objController).m_dgvcSelect(dgvCommunityModuleName, txtQuery.Text);
            if (queryCell != null)
            {
                // Column 1 is used because column 0 is hidden, and setting CurrentCell to a cell
                // in an invisible column throws InvalidOperationException.
                dgvCommunityModuleName.CurrentCell = dgvCommunityModuleName.Rows[queryCell.RowIndex].Cells[1];
                dgvCommunityModuleName.CurrentCell.Selected = true;
            }
            else
            {
                // With no match, the current row is deselected; this relies on the grid already
                // having a current cell.
                dgvCommunityModuleName.Rows[dgvCommunityModuleName.CurrentCell.RowIndex].Selected = false;
            }
        }

        private void dgvCommunityModuleName_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region //设置按钮鼠标事件
        /// <summary>
        /// 设置button鼠标进入外观
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// 设置button鼠标离开外观
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// 设置button鼠标按下外观
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        #endregion
    }
}
