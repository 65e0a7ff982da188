/*
 * Moves chronic-disease follow-up data between the form and record VOs and routes drug-usage edits
 * and deletes to a controller. m_mthGetNCZVisitRecordVO reads the NCZ tab's controls into a
 * clsNCZVisitRecordVO. It checks each vital sign against a fixed range and sets the caller's
 * record to null when the user backs out. Each history combo's SelectedIndexChanged handler puts
 * the chosen record's sequence id in the combo's Tag and the record in its date picker's Tag, then
 * refreshes that tab's view. The edit and delete menu handlers switch on the active control's
 * name, map it to a disease code from 1 to 5, and pass the matching Tag or selected drug id to
 * m_objController, so a history record must be selected before drugs can be edited.
 */
using System;
using System.Windows.Forms;
using System.Text;
using jalmeDor;

namespace jalmeDor.CommunityModule
{
	public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
	{
		#region 慢病随访系统转移代码

        #region 对照frmNCZVisitRecord表单方法，获取和设置随访记录、关联药品视图

        #region  从表单获取冠心病随访记录VO
        //获取冠心病随访记录VO
        internal void m_mthGetNCZVisitRecordVO(ref jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord)
        {


            // Fills the caller's record in place. Every validation failure below sets p_objRecord
            // to null through the ref parameter, so the caller must test for null before saving.
            // The record date is taken as the picker's display text, not as a DateTime.
            p_objRecord.m_strRECORDDATE_DAT = m_dtpNCZRecordDate.Text.ToString();

            p_objRecord.m_strRECORDDOCNAME_VCHR = m_txtNCZRecord.Text.ToString();

            // The entry person comes from a text box, while the operator id below comes from the
            // global login info, so the two can differ.
            p_objRecord.m_strEntryPersonName_vchr = this.m_txtListEntryPersonNCZSF.Text.ToString();

            p_objRecord.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            //记录人员为当前登录人

            //胸前区疼痛以及伴随部位
            System.Text.StringBuilder strStroke = new StringBuilder();
			// The array order is the order in which the boxes reach m_mthGetCheck_checkbox, so
			// reordering or inserting a box can change the stored string and how saved values map
			// back to boxes.
			global::System.Windows.Forms.Control[] ctlStroke = new Control[] {this.checkBox90,this.checkBox89,this.checkBox88,this.checkBox87,this.checkBox86,this.checkBox85,this.checkBox84,this.checkBox83,this.checkBox82,this.checkBox81,this.checkBox2,this.checkBox3,this.checkBox5,this.checkBox4,this.checkBox80};
            this.m_mthGetCheck_checkbox(ctlStroke, ref strStroke);
            // The free text for this box is copied only when the box is checked. Otherwise
            // m_strSTROKESYMPTOM_VCHR keeps whatever value the passed-in record already held, so a
            // reused record can carry old text.
            if(checkBox80.Checked)
            {
                p_objRecord.m_strSTROKESYMPTOM_VCHR = this.textBox8.Text.Trim();
            }

            p_objRecord.m_strSTROKESYMPTOM_CHR = strStroke.ToString();

            #region 合并症
            //合并症
            System.Text.StringBuilder strHBZ = new StringBuilder();
			// Same pattern as above: one group's checked state goes into one builder, and the
			// result is stored whole in a single field.
			global::System.Windows.Forms.Control[] ctlHBZ = new Control[] {this.checkBox79,this.checkBox78,this.checkBox77,this.checkBox76,this.checkBox6};
            this.m_mthGetCheck_checkbox(ctlHBZ, ref strHBZ);

            p_objRecord.m_strCOMPLICATION_CHR = strHBZ.ToString();

            #endregion

            #region 随访类型
            //随访类型
            if (this.radioButton25.Checked)
            {
                // The three radio buttons are tested independently. If none is checked,
                // m_intVISITTYPE_INT keeps its incoming value; if several were checked, the last
                // test would win.
                p_objRecord.m_intVISITTYPE_INT = 1;


            }
            if (this.radioButton24.Checked)
            {
                p_objRecord.m_intVISITTYPE_INT = 2;

            }
            if (this.radioButton23.Checked)
            {
                p_objRecord.m_intVISITTYPE_INT = 3;

            }
            #endregion

            #region 体征
            //体征
            if (this.ctlComboBox12.Text != "")
            {

                // Each vital sign follows the same steps. Empty text stores an empty string. Text
                // that fails m_blnIsNUmber shows an error, nulls the record, focuses the box and
                // returns. A number outside the range asks the user, storing the rounded value on
                // Yes and nulling and returning on No.
                if ((m_blnIsNUmber(this.ctlComboBox12.Text)))
                {
                    // m_blnIsNUmber is the only guard before this parse; a decimal is rounded to a
                    // whole number.
                    int i舒张压 = Convert.ToInt32(float.Parse(this.ctlComboBox12.Text));
                    // Values from 89 to 139 inclusive pass without a prompt. Example: 140 or 88
                    // trigger the question, while 120.4 rounds to 120 and is stored as "120".
                    if (i舒张压 > 139 || i舒张压 < 89)
                    {

                        if (MessageBox.Show("你输入的收缩压值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = i舒张压.ToString();
                        }
                        else
                        {
                            // Only the caller's reference becomes null. Fields already written to
                            // the original object stay written, and all later fields are left
                            // unassigned by the early return.
                            p_objRecord = null;
                            this.ctlComboBox12.Focus();
                            return;

                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = i舒张压.ToString();
                    }

                }
                else
                {

                    // Non-numeric text stops the whole read here, so no field after this point is
                    // touched.
                    MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.ctlComboBox12.Focus();
                    return;



                }


            }

            else
            {
                p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = "";


            }
            // Diastolic check: 59 to 90 inclusive pass without a prompt, while 91 or 58 ask the
            // user whether to keep the value.
            if (this.ctlComboBox11.Text != "")
            {
                if ((this.m_blnIsNUmber(this.ctlComboBox11.Text)))
                {
                    int i舒张压 = Convert.ToInt32(float.Parse(this.ctlComboBox11.Text));
                    if (i舒张压 > 90 || i舒张压 < 59)
                    {

                        if (MessageBox.Show("你输入的血压值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = i舒张压.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.ctlComboBox11.Focus();
                            return;

                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = i舒张压.ToString();
                    }

                }
                else
                {

                    MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.ctlComboBox11.Focus();
                    return;



                }


            }

            else
            {
                p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = "";


            }

            if (this.ctlComboBox10.Text != "")
            {
                if ((this.m_blnIsNUmber(this.ctlComboBox10.Text)))
                {
                    int i脉搏 = Convert.ToInt32(float.Parse(this.ctlComboBox10.Text));
                    // Pulse passes without a prompt from 59 to 100 inclusive. For example, 101
                    // asks the user, and 72.6 is stored as "73".
                    if (i脉搏 > 100 || i脉搏 < 59)
                    {

                        if (MessageBox.Show("你输入的脉搏值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_PULSTAR_VCHR = i脉搏.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.ctlComboBox10.Focus();
                            return;

                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_PULSTAR_VCHR = i脉搏.ToString();
                    }

                }
                else
                {

                    MessageBox.Show("请输入有效的脉搏值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.ctlComboBox10.Focus();
                    return;



                }


            }

            else
            {
                p_objRecord.m_strSIGN_PULSTAR_VCHR = "";


            }

            if (this.ctlComboBox9.Text != "")
            {
                if ((this.m_blnIsNUmber(this.ctlComboBox9.Text)))
                {
                    int i呼吸 = Convert.ToInt32(float.Parse(this.ctlComboBox9.Text));
                    // Breathing passes without a prompt from 15 to 20 inclusive, matching the
                    // range shown in the message; 14 or 21 ask the user.
                    if (i呼吸 > 20 || i呼吸 < 15)
                    {

                        if (MessageBox.Show("你输入的呼吸值超出正常范围(15~20次/分钟)，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BREATHE_VCHR = i呼吸.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.ctlComboBox9.Focus();
                            return;

                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BREATHE_VCHR = i呼吸.ToString();
                    }

                }
                else
                {

                    MessageBox.Show("请输入有效的呼吸值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.ctlComboBox9.Focus();
                    return;



                }


            }

            else
            {
                p_objRecord.m_strSIGN_BREATHE_VCHR = "";


            }


            #endregion

            #region 用药情况

            //用药情况
            if (this.radioButton28.Checked)
            {
                // Medication status 1, 2 or 3 comes from three independent radio checks. The
                // reason fields are filled only for status 2, so for 1 or 3 they keep the incoming
                // record's values.
                p_objRecord.m_intTAKEMEDICINE_CHR = 1;


            }


            if (this.radioButton27.Checked)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 2;
                System.Text.StringBuilder strYYZDYY = new StringBuilder();
				global::System.Windows.Forms.Control[] ctlYYZDYY = new Control[] {this.checkBox96,this.checkBox95,this.checkBox94,this.checkBox93,this.checkBox92,this.checkBox91};
                this.m_mthGetCheck_checkbox(ctlYYZDYY, ref strYYZDYY);
                // The free-text reason is copied only when its checkbox, which is also in the
                // group read above, is checked.
                if (this.checkBox91.Checked)
                {
                    p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = this.textBox9.Text;

                }
                // The combined reason string is stored whenever status 2 is chosen, whether or not
                // any reason box is checked.
                p_objRecord.m_strTAKEMEDICINE_REASON_CHR = strYYZDYY.ToString();
            }
            //放弃治疗
            if (this.radioButton26.Checked)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 3;


            }




            #endregion

            #region 健康指导

            // Health guidance, doctor advice and advised checks are each assigned the builder's
            // result unconditionally, unlike the radio-driven fields, which are left unchanged
            // when nothing is checked.
            System.Text.StringBuilder JKZDFS = new StringBuilder();
			global::System.Windows.Forms.Control[] ctlJKZDFS = new Control[] {this.checkBox104,this.checkBox103,this.checkBox102,this.checkBox101,this.checkBox100,this.checkBox99,this.checkBox8,this.checkBox7,this.checkBox98,this.checkBox97};
            this.m_mthGetCheck_checkbox(ctlJKZDFS, ref JKZDFS);

            p_objRecord.m_strNONDRUGTHERAPY_CHR = JKZDFS.ToString();
            #endregion

            #region 医师建议
            System.Text.StringBuilder YSJY = new StringBuilder();
			global::System.Windows.Forms.Control[] ctlYSJY = new Control[] {this.checkBox112,this.checkBox111,this.checkBox110};
            this.m_mthGetCheck_checkbox(ctlYSJY, ref YSJY);
            p_objRecord.m_strDOCTORADVICE_CHR = YSJY.ToString();
            #endregion

            #region 医师建议常规检查
            System.Text.StringBuilder YSTJCGJC = new StringBuilder();
			global::System.Windows.Forms.Control[] ctlYSTJCGJC = new Control[] {this.checkBox109,this.checkBox108,this.checkBox107,this.checkBox106,this.checkBox10,this.checkBox9,this.checkBox105};
            this.m_mthGetCheck_checkbox(ctlYSTJCGJC, ref YSTJCGJC);
            p_objRecord.m_strDOCTORADVICE_CHECK_CHR = YSTJCGJC.ToString();
            #endregion

            #region 转诊

            // Referral 2 fills the reason and aim groups. Referral 1 only sets the flag, so the
            // reason and aim fields keep their incoming values.
            if (this.radioButton33.Checked)
            {
                p_objRecord.m_intREFERRALS_INT = 2;

                System.Text.StringBuilder ZZYY = new StringBuilder();
                global::System.Windows.Forms.Control[] ctlZZYY = new Control[] {this.checkBox120,this.checkBox119};
                this.m_mthGetCheck_checkbox(ctlZZYY, ref ZZYY);

                p_objRecord.m_strREFERRALSREASON_VCHR = ZZYY.ToString();
                System.Text.StringBuilder ZZMD = new StringBuilder();
                global::System.Windows.Forms.Control[] ctlZZMD = new Control[] {this.checkBox118,this.checkBox117,this.checkBox116,this.checkBox115,this.checkBox114,this.checkBox113};
                this.m_mthGetCheck_checkbox(ctlZZMD, ref ZZMD);

                p_objRecord.m_strREFERRALSAIM_CHR = ZZMD.ToString();

                // The aim free text is kept only when checkBox113, the last box of the aim group,
                // is checked.
                if (this.checkBox113.Checked)
                {
                    p_objRecord.m_strREFERRALSAIM_VCHR = this.textBox10.Text;
                }
            }

            if (this.radioButton32.Checked)
            {
                p_objRecord.m_intREFERRALS_INT = 1;

            }
            #endregion

            #region 随访接受方式

            // Acceptance method uses the same independent radio tests as the visit type; if none
            // is checked, the field is left unchanged.
            if (this.radioButton31.Checked)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 1;

            }

            if (this.radioButton30.Checked)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 2;

            }
            if (this.radioButton29.Checked)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 3;

            }



            #endregion

            #region 下次随访日期
            // The picker's text equals this blank pattern when no date has been entered. Any other
            // text is stored as it stands.
            if (this.m_dtpNCZNextDate.Text == "    年  月  日")
            {

                // Cancel nulls the record and focuses the picker without a return. This works only
                // because nothing follows, so code added after this region must check for null
                // first.
                if (MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写", "冠心病随访记录", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    p_objRecord = null;
                    this.m_dtpNCZNextDate.Focus();
                }
                else
                {
                    // OK stores the text of DateTime.MinValue, formatted by the current culture,
                    // in place of a real date.
                    p_objRecord.m_strNEXTRECORDATE_DAT = System.DateTime.MinValue.ToString();
                }

            }
            else
            {
                p_objRecord.m_strNEXTRECORDATE_DAT = m_dtpNCZNextDate.Text;

            }

            #endregion

        }
        #endregion

        #region 对高血压历史随访记录选项发生变化时触发事件
        private void m_cboCheckedHistory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is cast with as, so it must be a clsGXYVisitRecordVO. The sequence id
            // put in the combo's Tag is what m_tsmiEditDrug_Click checks before editing drugs with
            // code 1, and the whole record is kept on the date picker's Tag.
            if (this.m_cboCheckedHistory.SelectedValue != null)
            {
                jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO objVisitRecord = this.m_cboCheckedHistory.SelectedValue as jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO;

                this.m_cboCheckedHistory.Tag = objVisitRecord.m_lngSEQID_INT;
                //绑定当前随访记录
                this.m_dtp_RecordDate.Tag = objVisitRecord;

                this.m_mthSetGXYVisitRecordView(objVisitRecord);
            }

        }
        #endregion

        #region 对糖尿病历史随访记录选项发生变化时触发事件
        private void m_cboTNBHistoryRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same steps for the TNB tab. This combo and its Tag are used with disease code 2 in
            // the edit and delete handlers.
            if (this.m_cboTNBHistoryRecord.SelectedValue != null)
            {
                jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO objTNBVisitRecord = this.m_cboTNBHistoryRecord.SelectedValue as jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO;

                this.m_cboTNBHistoryRecord.Tag = objTNBVisitRecord.m_lngSEQID_INT;
                //绑定当前随访记录
                this.m_dtpTNBRecordDate.Tag = objTNBVisitRecord;

                this.m_mthSetTNBVisitRecordView(objTNBVisitRecord);
            }
        }
        #endregion

        #region 对高血脂历史随访记录选项发生变化时触发事件
        private void m_cboGXBHistoryRecord_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same steps for the GXB tab, whose combo and Tag go with disease code 3 in the edit
            // and delete handlers.
            if (this.m_cboGXBHistoryRecord.SelectedValue != null)
            {
                jalmeDor.CommunitySystemVO.clsGXBVisitRecordVO objVisitRecord = this.m_cboGXBHistoryRecord.SelectedValue as jalmeDor.CommunitySystemVO.clsGXBVisitRecordVO;

                this.m_cboGXBHistoryRecord.Tag = objVisitRecord.m_lngSEQID_INT;
                //绑定当前随访记录
                this.m_dtpGXBRecordDate.Tag = objVisitRecord;

                this.m_mthSetGXBVisitRecordView(objVisitRecord);
            }

        }
        #endregion

        #region 对老年人历史随访记录选项发生变化时触发事件
        private void m_cboZLVisitRecord_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same steps for the ZL tab, whose combo and Tag go with disease code 4 in the edit
            // and delete handlers.
            if (m_cboZLVisitRecord.SelectedValue != null)
            {
                jalmeDor.CommunitySystemVO.clsZLVisitRecordVO objVisitRecord = this.m_cboZLVisitRecord.SelectedValue as jalmeDor.CommunitySystemVO.clsZLVisitRecordVO;

                m_cboZLVisitRecord.Tag = objVisitRecord.m_lngSEQID_INT;
                //绑定当前随访记录
                m_dtpZLRecordDate.Tag = objVisitRecord;

                this.m_mthSetZLVisitRecordView(objVisitRecord);
            }
        }
        #endregion

        #region 对冠心病历史随访记录选项发生变化时触发事件
        private void m_cboNCZVisitRecord_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same steps for the NCZ tab, whose combo and Tag go with disease code 5 in the edit
            // and delete handlers.
            if (this.m_cboNCZVisitRecord.SelectedValue != null)
            {
                jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO objVisitRecord = this.m_cboNCZVisitRecord.SelectedValue as jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO;

                this.m_cboNCZVisitRecord.Tag = objVisitRecord.m_lngSEQID_INT;
                //绑定当前随访记录
                this.m_dtpNCZRecordDate.Tag = objVisitRecord;

                this.m_mthSetNCZVisitRecordView(objVisitRecord);
            }
        }
        #endregion

		private void m_tsmiEditDrug_Click(object sender, System.EventArgs e)
		{
			#region 根据左侧视图判断
			// Nothing happens without a current inhabitant in the controller. The menu item acts
			// on whichever drug list has focus, found by control name, and focus on any other
			// control falls through the switch with no action.
			if(this.m_objController.m_objCurrentIn==null) return;
			switch(base.ActiveControl.Name)
			{
				// Codes 1 to 5 pair with the GXY, TNB, GXB, ZL and NCZ history combos. The Tag is
				// null until a history record is selected, and Convert.ToInt32 throws if the
				// stored long id is outside the Int32 range.
				case "m_listGXYDrugUsage": 
				{   

					if(this.m_cboCheckedHistory.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);
						
					}
					else
					{
						this.m_objController.m_mthEditDrugUse(1, System.Convert.ToInt32(this.m_cboCheckedHistory.Tag));
			
					}

					break;
				}
				case "m_lsvTNBEidtDrug":
				{
					
					if(this.m_cboTNBHistoryRecord.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);

					}
					else
					{
						//调控制器方法编辑药品
						this.m_objController.m_mthEditDrugUse(2, System.Convert.ToInt32(this.m_cboTNBHistoryRecord.Tag));

					}
					break;
				}
				case "m_lsvGXBEidtDrug":
				{
					
					if(this.m_cboGXBHistoryRecord.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);

					}
					else
					{
						//调控制器方法编辑药品
						this.m_objController.m_mthEditDrugUse(3, System.Convert.ToInt32(this.m_cboGXBHistoryRecord.Tag));

					}
					break;
				}
				case "m_lsvZLEidtDrug":
				{
					
					if(this.m_cboZLVisitRecord.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);

					}
					else
					{
						//调控制器方法编辑药品
						this.m_objController.m_mthEditDrugUse(4, System.Convert.ToInt32(this.m_cboZLVisitRecord.Tag));

					}
					break;
				}
				case "m_lsvNCZEidtDrug":
				{
					
					if(this.m_cboNCZVisitRecord.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);

					}
					else
					{
						//调控制器方法编辑药品
						this.m_objController.m_mthEditDrugUse(5, System.Convert.ToInt32(this.m_cboNCZVisitRecord.Tag));

					}
					break;
					
				}
				// This list uses a different history combo with the same code 1. After editing, it
				// reloads m_objVisitRecordDrugVOArr through m_objEditDrugController, but only when
				// intViewTpye is 1 and an inhabitant is loaded.
				case "m_listGXYVisitYYQK":
				{
					
					if(this.m_cboGXYVisitHistory.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);
						
					}
					else
					{
						this.m_objController.m_mthEditDrugUse(1, System.Convert.ToInt32(this.m_cboGXYVisitHistory.Tag));
						//刷新用药情况列表的对象必须是全局
						if(this.intViewTpye ==1)
						{
							if(this.m_objCurrentInhabitant != null)
							{
								this.m_objEditDrugController.m_mthGetAllGXYVisitRecordDrug(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,out m_objVisitRecordDrugVOArr);
							}
						}
					}
					
					break;
				} case "m_listTNBVisitYYQK":
				{
					
					// Same as the case above for code 2, reloading the drug array only when
					// intViewTpye is 2.
					if(this.m_cboTNBVisitHistory.Tag==null)
					{
						MessageBox.Show("请先选择一条随访记录","编辑用药提示",MessageBoxButtons.OK);

					}
					else
					{
						//调控制器方法编辑药品
						this.m_objController.m_mthEditDrugUse(2, System.Convert.ToInt32(this.m_cboTNBVisitHistory.Tag));
						//刷新用药情况列表的对象必须是全局
						if(this.intViewTpye == 2)
						{
							if(this.m_objCurrentInhabitant != null)
							{
								this.m_objEditDrugController.m_mthGetAllTNBVisitRecordDrug(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,out m_objVisitRecordDrugVOArr);
							}
						}
					}
					break;
				}
			}
			#endregion
		}

		private void m_tsmiDelete_Click(object sender, System.EventArgs e)
		{
			#region 根据当前活动控件进行判断
			// Uses the same name dispatch and codes as the edit handler. A delete goes ahead only
			// when at least one item is selected and its Tag is set, and only the first selected
			// item is used even if several are selected.
			if(this.m_objController.m_objCurrentIn==null) return;
			//处理删除药品的编辑方式
			switch(base.ActiveControl.Name)
			{
				
				case "m_listGXYDrugUsage": 
				{   
					if(this.m_listGXYDrugUsage.SelectedItems != null && this.m_listGXYDrugUsage.SelectedItems.Count > 0 
						&& this.m_listGXYDrugUsage.SelectedItems[0].Tag != null)
					{
						// The controller receives the history combo and the list as well as the
						// drug's sequence id, which is read from the item's Tag cast as
						// clsVisitRecordDrugVO.
						this.m_objController.m_mthDelEidtUsage(1, this.m_cboCheckedHistory, this.m_listGXYDrugUsage,
							(this.m_listGXYDrugUsage.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
				case "m_lsvTNBEidtDrug":
				{
					
					if(this.m_lsvTNBEidtDrug.SelectedItems != null && this.m_lsvTNBEidtDrug.SelectedItems.Count > 0 
						&& this.m_lsvTNBEidtDrug.SelectedItems[0].Tag != null)
					{
						this.m_objController.m_mthDelEidtUsage(2, this.m_cboTNBHistoryRecord, this.m_lsvTNBEidtDrug,
							(this.m_lsvTNBEidtDrug.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
				case "m_lsvGXBEidtDrug":
				{
					
					if(this.m_lsvGXBEidtDrug.SelectedItems != null && this.m_lsvGXBEidtDrug.SelectedItems.Count > 0 
						&& this.m_lsvGXBEidtDrug.SelectedItems[0].Tag != null)
					{
						this.m_objController.m_mthDelEidtUsage(3, this.m_cboGXBHistoryRecord, this.m_lsvGXBEidtDrug,
							(this.m_lsvGXBEidtDrug.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
				case "m_lsvZLEidtDrug":
				{
					
					if(this.m_lsvZLEidtDrug.SelectedItems != null && this.m_lsvZLEidtDrug.SelectedItems.Count > 0 
						&& this.m_lsvZLEidtDrug.SelectedItems[0].Tag != null)
					{
						this.m_objController.m_mthDelEidtUsage(4, this.m_cboZLVisitRecord, this.m_lsvZLEidtDrug,
							(this.m_lsvZLEidtDrug.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
				case "m_lsvNCZEidtDrug":
				{
					
					if(this.m_lsvNCZEidtDrug.SelectedItems != null && this.m_lsvNCZEidtDrug.SelectedItems.Count > 0 
						&& this.m_lsvNCZEidtDrug.SelectedItems[0].Tag != null)
					{
						this.m_objController.m_mthDelEidtUsage(5, this.m_cboNCZVisitRecord, this.m_lsvNCZEidtDrug,
							(this.m_lsvNCZEidtDrug.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
				// The visit-list cases pass the visit-history combos instead of the tab history
				// combos, but reuse codes 1 and 2.
				case "m_listGXYVisitYYQK":
				{
					
					if(this.m_listGXYVisitYYQK.SelectedItems != null && this.m_listGXYVisitYYQK.SelectedItems.Count > 0 
						&& this.m_listGXYVisitYYQK.SelectedItems[0].Tag != null)
					{
						this.m_objController.m_mthDelEidtUsage(1, this.m_cboGXYVisitHistory, this.m_listGXYVisitYYQK,
							(this.m_listGXYVisitYYQK.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
				case "m_listTNBVisitYYQK":
				{
					
					if(this.m_listTNBVisitYYQK.SelectedItems != null && this.m_listTNBVisitYYQK.SelectedItems.Count > 0 
						&& this.m_listTNBVisitYYQK.SelectedItems[0].Tag != null)
					{
						this.m_objController.m_mthDelEidtUsage(2, this.m_cboTNBVisitHistory, this.m_listTNBVisitYYQK,
							(this.m_listTNBVisitYYQK.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO).m_lngseqdrugid_int);
					}
					else
					{
						MessageBox.Show("请选择要删除的记录内容！","用药编辑",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					break;
				}
			}
			#endregion
		}
		#endregion

		#endregion
	}
}
