/*
 * Handles the input side of the patient registration form: event handlers filter and normalise
 * what the user types or picks, then pass lookups, queries and edits to objController, which owns
 * m_dtbPatient and the data work. Picking a patient from a list, from the grid or by ID lookup
 * fills the edit controls and switches btnSave's caption between "保存 F2" and "修改 F2"; other key
 * handlers read that caption to decide where Enter moves focus. Many rules branch on the global
 * m_enmHjalriria value or on system settings read through clsGlobalParameterSettingTool. Helpers
 * here also read an ID card through an external process, look up an accounting unit through a
 * service proxy, derive birth date, age and sex from an ID number, and read a printer name from a
 * local XML file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using System.Text.RegularExpressions;

using Valrilor.ElectronicInvoice.ManagementAgent;
using Valrilor.ElectronicInvoice.ValueObject.basic.cloudControl;
using Newtonsoft.Json;

namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmPatient : frmMDI_Child_Base
    {
        /// <summary>
        /// Copies the first selected list row into the edit fields by fixed column position: 2
        /// insurance number, 3 name, 4 sex name, 5 birth date, 6 ID card, 7 mobile, 8 address.
        /// Reordering the list columns breaks this mapping.
        /// </summary>
        private void lsvPatient_Click(object sender, EventArgs e)
        {
            if (lsvPatient.SelectedItems.Count > 0)
            {
                this.txtPatientName.Text = lsvPatient.SelectedItems[0].SubItems[3].Text;
                this.txtAddress.Text = lsvPatient.SelectedItems[0].SubItems[8].Text;
                this.txtPhone.Text = lsvPatient.SelectedItems[0].SubItems[7].Text; //手机
                this.txtInsuranceID.Text = lsvPatient.SelectedItems[0].SubItems[2].Text;
                this.txtIDCard.Text = lsvPatient.SelectedItems[0].SubItems[6].Text;

                // The list shows the sex as a name, but cboSex is bound by id, so the controller
                // maps the trimmed name to its id before it is assigned to SelectedValue.
                string strSexName = lsvPatient.SelectedItems[0].SubItems[4].Text.ToString().Trim();
                //显示来自数据库的性别名称
                string strSexNaId = "";
                strSexNaId = objController.m_strGetSexId(strSexName);
                cboSex.SelectedValue = strSexNaId;
                this.m_dtpBirthDate.Text = lsvPatient.SelectedItems[0].SubItems[5].Text;
                // Keeps the name as loaded in the Tag, the same way m_mthLoadPatInfo does when a
                // lookup finds an existing patient.
                this.txtPatientName.Tag = this.txtPatientName.Text;

                // Switches the save button into modify mode; cboSex_KeyPress and
                // comBloodType_KeyPress check for "保存" in this caption to tell new registrations
                // from edits.
                this.btnSave.Text = "修改 F2";
            }
        }

        private void cobStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            objController.m_RevokeRecord();
        }

        private void m_txtFieltValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press moves the grid back to its first row, so a new query never starts
            // from a stale position.
            if (this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Count > 0)
            {
                this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Position = 0;
            }

            // Only Enter runs the query; the radio buttons pick fuzzy ("模糊查询") or exact ("精确查询")
            // matching, and if neither is checked nothing runs.
            if (e.KeyChar == '\r')
            {
                if (this.m_rdbBlrQue.Checked)
                    objController.m_SetDatagrid("模糊查询",null);

                if (this.m_rdbNicetyQue.Checked)
                    objController.m_SetDatagrid("精确查询",null);
            }
        }
        /// <summary>
        /// Opens the current grid row for editing by its PATIENTID_CHR value and then returns to
        /// the first tab. The principal passed on is always null.
        /// </summary>
        private void m_dtgPatient_DoubleClick(object sender, EventArgs e)
        {
            IPrincipal userInfo = null;

            if (this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Count > 0)
            {
                string strPatientId = ((DataRowView)this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Current)["PATIENTID_CHR"].ToString(); ;
                objController.m_lngEditPatient(userInfo, strPatientId);
            }

            this.tCtPatient.SelectedIndex = 0;
        }

        /// <summary>
        /// When Pid is set, the query tab (index 1) is blocked. Setting SelectedIndex back to 0
        /// raises this handler again with index 0, which focuses txtPatientid before the warning is
        /// shown.
        /// </summary>
        private void tCtPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            //HIS共享，查询患者信息选项卡屏蔽
            if(this.Pid != "")
            {
                if (((TabControl)sender).SelectedIndex == 1)
                {
                    ((TabControl)sender).SelectedIndex = 0;
                    MessageBox.Show("当前系统设置为不能检索别的患者信息。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (((TabControl)sender).SelectedIndex == 1)
            {
                // Both controls are selected one after the other, so cmbRQFL ends up with the
                // focus.
                this.cobPaytypeid.Select();
                this.cmbRQFL.Select();
            }
            else
            {
                this.txtPatientid.Select();
            }
        }

        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Allows only digits, letters of either case, backspace, '@' and '.'; any other key is
            // swallowed by setting Handled.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && !Char.IsUpper(e.KeyChar) && !Char.IsLower(e.KeyChar) && e.KeyChar != '@' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 根据编码规则输出病人ID
        /// </summary>
        /// <returns></returns>
        private String m_mthGetString(String p_strTemp)
        {
            // Extracts the part of p_strTemp between its first two non-digit characters. Trace
            // "12A345B67": 'A' sets the start to 2, 'B' sets the end to 6, and 6-2-1=3 gives
            // Substring(3,3)="345".
            String l_strReturn = String.Empty;
            // Lookup list of the ten digit strings "0".."9"; any character not in it counts as a
            // separator.
            List<String> l_lstSplit = new List<string>();
            int l_iCount, l_iCountFirstRight, l_iCountSecondRight;
            for(int l_iIndex = 0; l_iIndex < 10; l_iIndex ++)
            {
                l_lstSplit.Add(l_iIndex.ToString());
            }
            l_iCount = 0;//统计非字符出现次数           
            // Both positions start at 1, and the final branch checks for exactly this pair to
            // detect "no separator seen".
            l_iCountFirstRight = 1;
            l_iCountSecondRight = 1;
            foreach(char l_chrIndex in p_strTemp)
            {
                if(!(l_lstSplit.Contains(l_chrIndex.ToString())))
                {
                    l_iCount ++;
                    //得到开始位置的索引
                    if(l_iCount == 1)
                    {
                        // IndexOf returns the first occurrence of this character anywhere in the
                        // string, which is the current position because it is the first non-digit.
                        l_iCountFirstRight = p_strTemp.IndexOf(l_chrIndex);
                    }
                        //得到结束位置的索引
                    else if(l_iCount == 2)
                    {
                        // The search starts at index 1, so a second separator equal to the first
                        // is found after position 0.
                        l_iCountSecondRight = p_strTemp.IndexOf(l_chrIndex, 1);
                    }
                        //超过两个非数字
                    else
                    {
                        // A third non-digit ends the scan; only the first two separators are used.
                        break;
                    }                        
                    
                }
            }
            if((l_iCountSecondRight - l_iCountFirstRight - 1) > 0)
            {
                l_strReturn = p_strTemp.Substring(l_iCountFirstRight + 1, (l_iCountSecondRight - l_iCountFirstRight - 1));
            }
            else if((l_iCountSecondRight - l_iCountFirstRight - 1 == 0))
            {
                l_strReturn = p_strTemp.Substring(l_iCountFirstRight + 1);
            }
            else
            {
                // With no separator at all, e.g. "12345", both values are still 1 and the whole
                // input is returned; otherwise, e.g. "12345A" (start 5, end 1), the digits before
                // the separator are returned: "12345".
                if(l_iCountFirstRight == 1 && l_iCountSecondRight == 1)
                {
                    l_strReturn = p_strTemp;
                }
                else
                    l_strReturn = p_strTemp.Substring(0, l_iCountFirstRight);
            }
            return l_strReturn;
        }

        /// <summary>
        /// Loads the patient whose card ID is in txtPatientid and sets up the form for the result
        /// code returned by objController.m_QulForCare.
        /// </summary>
        private void m_mthLoadPatInfo()
        {
            //读磁卡时如果读长ID需要转换掉主索引前面的0
            //重构改变由条码生成器类进行处理
            if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TianJin_BYSY)
            {
                //添加判断语句，防止初次挂号时ID卡的不合法转换
                if (txtPatientid.Text.Trim().ToString().Length > 14)
                {
                    #region 添加改变方法(条码13位)
                    // For TianJin_BYSY, IDs longer than 14 characters are converted by the
                    // controller before the lookup; shorter IDs, such as one typed at a first
                    // registration, are left unchanged.
                    objController.m_lngGetPatientCardid();
                    #endregion
                }
            }
            long l_lngReturAge = objController.m_QulForCare();
            objController.m_Orientation();

            // Code 0 puts the form in modify mode and keeps the loaded name in the Tag; the
            // Hebei_WSYJB setup sends focus to cmbRQFL, all others move on with a TAB key.
            if (l_lngReturAge == 0)
            {
                this.txtPatientName.Tag = this.txtPatientName.Text;

                this.btnSave.Text = "修改 F2";

                //病人信息需要修改则把光标放在收费情况上
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Hebei_WSYJB)
                {
                    this.cobPaytypeid.Focus();   //有个checkbox 焦点要跳到这
                    this.cmbRQFL.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
            else if (l_lngReturAge == 1)
            {
                this.btnSave.Text = "保存 F2";

                if (blYBCardRead)
                {
                    if (clsCPYBPatientInfo != null)
                    {
                        objController.m_mthFillTextBox(clsCPYBPatientInfo);
                    }

                    // The card flag and data are cleared after one use, so a later lookup cannot
                    // refill the form from an old card read.
                    blYBCardRead = false;
                    clsCPYBPatientInfo = null;
                }
                else
                {
                    objController.ResetOne();
                }
                // Focus and Select are called on three controls in a row; only the last one,
                // cmbRQFL, keeps the focus.
                this.cobPaytypeid.Focus();
                this.cobPaytypeid.Select();
                this.cobRegisterTypeID.Focus();
                this.cobRegisterTypeID.Select();
                this.cmbRQFL.Focus();
                this.cmbRQFL.Select();
            }
            else
            {
                this.cobPaytypeid.Focus();   //有个checkbox 焦点要跳到这
                this.cmbRQFL.Focus();
            }
        }

        /// <summary>
        /// Toggles between two layouts. When m_blnDetail is set, the query tab page is re-added if
        /// missing and gpbParticular is moved into the edit page; otherwise the form is maximised.
        /// The flag is flipped at the end, so the next click takes the other branch.
        /// </summary>
        public void btnParticular_Click(object sender, EventArgs e)
        {
            if (m_blnDetail) //详细
            {
                // Guards against adding m_tPgQulPatient twice when the control already has two
                // pages.
                if (this.tCtPatient.TabPages.Count < 2)
                    this.tCtPatient.TabPages.Add(m_tPgQulPatient);
                this.m_tPgEditPatient.Controls.Add(this.gpbParticular);

                m_SetVissible(true);
                label35.Focus();
            }
            else //简单
            {
                this.WindowState = FormWindowState.Maximized;
                m_SetVissible(true);
                label19.Focus();
            }
            m_mthPatientDetailInfo();
            m_blnDetail = !m_blnDetail;
        }

        /// <summary>
        /// add interface method of right2 aim to some table needed.ig：cobPaytypeid.
        /// </summary>
        public void cobPaytypeid_m_evtChange(object sender, EventArgs e)
        {

            objController.selectType();

            // Tag must be set before this handler runs; a null Tag makes ToString throw.
            string id = this.cobPaytypeid.Tag.ToString();
            // The ID card number becomes required (asterisk in the label, included in tab order)
            // for the strZalranexID pay type, for BeiJing_University_Third_Hjalriria when the
            // insurance field Tag is "2", or when m_blnIsMustInput("8") reports it as a required
            // field.
            if (id == this.strZalranexID)
            {
                this.lbIDCard.Text = "*身份证号：";
                this.txtIDCard.TabStop = true;
            }
            else
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.BeiJing_University_Third_Hjalriria
                && this.txtInsuranceID.Tag != null && this.txtInsuranceID.Tag.ToString() == "2")
                {
                    this.lbIDCard.Text = "*身份证号：";
                    this.txtIDCard.TabStop = true;
                }
                else
                {
                    if (this.m_blnIsMustInput("8")) //必须输入身份证号
                    {
                        this.lbIDCard.Text = "*身份证号：";
                        this.txtIDCard.TabStop = true;
                    }
                    else
                    {
                        this.lbIDCard.Text = "身份证号：";
                        this.txtIDCard.TabStop = false;
                    }
                }
            }

            // Only for BeiJing_University_Third_Hjalriria without the
            // FourthKind_Long_Longhua_Midalix variant: a pay type whose text starts with "省" shows
            // the unit code field, any other hides it.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria
                == jalmeDor.Base.Global.Data.enmHjalriria.BeiJing_University_Third_Hjalriria 
                && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.FourthKind_Long_Longhua_Midalix))
            {
                if (this.cobPaytypeid.txtValuse.StartsWith("省"))
                {
                    m_mthShowGovOrgCode();
                }
                else
                {
                    m_mthHideGovOrgCode();
                }
            }

            // The district list is left as it is only when the pay type text contains "区" and the
            // list has items; in every other case it is hidden, unchecked and its label cleared.
            if (this.cobPaytypeid.txtValuse.Contains("区") && m_lsvDistrict.Items.Count > 0)
            {
            }
            else
            {
                m_lsvDistrict.Visible = false;
                // Unchecking an item removes it from CheckedItems, so the index is stepped back
                // and the loop keeps reading position 0 until nothing is checked.
                for (int l_iIndex = 0; l_iIndex < m_lsvDistrict.CheckedItems.Count; l_iIndex++)
                {
                    m_lsvDistrict.CheckedItems[l_iIndex].Checked = false;
                    l_iIndex--;
                }
                lblDistrict.Text = "";
                // Focus goes to the insurance number if it can take input, otherwise to
                // dtpFirstDate.
                if (this.txtInsuranceID.Enabled)
                {
                    this.txtInsuranceID.Focus();
                }
                else
                {
                    this.dtpFirstDate.Focus();
                }
            }
        }

        /// <summary>
        /// Creates the unit code label and text box on first use, hidden, inside grbPatient, then
        /// shows them by shrinking and shifting the pay type and insurance controls.
        /// </summary>
        internal void m_mthShowGovOrgCode()
        {
            if (txtGovOrgCode == null)
            {
                txtGovOrgCode = new TextBox();
                labGovOrgCode = new Label();
                labGovOrgCode.Text = "单位代码";
                labGovOrgCode.Width = 63;
                grbPatient.Controls.Add(txtGovOrgCode);
                grbPatient.Controls.Add(labGovOrgCode);

                txtGovOrgCode.Visible = false;
                labGovOrgCode.Visible = false;
            }
            // The Visible check keeps the layout shifts from being applied twice;
            // m_mthHideGovOrgCode reverses exactly these deltas (82, 30, 100, 100), so the two
            // must be changed together.
            if (!txtGovOrgCode.Visible)
            {
                txtGovOrgCode.Visible = true;
                labGovOrgCode.Visible = true;
                cobPaytypeid.Width -= 82;
                txtInsuranceID.Width -= 30;
                lbInsuranceID.Left -= 100;
                txtInsuranceID.Left -= 100;

                labGovOrgCode.Top = lbInsuranceID.Top;
                txtGovOrgCode.Top = txtInsuranceID.Top;
                // Places the label 2 pixels right of the insurance box and the text box 1 pixel
                // after the label, on the same rows, and puts the box right after the insurance
                // box in tab order.
                labGovOrgCode.Left = txtInsuranceID.Left + txtInsuranceID.Width + 2;
                txtGovOrgCode.Left = labGovOrgCode.Left + labGovOrgCode.Width + 1;
                txtGovOrgCode.Width = txtInsuranceID.Width - 28;
                txtGovOrgCode.TabIndex = txtInsuranceID.TabIndex + 1;
            }
        }

        /// <summary>
        /// Does nothing unless the unit code controls exist and are shown, so calling it repeatedly
        /// cannot widen or move the controls more than once.
        /// </summary>
        internal void m_mthHideGovOrgCode()
        {
            if (txtGovOrgCode != null && txtGovOrgCode.Visible)
            {
                txtGovOrgCode.Visible = false;
                labGovOrgCode.Visible = false;
                cobPaytypeid.Width += 82;
                txtInsuranceID.Width += 30;
                lbInsuranceID.Left += 100;
                txtInsuranceID.Left += 100;
            }
        }

        private void cboSex_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cboIsemployee_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 功能说明：离开控件时议病人在卡里的门诊号补全之后给赋值到ID号码中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPatientid_Leave(object sender, EventArgs e)
        {
            // For TianJin_BYSY, values of 10 characters or fewer, including an empty one, are
            // passed through clsPatientCardTool.m_strGetPatientCard, and longer ones stay
            // unchanged; for other setups any non-empty value is converted.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TianJin_BYSY)
            { 
                #region 改变号码(条码10位)
                //只有小于10位的时候才进行判断，否则就直接将值传递
                if (!(txtPatientid.Text.Trim().Length > 10))
                 {
                     txtPatientid.Text = clsPatientCardTool.m_strGetPatientCard(txtPatientid.Text.Trim());
                }
                 #endregion
            }
            else
            {
                if (txtPatientid.Text.Trim().Length > 0)
                {
                    txtPatientid.Text = clsPatientCardTool.m_strGetPatientCard(txtPatientid.Text.Trim()); ;
                }
            }
            // Card reading is stopped every time the ID field loses focus, whichever branch ran.
            m_mthStopReadCard();
        }

        /// <summary>
        /// Runs the patient search. At least one of name, telephone, patient card or txtCardID2
        /// must be filled, otherwise a message is shown and nothing is queried.
        /// </summary>
        private void buttonXP1_Click( object sender, EventArgs e )
        {
            if(string.IsNullOrEmpty( this.txtName.Text ) && string.IsNullOrEmpty( this.txtTelphone.Text )
                && string.IsNullOrEmpty( this.txtPatientCard.Text ) && string.IsNullOrEmpty( txtCardID2.Text ))
            {
                MessageBox.Show( this,"查询条件不能为空","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk );
                return;
            }
            try
            {
                // With query field index 1 (patient number), the typed value is converted by the
                // card tool before searching.
                if(this.m_cobQry.SelectedIndex == 1) //门诊号
                {
                    if(this.m_txtFieltValue.Text.Trim().Length > 0)
                    {
                        this.m_txtFieltValue.Text = clsPatientCardTool.m_strGetPatientCard( this.m_txtFieltValue.Text.Trim() );
                    }
                }
                this.Cursor = Cursors.WaitCursor;
                if(m_dtgPatient.BindingContext[ objController.m_dtbPatient.DefaultView,null ].Count > 0)
                {
                    m_dtgPatient.BindingContext[ objController.m_dtbPatient.DefaultView,null ].Position = 0;
                }

                if(m_rdbBlrQue.Checked)
                    objController.m_SetDatagrid( "模糊查询",null );

                if(m_rdbNicetyQue.Checked)
                    objController.m_SetDatagrid( "精确查询",null );
            }
            catch(Exception eErr)
            {
                // The error is only shown; execution carries on, so the cursor below is reset
                // after both success and failure.
                MessageBox.Show( this,eErr.Message,"系统提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk );
            }
            this.Cursor = Cursors.Default;

        }

        public clstPatientPaytype_VO m_GetPatienVO
        {
            get
            {
                return objController.m_GetPatienVO;
            }
        }

        /// <summary>
        /// When auto card ID is checked, the ID box is greyed, cleared and disabled; the controller
        /// is reset and focus moved to the pay type only while isCheck is 0.
        /// </summary>
        private void m_cmbAutoGetCardID_CheckedChanged( object sender, EventArgs e )
        {
            if(m_cmbAutoGetCardID.Checked)
            {
                //textbox 变灰
                this.txtPatientid.BackColor = Color.FromArgb( 236,233,216 );
                //txtPatientid 清空
                this.txtPatientid.Text = "";
                //失效
                txtPatientid.Enabled = false;
                if(isCheck == 0)
                {
                    objController.Reset();
                    this.cobPaytypeid.Focus();
                }

            }
            else
            {
                this.txtPatientid.BackColor = Color.White;
                txtPatientid.Enabled = true;
                txtPatientid.Focus();
            }

        }

        private void comIFALLERGIC_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Any change of the allergy choice enables the description box, whatever value was
            // picked.
            this.ALLERGICDESC.Enabled = true;
            this.ALLERGICDESC.BackColor = Color.White;

        }

        /// <summary>
        /// Enter opens the sex dropdown and then moves focus: in save mode with m_blHIS set it goes
        /// to m_Age, otherwise to the pay type.
        /// </summary>
        private void cboSex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cboSex.DroppedDown = true;
                if (m_blHIS && this.btnSave.Text.Contains("保存"))
                {
                    this.m_Age.Focus();
                }
				else
					this.cobPaytypeid.Focus();
            }
        }

        private void txtPatientid_TextChanged(object sender, EventArgs e)
        {
            // The caret position is read before the text is rewritten so it can be restored
            // afterwards.
            int iCount = txtPatientid.SelectionStart; //取出之前光标的位置
            string regexStr = "[^0-9]";

            //取编码规则代码，如果为0，原功能不变，如果为1，则特殊处理
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                   "1711"
                   , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
            {
                txtPatientid.Text = System.Text.RegularExpressions.Regex.Replace(txtPatientid.Text, regexStr, "");
                // The value "99999" is treated specially: removing every character outside 0-8
                // turns it into an empty string.
                if (txtPatientid.Text.Length == 5 && Convert.ToInt64(txtPatientid.Text.Trim()) == 99999)
                {
                    string regexStr1 = "[^0-8]";
                    txtPatientid.Text = System.Text.RegularExpressions.Regex.Replace(txtPatientid.Text.TrimEnd(), regexStr1, ""); //不填写补零
                }
            }
            // Trace: typing "12a" with the caret at 3 leaves "12", and the caret goes to 2; typing
            // "123" at the end first sets 2 and then, since 3 equals the length, moves it back to
            // 3.
            if (iCount > 0)
            {
                txtPatientid.SelectionStart = iCount - 1;
            }
            if (iCount == txtPatientid.Text.Length)
            {
                txtPatientid.SelectionStart = iCount;
            }
        }

        private void txtIDCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Input filtering applies only to BeiJing_University_Third_Hjalriria; for other setups
            // every key is accepted.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.BeiJing_University_Third_Hjalriria)
            {
             
            //过滤全角字符
                if (e.KeyChar == ' ')
                {
                    // A space is suppressed by replacing it with the null character.
                    e.KeyChar = '\0';
                }
                else if (e.KeyChar == (Char)1)
                {
                    this.txtIDCard.SelectAll();
                }
                //过滤字符,不包括含X字符串
                else if (e.KeyChar != (Char)8 && e.KeyChar != (Char)3 && e.KeyChar != (Char)22 && e.KeyChar != '\r')
                {
                    string strIDCardTemp = e.KeyChar.ToString().Trim().ToUpper();
                    //先把中文括号（）替换成英文的()
                    strIDCardTemp = strIDCardTemp.Replace('（', '(').Replace('）', ')');
                    strIDCardTemp = ToDBC(strIDCardTemp);

                    // A character outside 0-9, letters, '(' , ')' and '*' shows a tip next to the
                    // box and is discarded.
                    if (!string.IsNullOrEmpty(strIDCardTemp) && strIDCardTemp != "" && Regex.IsMatch(strIDCardTemp, @"[^0-9a-z\(\)\*]", RegexOptions.IgnoreCase))
                    {
                        frmShowMessage_plus frmTip = new frmShowMessage_plus();
                        frmTip.m_mthShowByTextBox(txtIDCard, "输入字符非法，只能输入字符【0-9 A-Z * ()】。");
                        e.KeyChar = '\0';
                    }
                    else
                    {
                        // An accepted key is replaced by its converted form, e.g. 'x' becomes 'X';
                        // a value that trims to empty becomes the null character.
                        e.KeyChar = strIDCardTemp.Length > 0 ? Convert.ToChar(strIDCardTemp) : '\0';
                    }
                }
            }
        }

        private void comBloodType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the allergy choice in save mode with m_blHIS set, otherwise a TAB key
            // moves to the next control.
            if (e.KeyChar == '\r')
            {
                if (m_blHIS && this.btnSave.Text.Contains("保存"))
                {
                    this.comIFALLERGIC.Focus();
                }
				else
                    SendKeys.Send("{TAB}");
            }
        }

        private void comIFALLERGIC_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void ALLERGICDESC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the save button or to the nationality field, depending on
            // m_blnDetail.
            if (e.KeyChar == '\r')
            {
                if (m_blnDetail)
                {
                    this.btnSave.Focus();
                }
                else
                {
                    this.m_txtNationality.Focus();
                }
            }
        }

        private void txtHomepc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtHomepc.Focus();
            }
        }

        /// <summary>
        /// When the same patient is still in the form, identified by name, and the pay type name
        /// equals the one in OldPatient_VO, its stored pay number is put back into the insurance
        /// field.
        /// </summary>
        private void cobPaytypeid_Leave(object sender, EventArgs e)
        {
            //如果为当前患者且卡状态的付费情况相同 则自适应付费情况的支付卡号
            if (this.OldPatient_VO != null && this.OldPatient_VO.strPatientName == this.txtPatientName.Text.Trim())
            {
                if (this.OldPatient_VO.strPayTypeName == this.cobPaytypeid.txtValuse.Trim())
                {
                    this.txtInsuranceID.Text = this.OldPatient_VO.strPayTypeNO;
                }
            } 
        }

        /// <summary>
        /// Keeps at most one district checked. Unchecking the other items raises this event again
        /// for each of them, but those calls stop at the Checked test below.
        /// </summary>
        private void m_lsvDistrict_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (m_lsvDistrict.CheckedItems.Count > 1)
            {
                for (int l_iIndex = 0; l_iIndex < m_lsvDistrict.CheckedItems.Count; l_iIndex++)
                {
                    if (m_lsvDistrict.CheckedItems[l_iIndex] != e.Item)
                    {
                        m_lsvDistrict.CheckedItems[l_iIndex].Checked = false;
                    }
                }
            }
            if (e.Item.Checked)
            {
                // The Tag keeps a pair of the pay type text and the chosen district name.
                m_lsvDistrict.Tag = new string[2] { cobPaytypeid.Text, e.Item.SubItems[0].Text };
                // Hiding the list raises m_lsvDistrict_VisibleChanged, which copies the checked
                // district into lblDistrict.
                m_lsvDistrict.Visible = false;
                txtInsuranceID.Focus();
            }
        }

        private void m_lsvDistrict_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the item that is already checked just closes the list; otherwise every
            // check is cleared and the selected item is checked, and m_lsvDistrict_ItemChecked
            // then hides the list and moves focus.
            if (e.KeyChar == '\r')
            {
                if (m_lsvDistrict.CheckedItems.Count > 0
                    && m_lsvDistrict.SelectedItems.Count > 0)
                {
                    if (m_lsvDistrict.CheckedItems[0].Index == m_lsvDistrict.SelectedItems[0].Index)
                    {
                        m_lsvDistrict.Visible = false;
                        txtInsuranceID.Focus();
                        return;
                    }
                }
                // Same step-back loop as above: each uncheck shrinks CheckedItems, so position 0
                // is read until it is empty.
                for (int l_iIndex = 0; l_iIndex < m_lsvDistrict.CheckedItems.Count; l_iIndex++)
                {
                    m_lsvDistrict.CheckedItems[l_iIndex].Checked = false;
                    l_iIndex--;
                }
                if (this.m_lsvDistrict.SelectedItems.Count > 0)
                    this.m_lsvDistrict.SelectedItems[0].Checked = true;
            }
        }

        private void m_lsvDistrict_VisibleChanged(object sender, EventArgs e)
        {
            // Updates the label only when the list is hidden and has items: the first checked
            // district's name, or empty if none is checked.
            if (!m_lsvDistrict.Visible
                && m_lsvDistrict.Items.Count > 0)
                if (m_lsvDistrict.CheckedItems.Count > 0)
                    lblDistrict.Text = m_lsvDistrict.CheckedItems[0].SubItems[0].Text;
                else
                    lblDistrict.Text = "";
        }

        private void m_lsvDistrict_Leave(object sender, EventArgs e)
        {
            m_lsvDistrict.Visible = false;
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            // Moving focus to a label first clears any right-click menu still shown before the
            // form closes with DialogResult.No.
            this.lblCellPhone.Focus(); //清除右键菜单残留
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 获取打印机方法
        /// </summary>
        public string m_mthGetPrint()
        {
            // Returns the PrinterName attribute of the InitPatientPrinter node in LoginFile.xml in
            // the working directory, or null when the file or node is missing or any read step
            // throws.
            try
            {
                //后台加载打印机设置
                string FileName = "LoginFile.xml";
                if (System.IO.File.Exists(FileName))
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument(); //创建一个空的XML文档
                    xmlDoc.Load(FileName); //加载非空的XML文件"LoginFile.xml"到内存中

                    System.Xml.XmlNode xnodeRoot = xmlDoc.DocumentElement.SelectNodes("//Printer")[0];   //获得结点"Printer"
                    //读取初诊收费票据打印机  
                    System.Xml.XmlNode xnodeInvoicePrinter = xnodeRoot.SelectSingleNode("//InitPatientPrinter");

                    if( xnodeInvoicePrinter != null)
                    {
                        return xnodeInvoicePrinter.Attributes["PrinterName"].Value.ToString();
                    }

                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        private void lsvPatientA_Click(object sender, EventArgs e)
        {
            objController.m_ViewRecord();
        }

        private void lsvPatientA_SelectedIndexChanged(object sender, EventArgs e)
        {
            objController.m_ViewRecord();
            this.txtPatientName.Focus();
        }

        private void txtInsuranceID_KeyDown(object sender, KeyEventArgs e)
        {
            // When the insurance label reads "记帐单位", the field works as a lookup over lsvUnite:
            // arrow keys move the selection and Enter takes the selected unit code and looks up
            // its name.
            if (e.KeyCode == Keys.Return)
            {
                if (this.lbInsuranceID.Text == "记帐单位")
                {
                    if (this.lsvUnite.SelectedIndices.Count > 0)
                    {
                        this.txtInsuranceID.Text = lsvUnite.SelectedItems[0].Text;
                        lsvUnite.Visible = false;
                    }
                    this.m_SetUnitName();
                }
                // Enter always ends with focus on dtpFirstDate, even after m_SetUnitName has
                // focused the name box.
                this.dtpFirstDate.Focus();
            }
            else
            {
                if (this.lbInsuranceID.Text != "记帐单位")
                {
                    return;
                }

                if (this.lsvUnite.Items.Count == 0)
                {
                    return;
                }

                if (this.lsvUnite.SelectedIndices.Count > 0)
                {
                    int item_cont = this.lsvUnite.Items.Count;
                    int curr_selected = this.lsvUnite.SelectedIndices[0];
                    if (e.KeyCode == Keys.Down)
                    {
                        if (curr_selected + 1 < item_cont)
                        {
                            this.lsvUnite.Items[curr_selected + 1].Selected = true;
                            this.lsvUnite.Items[curr_selected + 1].EnsureVisible();
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (curr_selected > 0)
                        {
                            this.lsvUnite.Items[curr_selected - 1].Selected = true;
                            this.lsvUnite.Items[curr_selected - 1].EnsureVisible();
                        }
                    }
                }
                else
                {
                    // With nothing selected, the first non-Enter key only selects the first item;
                    // later Up and Down keys then move from there.
                    this.lsvUnite.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Looks up the account unit name for the code in the insurance field and writes it to
        /// txtEmployer. An empty code or an unknown code shows a message and leaves txtEmployer
        /// unchanged.
        /// </summary>
        private void m_SetUnitName()
        {
            string unitcode = this.txtInsuranceID.Text.Trim();
            string unitname = string.Empty;

            if (unitcode == string.Empty)
            {
                MessageBox.Show("请输入记帐单位编号.", "系统提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
                return;
            }

            Inf_clsPatient_Supported_Svc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // The service fills unitname by ref; if creating or calling the proxy throws, the
                // error is logged and unitname stays empty, which leads to the "incorrect code"
                // message below.
                svc.m_lngGetAcctUnitName(unitcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref unitname);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }

            if (unitname == string.Empty)
            {
                MessageBox.Show("输入记帐单位编号不正确，请重新输入.", "系统提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
                return;
            }

            this.txtEmployer.Text = unitname;
            this.txtPatientName.Focus();
        }

        private bool FindWindow(string strText)
        {
            return false;

        }

        private void m_mthChangeRegister()
        {

        }

        /// <summary>
        /// Reads an ID card by running Pub.Utility.IDCardReader64.exe from the application folder
        /// with system parameter "0206" as its arguments, and returns everything it writes to
        /// standard output, or "" after logging and showing any error.
        /// </summary>
        private string m_strReadIDCard64()
        {
            string strCardInfo = "";

            System.Diagnostics.Process demy = null;
            try
            {
                demy = new System.Diagnostics.Process();
                demy.StartInfo.FileName = Application.StartupPath + "\\Pub.Utility.IDCardReader64.exe";
                demy.StartInfo.UseShellExecute = false;
                demy.StartInfo.CreateNoWindow = true;
                demy.StartInfo.RedirectStandardError = true;
                demy.StartInfo.RedirectStandardInput = true;
                demy.StartInfo.RedirectStandardOutput = true;
                //获得串口配置
                demy.StartInfo.Arguments = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0206",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);  
                demy.Start();

                // ReadToEnd blocks until the process closes its output, so this loop normally runs
                // once and collects the whole reply.
                while (!demy.StandardOutput.EndOfStream)
                {
                    strCardInfo += demy.StandardOutput.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if(demy != null)
                {
                    // Close releases the Process object's resources; it does not end the reader
                    // process.
                    demy.Close();
                    demy = null;
                }
            }
            return strCardInfo;
        }

        /// <summary>
        /// 通过身份证号计算出生日期性别年龄
        /// </summary>
        /// <param name="cardID">身份证号</param>
        /// <param name="Birth">出生日期</param>
        /// <param name="age">年龄</param>
        /// <param name="sex">性别代码</param>
        /// <returns>True|False</returns>
        public bool m_blnIDCardToAge(string cardID, out DateTime Birth, out string age, out int sex)
        {
            Birth = DateTime.Now;
            age = "";
            sex = 0;
            string strcardid = cardID.Trim();
            string date = "";
            int selsex = 0;
            try
            {
                clsGetCurrentTime objDalcommon;
                DateTime dtTemp;
                objDalcommon = new clsGetCurrentTime();
                // The age is computed against the database server's time, not the local clock.
                dtTemp = objDalcommon.m_dtmDateTimeNowFromDB();

                #region 判断证件类型,将身份证取年月日
                if (strcardid.Length == 15 || strcardid.Length == 18)
                {
                    //身份证号码检查
                    if (!string.IsNullOrEmpty(strcardid))
                    {
                        //获取验证结果
                        if (!clsCommon.m_blnIdentityCardChecking(strcardid, out date, out selsex))
                        {
                            return false;
                        }
                    }

                    if (!string.IsNullOrEmpty(date))
                    {
                        Birth = Convert.ToDateTime(date);
                        //根据身份证号，获取年龄
                        age = clsCalculateAge.m_strCalAge(date, dtTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        sex = selsex;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
                return false;
            }
            return true;
        }
    }
}
