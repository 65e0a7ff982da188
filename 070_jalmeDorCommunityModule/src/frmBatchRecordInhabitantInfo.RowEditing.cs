/*
 * Handles row editing on the batch resident-entry form. Clicking a grid row copies its cells 0 to
 * 36 into the edit boxes and switches the add button from 保存 to 修改. Pressing Enter in the father
 * or mother name box opens a resident query dialog and fills in the chosen person's name and code.
 * The birth-date mask check only reacts while the button reads 保存, and the remaining handlers
 * paint flat button states and light-gray panel borders and release designer components.
 */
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
        /// <summary>
        /// Restores a button's resting look once the pointer leaves: white background, the shared
        /// dark text color and a silver flat border.
        /// </summary>
        public void m_button_setMouseLeave(object sender, System.EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;

        }
        /// <summary>
        /// Gives the same text and border as m_button_setMouseLeave, but leaves the background in
        /// the color that m_button_MouseDown uses for a pressed button.
        /// </summary>
        public void m_button_setMouseLeave_Gray(object sender, System.EventArgs e)
        {
            ((Button)sender).BackColor = Color.FromArgb(255,137,33);
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;

        }
        /// <summary>
        /// Only sets the color a flat button shows while the mouse is held down; the button's own
        /// BackColor is not touched.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255,137,33);

        }
        /// <summary>
        /// Sets the pressed color for buttons using the gray pair of handlers, so which handler a
        /// button is wired to decides its pressed look.
        /// </summary>
        private void m_button_MouseDown_Gray(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(242,242,242);
        }
        /// <summary>
        /// Loads the grid's current row into the edit boxes. This overload takes plain EventArgs
        /// and reads CurrentRow rather than a clicked cell index.
        /// </summary>
        private void m_dgvRecord_CellContentClick(object sender, System.EventArgs e)
        {
            // Showing a stored row takes the form out of new-entry mode. Once the button reads 修改,
            // the birth-date rejection message below is also turned off.
            if (this.m_cmdAdd.Text == "保存")
            {
                this.m_cmdAdd.Text = "修改";
            }
            //当前记录
            if (this.m_dgvRecord.RowCount > 0)
            {


                // Cells are read by position, so grid columns 0 to 36 must stay in this order; a
                // cell without a value gives an empty box.
                m_txtName.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[0].Value);
                m_txtIDCard.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[1].Value);
                m_txtListSex.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[2].Value);
                m_dtpBirthDat.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[3].Value);

                m_txtListMarriage.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[4].Value);
                m_txtNationality.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[5].Value);
                m_txtListNation.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[6].Value);
                m_txtListCulture.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[7].Value);

                m_txtFatherName.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[8].Value);
                m_txtFatherCode.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[9].Value);
                m_txtMotherName.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[10].Value);
                m_txtMotherCode.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[11].Value);

                m_txtPhoneNumber.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[12].Value);
                m_txtLinkman.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[13].Value);
                m_txtLinkmanPhoneNumber.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[14].Value);
                m_txtCompanyName.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[15].Value);

                m_txtListCareer.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[16].Value);
                m_txtBloodType.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[17].Value);
                m_txtRHFeminine.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[18].Value);
                m_txtListNativeP.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[19].Value);               
                m_txtListResType.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[20].Value);
                m_txtNativateAdd.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[21].Value);
                m_txtListBideCase.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[22].Value);
                m_txtListMemberType.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[23].Value);

                m_txtResidentType.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[24].Value); //居住类别
                m_txtGeneticDiseaseHistory.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[25].Value);
                m_txtDeformityCase.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[26].Value);
                m_txtDgvFee.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[27].Value);

                m_txtAddressProvince.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[28].Value);
                m_txtAddressCity.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[29].Value);
                m_txtAddressCounty.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[30].Value);
                m_txtAddressVillage.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[31].Value);
                m_txtAddressHamlet.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[32].Value);
                m_txtAddressDoorPlate.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[33].Value);

                m_txtEmailAddress.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[34].Value);
                m_txtPostalCode.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[35].Value);
                m_txtListBelongToCS.Text = Convert.ToString(m_dgvRecord.CurrentRow.Cells[36].Value);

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
             // Repaints the whole panel in the form's back color, then draws a border one pixel
             // smaller. For a 200 by 100 panel, the rectangle is 199 by 99, so its right and
             // bottom lines land at x 199 and y 99, inside the client area.
             e.Graphics.Clear(this.BackColor);
            Rectangle r = ((Panel)sender).ClientRectangle;
             Rectangle r_rectangle = new Rectangle(r.Location, new Size(r.Width - 1, r.Height - 1));
            e.Graphics.DrawRectangle(Pens.LightGray, r_rectangle);
        }

        public void m_PaintPanel_notop(object sender, PaintEventArgs e)
        {
            Panel r = (Panel)sender;
            // Draws only the left, bottom and right edges, leaving the top edge undrawn. The left
            // line runs from y 0 to Height, one pixel past the last row.
            e.Graphics.DrawLine(Pens.LightGray, 0, 0, 0, r.Height);//左边
            // Uses Width - 1 and Height - 1 so the lines fall on the last visible column and row;
            // for a 100 by 40 panel, they sit at x 99 and y 39.
            e.Graphics.DrawLine(Pens.LightGray, r.Width - 1, r.Height - 1, 0, r.Height - 1);//下边 
            e.Graphics.DrawLine(Pens.LightGray, r.Width - 1, r.Height-1, r.Width - 1, 0);//右边
        }


        private void m_dtpBirthDat_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // Reports rejected keystrokes only in 保存 mode; after a row has been loaded the button
            // reads 修改, and bad input passes with no message.
            if (this.m_cmdAdd.Text == "保存")
            {
                // Clears the box before the message so that no partial date is left in it.
                this.m_dtpBirthDat.Clear();
                MessageBox.Show("出生日期输入有误");

            }

        }

        private void m_scrobScrollBar_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// This grid-typed overload has an empty body; loading a row is done by the EventArgs
        /// overload above.
        /// </summary>
        private void m_dgvRecord_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Lets Enter in a parent-name box look up a resident. The box is picked by its Name
        /// string, so renaming either control stops its lookup without any error.
        /// </summary>
        private void m_txtFindName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                #region 得到页面中的TextBox

                // The cast expects a TextBox sender; any other control type throws here, before
                // the null check is reached.
                TextBox l_txtTextBox = ((TextBox)sender);
                if (l_txtTextBox != null)
                {
                    if (l_txtTextBox.Name == "m_txtFatherName")   //页面中为父亲
                    {
                        // An empty box opens no dialog. Otherwise the typed name is trimmed and
                        // passed as the search value for the 居民姓名 field.
                        if (!string.IsNullOrEmpty(m_txtFatherName.Text))
                        {
                            frmInhabitantQuery frmTmp = new frmInhabitantQuery(m_txtFatherName.Text.Trim(), "居民姓名", true);
                            frmTmp.M_intInhabitantType = 4;//男性
                            // Only DialogResult.Yes counts as a pick, and any other close leaves
                            // both boxes unchanged. The name box is overwritten as well, so a
                            // partly typed name becomes the stored full name.
                            if (frmTmp.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                            {

                                m_txtFatherName.Text = frmTmp.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                                m_txtFatherCode.Text = frmTmp.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                            }
                        }

                    }

                    else if (l_txtTextBox.Name == "m_txtMotherName")
                    {
                        // Mirrors the father branch, using type 5 instead of 4 and writing into
                        // the mother boxes.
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
            // Releases designer components only on an explicit Dispose call, not from a finalizer;
            // the base form is disposed in either case.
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
