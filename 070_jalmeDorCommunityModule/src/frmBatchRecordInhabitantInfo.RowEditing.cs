using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using ControlLibrary;

namespace jalmeDor.CommunityModule            //居民批量录入基本信息
{
    /// <summary>
    /// frmBatchRecordInhabitantInfo 的摘要说明。
    /// </summary>
    public partial class frmBatchRecordInhabitantInfo : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public void m_button_setMouseLeave(object sender, System.EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;

        }
        /// <summary>
        /// Unlike m_button_setMouseLeave, this leaves the button orange instead of white.
        /// </summary>
        public void m_button_setMouseLeave_Gray(object sender, System.EventArgs e)
        {
            ((Button)sender).BackColor = Color.FromArgb(255,137,33);
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;

        }
        /// <summary>
        /// Sets the colour used while the button is held down; the gray variant uses a light gray
        /// instead.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255,137,33);

        }
        private void m_button_MouseDown_Gray(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(242,242,242);
        }
        /// <summary>
        /// Reads CurrentRow rather than the clicked cell, and fills nothing when the grid has no
        /// rows.
        /// </summary>
        private void m_dgvRecord_CellContentClick(object sender, System.EventArgs e)
        {
            // Edit mode is tracked only by this button's text, so "保存" and "修改" must match the
            // literals compared elsewhere exactly.
            if (this.m_cmdAdd.Text == "保存")
            {
                this.m_cmdAdd.Text = "修改";
            }
            //当前记录
            if (this.m_dgvRecord.RowCount > 0)
            {


                // Cells are read by position, so grid columns 0 to 36 must stay in this order, and
                // every cell of the current row needs a value before ToString is called.
                m_txtName.Text = m_dgvRecord.CurrentRow.Cells[0].Value.ToString();
                m_txtIDCard.Text = m_dgvRecord.CurrentRow.Cells[1].Value.ToString();
                m_txtListSex.Text = m_dgvRecord.CurrentRow.Cells[2].Value.ToString();
                m_dtpBirthDat.Text = m_dgvRecord.CurrentRow.Cells[3].Value.ToString();

                m_txtListMarriage.Text = m_dgvRecord.CurrentRow.Cells[4].Value.ToString();
                m_txtNationality.Text = m_dgvRecord.CurrentRow.Cells[5].Value.ToString();
                m_txtListNation.Text = m_dgvRecord.CurrentRow.Cells[6].Value.ToString();
                m_txtListCulture.Text = m_dgvRecord.CurrentRow.Cells[7].Value.ToString();

                m_txtFatherName.Text = m_dgvRecord.CurrentRow.Cells[8].Value.ToString();
                m_txtFatherCode.Text = m_dgvRecord.CurrentRow.Cells[9].Value.ToString();
                m_txtMotherName.Text = m_dgvRecord.CurrentRow.Cells[10].Value.ToString();
                m_txtMotherCode.Text = m_dgvRecord.CurrentRow.Cells[11].Value.ToString();

                m_txtPhoneNumber.Text = m_dgvRecord.CurrentRow.Cells[12].Value.ToString();
                m_txtLinkman.Text = m_dgvRecord.CurrentRow.Cells[13].Value.ToString();
                m_txtLinkmanPhoneNumber.Text = m_dgvRecord.CurrentRow.Cells[14].Value.ToString();
                m_txtCompanyName.Text = m_dgvRecord.CurrentRow.Cells[15].Value.ToString();

                m_txtListCareer.Text = m_dgvRecord.CurrentRow.Cells[16].Value.ToString();
                m_txtBloodType.Text = m_dgvRecord.CurrentRow.Cells[17].Value.ToString();
                m_txtRHFeminine.Text = m_dgvRecord.CurrentRow.Cells[18].Value.ToString();
                m_txtListNativeP.Text = m_dgvRecord.CurrentRow.Cells[19].Value.ToString();               
                m_txtListResType.Text = m_dgvRecord.CurrentRow.Cells[20].Value.ToString();
                m_txtNativateAdd.Text = m_dgvRecord.CurrentRow.Cells[21].Value.ToString();
                m_txtListBideCase.Text = m_dgvRecord.CurrentRow.Cells[22].Value.ToString();
                m_txtListMemberType.Text = m_dgvRecord.CurrentRow.Cells[23].Value.ToString();

                m_txtResidentType.Text = m_dgvRecord.CurrentRow.Cells[24].Value.ToString(); //居住类别
                m_txtGeneticDiseaseHistory.Text = m_dgvRecord.CurrentRow.Cells[25].Value.ToString();
                m_txtDeformityCase.Text = m_dgvRecord.CurrentRow.Cells[26].Value.ToString();
                m_txtDgvFee.Text = m_dgvRecord.CurrentRow.Cells[27].Value.ToString();

                m_txtAddressProvince.Text = m_dgvRecord.CurrentRow.Cells[28].Value.ToString();
                m_txtAddressCity.Text = m_dgvRecord.CurrentRow.Cells[29].Value.ToString();
                m_txtAddressCounty.Text = m_dgvRecord.CurrentRow.Cells[30].Value.ToString();
                m_txtAddressVillage.Text = m_dgvRecord.CurrentRow.Cells[31].Value.ToString();
                m_txtAddressHamlet.Text = m_dgvRecord.CurrentRow.Cells[32].Value.ToString();
                m_txtAddressDoorPlate.Text = m_dgvRecord.CurrentRow.Cells[33].Value.ToString();

                m_txtEmailAddress.Text = m_dgvRecord.CurrentRow.Cells[34].Value.ToString();
                m_txtPostalCode.Text = m_dgvRecord.CurrentRow.Cells[35].Value.ToString();
                m_txtListBelongToCS.Text = m_dgvRecord.CurrentRow.Cells[36].Value.ToString();

            }
            else
            {

            }
        }
        /// <summary>
        /// 画GroupBox边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public  void m_PaintPanel(object sender, System.Windows.Forms.PaintEventArgs e)
        {
             // The panel is cleared with the form's BackColor, not its own, before the border is
             // drawn.
             e.Graphics.Clear(this.BackColor);
            Rectangle r = ((Panel)sender).ClientRectangle;
             // DrawRectangle also paints the pixel at x + width, so one is taken off each side to
             // keep the border visible; a 200×100 panel gets a 199×99 rectangle ending at column
             // 199 and row 99.
             Rectangle r_rectangle = new Rectangle(r.Location, new Size(r.Width - 1, r.Height - 1));
            e.Graphics.DrawRectangle(Pens.LightGray, r_rectangle);
        }

        /// <summary>
        /// Draws left, bottom and right edges only, leaving the top open.
        /// </summary>
        public void m_PaintPanel_notop(object sender, PaintEventArgs e)
        {
            Panel r = (Panel)sender;
            e.Graphics.DrawLine(Pens.LightGray, 0, 0, 0, r.Height);//左边
            e.Graphics.DrawLine(Pens.LightGray, r.Width - 1, r.Height - 1, 0, r.Height - 1);//下边 
            e.Graphics.DrawLine(Pens.LightGray, r.Width - 1, r.Height-1, r.Width - 1, 0);//右边
        }


        private void m_dtpBirthDat_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // Bad dates are rejected only while adding; in modify mode a rejected keystroke leaves
            // the field as it is and shows no message.
            if (this.m_cmdAdd.Text == "保存")
            {
                this.m_dtpBirthDat.Clear();
                MessageBox.Show("出生日期输入有误");

            }

        }

        private void m_scrobScrollBar_Click(object sender, System.EventArgs e)
        {

        }

        private void m_dgvRecord_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void m_txtFindName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                #region 得到页面中的TextBox

                TextBox l_txtTextBox = ((TextBox)sender);
                if (l_txtTextBox != null)
                {
                    // One handler serves both parent boxes and tells them apart by control Name,
                    // so renaming either box in the designer silently stops its lookup.
                    if (l_txtTextBox.Name == "m_txtFatherName")   //页面中为父亲
                    {
                        // An empty box opens no query.
                        if (!string.IsNullOrEmpty(m_txtFatherName.Text))
                        {
                            frmInhabitantQuery frmTmp = new frmInhabitantQuery(m_txtFatherName.Text.Trim(), "居民姓名", true);
                            frmTmp.M_intInhabitantType = 4;//男性
                            // Name and code are copied only on DialogResult.Yes; any other close
                            // keeps the typed name and the old code.
                            if (frmTmp.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                            {

                                m_txtFatherName.Text = frmTmp.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                                m_txtFatherCode.Text = frmTmp.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                            }
                        }

                    }

                    else if (l_txtTextBox.Name == "m_txtMotherName")
                    {
                        if (!string.IsNullOrEmpty(m_txtMotherName.Text))
                        {
                            frmInhabitantQuery frmTmp = new frmInhabitantQuery(m_txtMotherName.Text.Trim(), "居民姓名", true);
                            frmTmp.M_intInhabitantType = 5; //女
                            if (frmTmp.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                            {
                                m_txtMotherName.Text = frmTmp.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                                m_txtMotherCode.Text = frmTmp.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                            }
                        }
                    }
                }

                #endregion
            }
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class still
            // runs on both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
