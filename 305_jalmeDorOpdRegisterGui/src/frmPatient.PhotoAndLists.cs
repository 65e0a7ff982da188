/*
 * Handles the outpatient registration form's interactions. Mobile-number keys check for an
 * 11-character entry and then call the patient controller's m_GetByCellPhone and m_Orientation. A
 * shared popup list, m_lsvAllplan inside m_pnlAllPlan, lets the user pick a doctor or a
 * department; FillDoc or FillSource sets its Tag to "0" or "1" so the double-click handler knows
 * which box and which selected id/name fields to fill. A timer polls the cursor to show
 * edit/delete labels over the photo and fingerprint pictures. Other handlers owner-draw tabs and
 * list headers, read a health card, and export the patient grid to an Excel file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;
using System.Collections;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ins.Interface;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// frmPatient 的摘要说明。
    /// </summary>
    public partial class frmPatient : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 界面事件
        private void txtCellPhnoe_TextChanged(object sender, EventArgs e)
        {
            // While bl1209 is set, every change to this box copies the trimmed text of
            // txtPatientid, not the sender's own text, into txtPhone.
            if (bl1209)
            {
                this.txtPhone.Text = this.txtPatientid.Text.Trim();
            }
        }

        private void txtCellPhnoe_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on any key, not only Enter. The test reads txtMobile rather than the sender,
            // and measures length after trimming, so an 11-digit number with surrounding spaces
            // still passes. Each key press while it holds repeats the lookup.
            if (!string.IsNullOrEmpty(this.txtMobile.Text) && this.txtMobile.Text.Trim().Length == 11)
            {
                ((clsController_Patient)this.objController).m_GetByCellPhone();
                ((clsController_Patient)this.objController).m_Orientation();
            }
        }

        public void txtMobile_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter and Tab do anything; every other key falls through with no effect.
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // A blank or wrong-length entry skips the lookup and sends focus on to the pay
                // type box instead of the name box.
                if (!string.IsNullOrEmpty(this.txtMobile.Text) && this.txtMobile.Text.Trim().Length == 11)
                {
                    // The typed number is saved and written back after m_GetByCellPhone. Whatever
                    // the lookup leaves in txtMobile is therefore replaced by the user's entry
                    // before m_Orientation runs.
                    string strMobile = this.txtMobile.Text;
                    ((clsController_Patient)this.objController).m_GetByCellPhone();
                    this.txtMobile.Text = strMobile;
                    ((clsController_Patient)this.objController).m_Orientation();
                    // When the lookup leaves no card number, the mobile number itself becomes the
                    // card number.
                    if (string.IsNullOrEmpty(this.txtPatientid.Text))
                    {
                        this.txtPatientid.Text = strMobile;
                    }
                    this.txtPatientName.Focus();
                }
                else
                    this.cobPaytypeid.Focus();
            }
        }

        private void txtMobile_Leave(object sender, EventArgs e)
        {
            // An empty box counts as acceptable and moves focus to the name box. Any non-empty
            // text whose trimmed length is not 11 is rejected with the "incorrect mobile number"
            // message.
            if (!string.IsNullOrEmpty(this.txtMobile.Text) && this.txtMobile.Text.Trim().Length != 11)
            {
                this.txtMobile.Clear();
                clsMessageBox.Show("输入的手机号不正确.");
                this.txtMobile.Focus();
                // The card number is cleared as well, since txtMobile_KeyDown may have copied the
                // rejected mobile number into it.
                this.txtPatientid.Clear();
            }
            else
                this.txtPatientName.Focus();
        }

        private void lbInsuranceID_TextChanged(object sender, EventArgs e)
        {
        }

        private void chkPCardEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box shows the card-number label, the card-number box and
            // m_cmbAutoGetCardID. Unchecking hides only the label and the box, so
            // m_cmbAutoGetCardID stays visible once shown.
            if (this.chkPCardEnable.Checked)
            {
                this.lbINPatientID.Visible = true;
                this.txtPatientid.Visible = true;
                this.txtPatientid.Focus();
                this.m_cmbAutoGetCardID.Visible = true;
            }
            else
            {
                this.lbINPatientID.Visible = false;
                this.txtPatientid.Visible = false;
                this.txtMobile.Focus();
            }
        }

        private void tCtPatient_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private void grbPatient_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tCtPatient_DrawItem_1(object sender, DrawItemEventArgs e)
        {
            Font fntTab;
            Brush brhBack;
            Brush brhFore;
            // The background image is painted only on a call where first is still 0. The increment
            // then makes every later tab-draw call skip it.
            if (first == 0)
            {
                Image imgBack = Properties.Resources.bakimg;
                e.Graphics.DrawImage(imgBack, 0, 0, this.tCtPatient.Width, this.tCtPatient.Height);
                first++;
            }
            // The selected tab gets bold text in orange on white. Every other tab gets the event's
            // own font in white on gray.
            if (e.Index == this.tCtPatient.SelectedIndex)
            {
                fntTab = new Font(e.Font, FontStyle.Bold);
                brhBack = new SolidBrush(Color.White);
                brhFore = new SolidBrush(Color.FromArgb(255, 137, 33));
            }
            else
            {
                fntTab = e.Font;
                brhBack = new SolidBrush(Color.FromArgb(187, 187, 187));
                brhFore = new SolidBrush(Color.White);
            }
            string strTabText = this.tCtPatient.TabPages[e.Index].Text;
            StringFormat objFormat = new StringFormat();
            objFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(brhBack, e.Bounds);
            // The text box is moved down 4 px and made 3 px shorter than the tab, then centred
            // vertically. For a tab 24 px high at y=0, the text is centred in a 21 px band
            // starting at y=4.
            Rectangle rectText = new Rectangle(e.Bounds.X, e.Bounds.Y + 4, e.Bounds.Width, e.Bounds.Height - 3);
            e.Graphics.DrawString(strTabText, fntTab, brhFore, rectText, objFormat);
        }

        private void lsvPatientA_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Rectangle rectHeader = new Rectangle();
            Point ptText = new Point();
            Font fntHeader = new Font("微软雅黑", FontSize, FontStyle.Regular);
            SolidBrush brhBack = new SolidBrush(Color.White);
            SolidBrush brhFore = new SolidBrush(Color.Black);
            // With no columns there is nothing to lay out, so the brushes and font are created but
            // nothing is painted.
            if (this.lsvPatientA.Columns.Count == 0)
                return;
            int intColumnCount = this.lsvPatientA.Columns.Count;
            rectHeader.Y = 0;
            // One pixel is left below the header fill, so the list's own edge shows as the bottom
            // line.
            rectHeader.Height = e.Bounds.Height - 1;
            ptText.Y = 0;
            // Every call repaints all headers, not just e.ColumnIndex, by walking the columns left
            // to right. With widths 45, 80 and 60, the rectangles are x=0 w=45, then x=46 w=79,
            // then x=126 w=59, leaving 1 px gaps between headers.
            for (int i = 0; i < intColumnCount; i++)
            {
                if (i == 0)
                {
                    rectHeader.X = 0;
                    rectHeader.Width = this.lsvPatientA.Columns[i].Width;
                }
                else
                {
                    rectHeader.X += rectHeader.Width;
                    rectHeader.X += 1;
                    rectHeader.Width = this.lsvPatientA.Columns[i].Width - 1;
                }
                e.Graphics.FillRectangle(brhBack, rectHeader);
                ptText.X = rectHeader.X + 3;
                e.Graphics.DrawString(this.lsvPatientA.Columns[i].Text, fntHeader, brhFore, ptText);
            }
        }

        /// <summary>
        /// Only computes a text position and paints nothing; cell text is painted by
        /// lsvPatientA_DrawSubItem.
        /// </summary>
        private void lsvPatientA_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            Point ptText = new Point();
            SolidBrush brhFore = new SolidBrush(Color.Black);
            Font fntItem = new Font("微软雅黑", FontSize, FontStyle.Regular);
            ptText.X = e.Bounds.X + 3;
            ptText.Y = e.Bounds.Y + 2;
        }

        private void lsvPatientA_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Point ptText = new Point();
            SolidBrush brhFore = new SolidBrush(Color.Black);
            Font fntItem = new Font("微软雅黑", FontSize, FontStyle.Regular);
            ptText.X = e.Bounds.X + 3;
            ptText.Y = e.Bounds.Y + 2;
            // Text longer than 10 characters that contains a colon is cut to its first 10
            // characters. A 19-character timestamp therefore shows only its leading 10. No
            // background is filled before the text is drawn.
            if (e.SubItem.Text.Length > 10 && e.SubItem.Text.Contains(":"))
            {
                e.Graphics.DrawString(e.SubItem.Text.Substring(0, 10), fntItem, brhFore, ptText);
            }
            else
            {
                e.Graphics.DrawString(e.SubItem.Text, fntItem, brhFore, ptText);
            }
        }

        private void picFinger_MouseEnter(object sender, EventArgs e)
        {
        }

        private void picFinger_MouseLeave(object sender, EventArgs e)
        {
        }

        private void picPhoto_MouseEnter(object sender, EventArgs e)
        {
        }

        private void picPhoto_MouseLeave(object sender, EventArgs e)
        {
        }

        private void BtnHide(bool flag)
        {
        }

        private void lblPicDelete_Click(object sender, EventArgs e)
        {
            // Routes this label's click to the same handler used by the photo delete button.
            btnDele1_Click(sender, e);
        }

        private void lblPicEdit_Click(object sender, EventArgs e)
        {
            // Routes this label's click to the same handler used by the photo edit button.
            buttonXP6_Click(sender, e);
        }

        private void lblFigDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True when the cursor falls inside either control, as tested by m_blnInAre with each
        /// control's Location and size.
        /// </summary>
        private bool m_blnInArea(System.Windows.Forms.Control c1, System.Windows.Forms.Control c2)
        {
            if (m_blnInAre(Cursor.Position, c1.Location.X, c1.Location.Y, c1.Height, c1.Width)
                || m_blnInAre(Cursor.Position, c2.Location.X, c2.Location.Y, c2.Height, c2.Width))
            {
                return true;
            }
            else
                return false;
        }

        private bool m_blnInAre(Point pt, int x, int y, int h, int w)
        {
            // The point is passed through this form's PointToScreen before the test, while the
            // rectangle comes from the control's Location, which is relative to its parent.
            Point ptScreen = this.PointToScreen(pt);
            // X is inclusive at both edges, but Y excludes the top edge. For x=10, w=20, y=5,
            // h=15, accepted X runs from 10 to 30 and accepted Y from 6 to 20.
            if (ptScreen.X >= x && ptScreen.X <= x + w && ptScreen.Y > y && ptScreen.Y <= y + h)
            {
                return true;
            }
            else
                return false;
        }

        private void lblPicEdit_Leave(object sender, EventArgs e)
        {
            picPhoto_MouseLeave(sender, e);
        }

        private void lblPicDelete_MouseLeave(object sender, EventArgs e)
        {
            picPhoto_MouseLeave(sender, e);
        }

        private void btnFingEdit_Click(object sender, EventArgs e)
        {
            // Shows a fixed one-letter message box and nothing else.
            MessageBox.Show("A");
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Shows a fixed one-letter message box and nothing else.
            MessageBox.Show("B");
        }

        private void lblFigEdit_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Same action as the photo edit label.
            buttonXP6_Click(sender, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Same action as the photo delete label.
            btnDele1_Click(sender, e);
        }

        private void label35_Click(object sender, EventArgs e)
        {
            MessageBox.Show("A");
            // Shows the one-letter message first, then runs the photo edit handler.
            buttonXP6_Click(sender, e);
        }

        private void lblPicDel_Click(object sender, EventArgs e)
        {
            // Runs the shared delete handler, then puts the picEnt resource back into the picture
            // box and confirms deletion in a message box titled with the form's assistant caption.
            btnDele1_Click(sender, e);
            this.picPhoto.Image = Properties.Resources.picEnt;
            MessageBox.Show("   已删除  ", "门诊助手");
        }

        private void figeEdit_Click(object sender, EventArgs e)
        {
            // Fingerprint edit reuses buttonXP2_Click.
            buttonXP2_Click(sender, e);
        }

        private void figeDel_Click(object sender, EventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Hover is polled on each tick instead of using mouse events, so labels appear and
            // vanish at the timer's rate.
            Point ptPhoto = this.picPhoto.Location;
            Point ptCursor = Cursor.Position;
            // The cursor is converted to this form's client coordinates, but picPhoto.Bounds is in
            // the coordinates of picPhoto's parent. The test lines up only where those two origins
            // coincide.
            Point ptClient = this.PointToClient(ptCursor);
            if (this.picPhoto.Bounds.Contains(ptClient.X, ptClient.Y))
            {
                //鼠标在照片上，显示编辑、删除
                if (this.lblPicEdit == null)
                {
                    // The edit label is built once, on the first tick that finds the cursor over
                    // the photo. Later ticks only show it and bring it to the front.
                    this.lblPicEdit = new Label();
                    this.lblPicEdit.Text = "编辑";
                    this.lblPicEdit.Font = new Font("微软雅黑", 9f, FontStyle.Underline);
                    this.picPhoto.SendToBack();
                    this.lblPicEdit.BackColor = Color.Transparent;
                    // Setting Parent to picPhoto and then adding the label to grbPatient.Controls
                    // moves it, so grbPatient ends up as its parent. The fixed Location is in
                    // grbPatient's coordinates and does not follow the photo if the photo moves.
                    this.lblPicEdit.Parent = this.picPhoto;
                    this.lblPicEdit.Location = new Point(1080, 170);
                    this.grbPatient.Controls.Add(this.lblPicEdit);
                    this.lblPicEdit.Width = 35;
                    this.lblPicEdit.Height = 15;
                    this.lblPicEdit.BackColor = Color.FromArgb(145, 145, 145);
                    this.lblPicEdit.ForeColor = Color.White;
                    // The click handler is attached only here at creation, so it is wired exactly
                    // once per label.
                    this.lblPicEdit.Click += new EventHandler(lblPicEdit_Click);
                    this.lblPicEdit.BringToFront();
                }
                else
                {
                    this.lblPicEdit.Visible = true;
                    this.lblPicEdit.BringToFront();
                }
                if (this.lblPicDel == null)
                {
                    // Built lazily like the edit label, with the same size and colours, and placed
                    // to its right in grbPatient's coordinates.
                    this.lblPicDel = new Label();
                    this.lblPicDel.Text = "删除";
                    this.lblPicDel.Font = new Font("微软雅黑", 9f, FontStyle.Underline);
                    this.picPhoto.SendToBack();
                    this.lblPicDel.BackColor = Color.Transparent;
                    this.lblPicDel.Parent = this.picPhoto;
                    this.lblPicDel.Location = new Point(1124, 170);
                    this.lblPicDel.BackColor = Color.FromArgb(145, 145, 145);
                    this.lblPicDel.ForeColor = Color.White;
                    this.lblPicDel.Width = 35;
                    this.lblPicDel.Height = 15;
                    this.grbPatient.Controls.Add(this.lblPicDel);
                    this.lblPicDel.Click += new EventHandler(lblPicDel_Click);
                    this.lblPicDel.BringToFront();
                }
                else
                {
                    this.lblPicDel.BringToFront();
                    this.lblPicDel.Visible = true;
                }
                // While hovered, the picture box shows the picEnt resource regardless of any
                // stored photo.
                this.picPhoto.Image = Properties.Resources.picEnt;
            }
            else
            {
                // On leaving, both photo labels are hidden but kept for reuse on the next hover.
                if (this.lblPicEdit != null)
                {
                    this.lblPicEdit.Visible = false;
                    this.lblPicEdit.SendToBack();
                }
                if (this.lblPicDel != null)
                {
                    this.lblPicDel.SendToBack();
                    this.lblPicDel.Visible = false;
                }
                // With no stored photo in picImage, the picOut placeholder is shown; otherwise the
                // stored photo is put back.
                if (picImage == null)
                {
                    this.picPhoto.Image = Properties.Resources.picOut;
                }
                else
                {
                    this.picPhoto.Image = picImage;
                }

                // The fingerprint is tested only when the cursor is not over the photo, because
                // this check sits in the photo's else branch.
                if (this.picFinger.Bounds.Contains(ptClient.X, ptClient.Y))
                {
                    //鼠标在指纹上，显示编辑、删除
                    if (this.lblFigEdit == null)
                    {
                        // Built once on the first fingerprint hover and then only shown or hidden,
                        // mirroring the photo labels.
                        this.lblFigEdit = new Label();
                        this.lblFigEdit.Text = "编辑";
                        this.lblFigEdit.Font = new Font("微软雅黑", 9f, FontStyle.Underline);
                        this.picFinger.SendToBack();
                        this.lblFigEdit.BackColor = Color.Transparent;
                        this.lblFigEdit.Parent = this.picFinger;
                        this.lblFigEdit.Location = new Point(1175, 170);
                        this.grbPatient.Controls.Add(this.lblFigEdit);
                        this.lblFigEdit.Width = 35;
                        this.lblFigEdit.Height = 15;
                        this.lblFigEdit.BackColor = Color.FromArgb(145, 145, 145);
                        this.lblFigEdit.ForeColor = Color.White;
                        this.lblFigEdit.Click += new EventHandler(figeEdit_Click);
                        this.lblFigEdit.BringToFront();
                    }
                    else
                    {
                        this.lblFigEdit.Visible = true;
                        this.lblFigEdit.BringToFront();
                    }
                    if (this.lblFigDel == null)
                    {
                        this.lblFigDel = new Label();
                        this.lblFigDel.Text = "删除";
                        this.lblFigDel.Font = new Font("微软雅黑", 9f, FontStyle.Underline);
                        this.picPhoto.SendToBack();
                        this.lblFigDel.BackColor = Color.Transparent;
                        this.lblFigDel.Parent = this.picFinger;
                        this.lblFigDel.Location = new Point(1217, 170);
                        this.lblFigDel.BackColor = Color.FromArgb(145, 145, 145);
                        this.lblFigDel.ForeColor = Color.White;
                        this.lblFigDel.Width = 35;
                        this.lblFigDel.Height = 15;
                        this.grbPatient.Controls.Add(this.lblFigDel);
                        this.lblFigDel.Click += new EventHandler(figeDel_Click);
                        this.lblFigDel.BringToFront();
                    }
                    else
                    {
                        this.lblFigDel.BringToFront();
                        this.lblFigDel.Visible = true;
                    }
                    // While hovered, the fingerprint box shows the finer_Enter resource instead of
                    // any stored fingerprint.
                    this.picFinger.Image = Properties.Resources.finer_Enter;
                }
                else
                {
                    if (this.lblFigEdit != null)
                    {
                        this.lblFigEdit.Visible = false;
                        this.lblFigEdit.SendToBack();
                    }
                    if (this.lblFigDel != null)
                    {
                        this.lblFigDel.Visible = false;
                        this.lblFigDel.SendToBack();
                    }
                    // With no stored fingerprint in FingImage, the finger_Out placeholder is
                    // shown; otherwise the stored image is restored.
                    if (FingImage == null)
                    {
                        this.picFinger.Image = Properties.Resources.finger_Out;
                    }
                    else
                    {
                        this.picFinger.Image = FingImage;
                    }
                }
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
        }

        private void m_Age_MouseClick(object sender, MouseEventArgs e)
        {
            // Selecting everything on click lets the next keystrokes replace the whole age instead
            // of inserting into it.
            this.m_Age.SelectAll();
        }

        private void m_txtOccupation_FocusNextControl(object sender, EventArgs e)
        {
            // Focus moves from the occupation field to the employer field.
            this.txtEmployer.Focus();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            ((clsController_Patient)this.objController).m_mthRegister();
        }

        private void txtMobile_TextChanged(object sender, EventArgs e)
        {
            string strText = this.txtMobile.Text;
            double dblValue;
            // TryParse accepts any text double accepts, such as "1e5" or "-5". It leaves dblValue
            // at 0 when parsing fails.
            bool blnIsNumber = double.TryParse(this.txtMobile.Text, out dblValue);
            // Any non-zero parsed value is remembered. Typing "138" stores "138"; typing "13x"
            // next fails to parse and is not blank, so the last branch puts "138" back.
            if (dblValue != 0d)
            {
                a = strText;
            }
            else if (strText.Length == 1 && dblValue == 0d && !blnIsNumber)
            {
                this.txtMobile.Text = "";
            }
            else if (strText.Length == 0)
            {
                this.txtMobile.Text = "";
            }
            else if (!blnIsNumber)
            {
                //非数字时恢复上次的输入
                this.txtMobile.Text = a;
                // After the old text is put back, the caret goes to its end so typing continues
                // from there. Setting Text raises this handler again with the restored value.
                this.txtMobile.SelectionStart = this.txtMobile.Text.Length;
                this.txtMobile.Focus();
            }
        }

        private void btnHealthCard_Click(object sender, EventArgs e)
        {
            // Opens the card reader dialog. Only a result of OK followed by lngRes equal to 3
            // loads data; any other lngRes shows a failure message, and a cancelled dialog does
            // nothing.
            frmReadVIPCard frmCard = new frmReadVIPCard(2, "", this.LoginInfo.m_strDepartmentID, "");
            if (frmCard.ShowDialog() == DialogResult.OK)
            {
                if (frmCard.lngRes == 3)
                {
                    // btnNew_Click runs first so the card data lands on a fresh form. The card's
                    // PatientCard is kept in m_strHealthID only after the controller has filled
                    // the boxes.
                    btnNew_Click(sender, e);
                    ((clsController_Patient)this.objController).m_HealthFillTextBox(frmCard.OutHealthCard);
                    m_strHealthID = frmCard.PatientCard;
                }
                else
                {
                    MessageBox.Show("获取健康卡信息失败！");
                }
            }
        }

        private void cobRegisterTypeID_m_evtChange(object sender, EventArgs e)
        {
            // Changing the register type moves focus to the address box.
            this.txtAddress.Focus();
        }
        #endregion

        #region 自定义的函数
        #region 方法
        public long m_lngQuickAddNewPatient(string p_strRegEmpID, string p_strPatientMobile, string p_strIDCard, string p_strPatientName, string p_strPatientSex, DateTime p_datPatientBirth, out string p_strPatientCardID)
        {
            // Thin pass-through to the controller. The new card number comes back through the out
            // parameter and the result code is returned unchanged.
            return ((clsController_Patient)this.objController).m_lngQuickAddNewPatient(p_strRegEmpID, p_strPatientMobile, p_strIDCard, p_strPatientName, p_strPatientSex, p_datPatientBirth, out p_strPatientCardID);
        }
        #endregion

        #region 病人登记基本信息前的查询
        private void txtOperatorid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter searches doctors matching the typed text; other keys do nothing here.
                FillDoc();
            }
        }

        private void txtSource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter searches departments matching the typed text.
                FillSource();
            }
            else
                return;
        }

        private void FillDoc()
        {
            ArrayList arrCodeList = new ArrayList();
            clsEmployeeVO[] objEmployeeVOs = null;
            this.m_lsvAllplan.Columns.Clear();
            // The expert and external-expert columns have width 0, so they are hidden but still
            // hold values on each row.
            this.m_lsvAllplan.Columns.Add("编号", 45, HorizontalAlignment.Left);
            this.m_lsvAllplan.Columns.Add("医生姓名", 80, HorizontalAlignment.Left);
            this.m_lsvAllplan.Columns.Add("拼音码", 60, HorizontalAlignment.Left);
            this.m_lsvAllplan.Columns.Add("是否专家", 0, HorizontalAlignment.Left);
            this.m_lsvAllplan.Columns.Add("是否外聘专家", 0, HorizontalAlignment.Left);
            m_lsvAllplan.ResumeLayout(false);

            this.m_lsvAllplan.Items.Clear();
            // Tag "0" marks the shared list as holding doctors for m_lsvAllplan_DoubleClick.
            this.m_lsvAllplan.Tag = "0";

            long lngRes = 0;
            #region 查询
            Inf_clsSvc_PatientBasicInfo_Query m_vboObjectSrvMtn = null;
            try
            {
                m_vboObjectSrvMtn = (Inf_clsSvc_PatientBasicInfo_Query)clsServiceProxyFactory.Create<Inf_clsSvc_PatientBasicInfo_Query>();
                // When a source department has been chosen, its id from txtSource.Tag narrows the
                // doctor search; otherwise that filter is passed as empty.
                if (this.txtSource.Tag != null)
                {
                    lngRes = m_vboObjectSrvMtn.m_lngGetOPDoctorList(null, "", this.txtOperatorid.Text.Trim(), this.txtSource.Tag.ToString(), "", out objEmployeeVOs,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    lngRes = m_vboObjectSrvMtn.m_lngGetOPDoctorList(null, "", this.txtOperatorid.Text.Trim(), "", "", out objEmployeeVOs,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                // A failed service call is only logged. lngRes stays 0, so nothing below runs and
                // the list stays empty.
                clsLogText objLogTextInfo = new clsLogText();
                objLogTextInfo.LogError("连接中间件clsSvc_PatientBasicInfo_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_vboObjectSrvMtn != null) m_vboObjectSrvMtn = null;
            }
            #endregion

            //找到医生列表准备填充
            if (lngRes > 0 && objEmployeeVOs != null)
            {
                // No matches leaves the list empty and the popup unopened.
                if (objEmployeeVOs.Length == 0)
                {
                }
                else if (objEmployeeVOs.Length == 1)
                {
                    // A single match fills the doctor box directly without opening the popup.
                    this.m_mthFillDoc(objEmployeeVOs[0]);
                }
                else
                {
                    ListViewItem objListViewItem = null;
                    for (int i = 0; i < objEmployeeVOs.Length; i++)
                    {
                        // Rows are kept unique by strEmpNO, keeping the first occurrence. Records
                        // A, B, A produce two rows.
                        if (arrCodeList.IndexOf(objEmployeeVOs[i].strEmpNO) > -1)
                        {
                            continue;
                        }
                        else
                        {
                            objListViewItem = new ListViewItem(objEmployeeVOs[i].strEmpNO);
                            objListViewItem.SubItems.Add(objEmployeeVOs[i].strName);
                            objListViewItem.SubItems.Add(objEmployeeVOs[i].strPYCode);
                            objListViewItem.SubItems.Add(objEmployeeVOs[i].strIsExpert);
                            objListViewItem.SubItems.Add(objEmployeeVOs[i].strIsExternalExpert);
                            // strOfficePhone is trimmed and compared with "0" to choose the row
                            // colour.
                            if (objEmployeeVOs[i].strOfficePhone.Trim() == "0")
                            {
                                //差别专家如果没有加挂号费的，进行背景色标志
                                objListViewItem.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                            }
                            // The whole employee record rides in Tag, so a double-click can read
                            // its strEmpID.
                            objListViewItem.Tag = objEmployeeVOs[i];
                            m_lsvAllplan.Items.Add(objListViewItem);
                            arrCodeList.Add(objEmployeeVOs[i].strEmpNO);
                        }
                    }
                    arrCodeList.Clear();
                    arrCodeList = null;
                    // If duplicates collapse to a single row, that row is filled directly just
                    // like a single match.
                    if (this.m_lsvAllplan.Items.Count == 1)
                    {
                        clsEmployeeVO ObjEmployeevo = m_lsvAllplan.Items[0].Tag as clsEmployeeVO;
                        m_mthFillDoc(ObjEmployeevo);
                    }
                    else
                    {
                        // Otherwise the popup opens under the doctor box with the first row
                        // selected and the list focused.
                        this.m_ShowDept(this.txtOperatorid);
                        this.m_lsvAllplan.Items[0].Selected = true;
                        this.m_lsvAllplan.Select();
                    }
                }
            }
        }

        private void m_mthFillDoc(clsEmployeeVO objResultArr)
        {
            // The box shows the doctor's name while its Tag and strSelectedOperatorId hold
            // strEmpID; the name is kept in strSelectedOperatorName.
            this.txtOperatorid.Text = objResultArr.strName;
            this.txtOperatorid.Tag = objResultArr.strEmpID;
            strSelectedOperatorId = objResultArr.strEmpID;
            strSelectedOperatorName = objResultArr.strName;
        }

        private void FillSource()
        {
            clsDepartmentVO[] objResultArr = null;

            //构建列表的view
            this.m_lsvAllplan.Columns.Clear();
            this.m_lsvAllplan.Columns.Add("编号", 50, HorizontalAlignment.Left);
            this.m_lsvAllplan.Columns.Add("科室名称", 90, HorizontalAlignment.Left);
            this.m_lsvAllplan.Columns.Add("拼音码", 60, HorizontalAlignment.Left);

            m_lsvAllplan.ResumeLayout(false);

            //防止跳动
            this.m_lsvAllplan.Items.Clear();

            //标志点击的是来源
            this.m_lsvAllplan.Tag = "1";


            long lngRes = 0;
            #region 查询在院科室
            Inf_clsSvc_PatientBasicInfo_Query m_vboObjectSrvMtn = null;
            try
            {
                m_vboObjectSrvMtn = (Inf_clsSvc_PatientBasicInfo_Query)clsServiceProxyFactory.Create<Inf_clsSvc_PatientBasicInfo_Query>();
                // "%" is appended so the typed text is sent as a prefix pattern; typing "nk" sends
                // "nk%".
                lngRes = m_vboObjectSrvMtn.m_lngGetOPDeptListByDate(null, "1", this.txtSource.Text.Trim() + "%", out objResultArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // A failed call is only logged, and lngRes stays 0 so no departments load.
                clsLogText objLogTextInfo = new clsLogText();
                objLogTextInfo.LogError("连接中间件clsSvc_PatientBasicInfo_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_vboObjectSrvMtn != null) m_vboObjectSrvMtn = null;
            }
            #endregion

            //加载科室
            if (lngRes > 0 && objResultArr != null)
            {
                if (objResultArr.Length == 0)
                {
                }
                else
                {
                    //一个结果直接填充
                    if (objResultArr.Length == 1)
                    {
                        // A single department fills the source box directly; its id goes to the
                        // box's Tag and to strSelectedSourceId.
                        txtSource.Text = objResultArr[0].strDeptName;
                        txtSource.Tag = objResultArr[0].strDeptID;
                        strSelectedSourceId = objResultArr[0].strDeptID;
                        strSelectedSourceName = objResultArr[0].strDeptName;
                    }
                    else//多个结果弹出选择界面
                    {
                        ListViewItem objListViewItem = null;
                        // Unlike the doctor list, departments are not de-duplicated. The first
                        // column shows strShortNo and the full record is kept in Tag.
                        for (int i = 0; i < objResultArr.Length; i++)
                        {
                            objListViewItem = new ListViewItem(objResultArr[i].strShortNo);
                            objListViewItem.SubItems.Add(objResultArr[i].strDeptName);
                            objListViewItem.SubItems.Add(objResultArr[i].strPYCode);
                            objListViewItem.Tag = objResultArr[i];
                            m_lsvAllplan.Items.Add(objListViewItem);
                        }
                        // The popup opens under the source box with the first row selected and the
                        // list focused.
                        this.m_ShowDept(this.txtSource);
                        this.m_lsvAllplan.Items[0].Selected = true;
                        this.m_lsvAllplan.Select();
                    }
                }
            }
        }
        public void m_ShowDept(object sender)
        {
            // The list is made visible again here, because a double-click choice hides the list
            // itself with Hide.
            this.m_lsvAllplan.Visible = true;
            // Adding the panel to the form's Controls moves it there from any earlier parent, so
            // it can float above every group box.
            this.FindForm().Controls.Add(this.m_pnlAllPlan);
            //将坐标转换到this.FindForm的， 原点是在工作区域左上角
            Point mCalculateChildPoint = ((TextBox)sender).Parent.PointToScreen(((TextBox)sender).Location);
            // Shifting by the box's height puts the panel's top-left corner just under the box's
            // bottom edge.
            mCalculateChildPoint.Offset(0, ((TextBox)sender).Height);
            mCalculateChildPoint = this.FindForm().PointToClient(mCalculateChildPoint);
            m_pnlAllPlan.Location = mCalculateChildPoint;
            this.m_pnlAllPlan.Visible = true;
            // The panel's Tag records which box opened it, by control name.
            this.m_pnlAllPlan.Tag = ((TextBox)sender).Name;
            m_pnlAllPlan.BringToFront();

        }

        private void m_lsvAllplan_Leave(object sender, EventArgs e)
        {
            try
            {
                // Losing focus hides the whole panel; any exception while hiding is swallowed.
                this.m_pnlAllPlan.Visible = false;
            }
            catch { }
        }

        private void m_lsvAllplan_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no selected row is ignored.
            if (this.m_lsvAllplan.SelectedItems.Count < 1)
            {
                return;
            }
            // The Tag set by FillDoc or FillSource decides the target. Column 1 holds the name,
            // and the record in the row's Tag supplies the id.
            if (this.m_lsvAllplan.Tag.ToString() == "0")//医生
            {
                clsEmployeeVO m_objEmployee = this.m_lsvAllplan.SelectedItems[0].Tag as clsEmployeeVO;
                this.txtOperatorid.Text = m_lsvAllplan.SelectedItems[0].SubItems[1].Text.Trim();
                this.txtOperatorid.Tag = m_objEmployee.strEmpID;
                strSelectedOperatorId = m_objEmployee.strEmpID;
                strSelectedOperatorName = m_lsvAllplan.SelectedItems[0].SubItems[1].Text.Trim();
                // Hide affects only the list; the panel itself is hidden when the list loses
                // focus.
                m_lsvAllplan.Hide();
            }
            else if (this.m_lsvAllplan.Tag.ToString() == "1")//科室
            {
                // Department rows carry a department record in Tag, so the department id comes
                // from there.
                clsDepartmentVO m_objDeptInfo = this.m_lsvAllplan.SelectedItems[0].Tag as clsDepartmentVO;
                this.txtSource.Text = m_lsvAllplan.SelectedItems[0].SubItems[1].Text.Trim();
                this.txtSource.Tag = m_objDeptInfo.strDeptID;
                strSelectedSourceId = m_objDeptInfo.strDeptID;
                strSelectedSourceName = m_lsvAllplan.SelectedItems[0].SubItems[1].Text.Trim();
                m_lsvAllplan.Hide();
            }
        }
        #endregion
        #region "窗体加载后开窗口"
        private void linkOpenDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the patient detail window through m_mthPatientDetailInfo.
            this.m_mthPatientDetailInfo();
        }
        #endregion
        #region 窗体加载后,单据关闭
        private void frmPatient_Shown(object sender, EventArgs e)
        {
            // Calling the link handler with null arguments opens the detail window as soon as the
            // form is first shown.
            this.linkOpenDetail_LinkClicked(null, null);
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {
            // Draws a solid light-gray one-pixel border around panel7's client area on each
            // repaint.
            ControlPaint.DrawBorder(e.Graphics, this.panel7.ClientRectangle, Color.FromArgb(205, 205, 205), ButtonBorderStyle.Solid);
        }
        #endregion
        #endregion
        #region 电子健康码

        private void btnElecHealthCode_Click(object sender, EventArgs e)
        {
            ((clsController_Patient)this.objController).m_mthCreateElecHealthCode();
        }

        private void btnUpdateCode_Click(object sender, EventArgs e)
        {
            ((clsController_Patient)this.objController).m_mthUpdateElecHealthCode();
        }

        #region 导出数据
        private void btnExportOut_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #region 导入数据
        //开始导入
        private void btnExportIn_Click(object sender, EventArgs e)
        {
            // The import form receives the pay type table from cobPaytypeid. An OK result triggers
            // nothing further here.
            frmInsItemImport MyFrm = new frmInsItemImport();
            MyFrm.dtPaytypeid = this.cobPaytypeid.m_GetDataTable;
            if (MyFrm.ShowDialog() == DialogResult.OK)
            { }
        }
        #endregion
        #endregion
        #region 下载数据
        private void btnExportOut_Click_1(object sender, EventArgs e)
        {
            // With an empty grid the save dialog is never opened.
            if (this.m_dtgPatient.Rows.Count > 0)
            {
                m_objSave.DefaultExt = "xls";
                m_objSave.Filter = "Excel文件(*.xls)|*.xls";
                if (m_objSave.ShowDialog() == DialogResult.OK)
                {
                    clsExcelExporterNPOI myConvert = new clsExcelExporterNPOI();
                    DataSet MyDataset = new DataSet();
                    // The grid's DataSource must be a DataView, or the cast throws. ToTable takes
                    // the view's current rows and column order into a new table for the exporter.
                    DataTable DT = ((DataView)this.m_dtgPatient.DataSource).ToTable().Copy();
                    MyDataset.Tables.Add(DT);
                    myConvert.DataSource = MyDataset;
                    // Success is announced only when the exporter returns true; a false result
                    // shows no message.
                    if (myConvert.m_mthExport(m_objSave.FileName))
                        clsMessageBox.Show("导出成功");
                }
            }
        }
        #endregion

    }
}
