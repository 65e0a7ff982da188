/*
 * Adds keyboard shortcuts to the inpatient front-page form, plus row deletion in its grids and a
 * range check on dates typed into grid cells. It also prints through a print tool loaded at run
 * time, controls whether rich-text fields can be edited, and fills a province, city and county
 * picker from a district table. After a save it copies patient details back to the patient table.
 * Printing needs m_mthfrmLoad to have built m_pdcPrintDocument and m_mthDemoPrint_FromDataSource
 * to have set m_objPrintTool before any print event fires, because every print handler calls that
 * tool by reflection. The district combos share m_objDomain: each choice at one level reloads the
 * level below.
 */
using System;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;
using System.Drawing.Printing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction
	{
		#region 私有成员
		/// <summary>
		/// 为控件及其子控件注册键盘事件
		/// </summary>
		/// <param name="p_ctlControl"></param>
		private void m_mthSetControlEvent(System.Windows.Forms.Control p_ctlControl)
		{
			// Controls are matched by the short runtime type name, so a subclass with another name
			// is not caught by these checks.
			string m_strControlName = p_ctlControl.GetType().Name;

			// Controls of these type names get no key handler, and neither do their children.
			if (m_strControlName == "Lable" || m_strControlName == "Button")
			{
				return;
			}

			// Every control reached here, including a grid or picker that is not entered below,
			// gets the shortcut handler.
			p_ctlControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEvent_KeyDown);

			// Composite controls such as grids, pickers and combos handle their own inner
			// controls, so the walk does not go into them.
			if (p_ctlControl.HasChildren && m_strControlName != "DataGrid" && m_strControlName != "DateTimePicker"
				&& m_strControlName != "ctlComboBox" && m_strControlName != "ctlTimePicker")
			{
				foreach (System.Windows.Forms.Control m_ctlChild in p_ctlControl.Controls)
				{
					string m_strChildName = m_ctlChild.GetType().Name;
					// Children are filtered here as well as at the top of the call, so a time
					// picker that is a child is never registered at all.
					if (m_strChildName != "Lable" && m_strChildName != "Button"
						&& m_strChildName != "ctlTimePicker" )
					{
						m_mthSetControlEvent(m_ctlChild);
					}
				}
			}

		}


		/// <summary>
		/// 键盘事件触发
		/// </summary>
		/// <param name="sender">控件本身</param>
		/// <param name="e">按键事件参数</param>
		private void m_mthEvent_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys not listed here fall through with no effect. F9 passes the control that had
			// focus, so the dictionary lookup knows which field to fill.
			switch (e.KeyCode)
			{
				case Keys.F2:
					this.Save();
					break;
				case Keys.F3:
					this.Delete();
					break;
				case Keys.F4:
					this.Print();
					break;
				case Keys.F5:
					this.m_mthCleanUP();
					break;
				case Keys.F9:
					this.m_mthQueryDictData(sender);
					break;
			}
		}
		/// <summary>
		/// 在双击删除dg控件的行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dtgRecord_DoubleClick(object sender, System.EventArgs e)
		{
			// With no patient session loaded, double-click does nothing.
			if (this.m_ObjCurrentEmrPatientSession == null)
			{
				return;
			}
			// The double-click comes from the cell editor, whose parent is the grid. The grid's
			// name picks which backing table loses a row.
			DataGrid m_dtgGird = (DataGrid)((DataGridTextBox)sender).Parent;

			switch (m_dtgGird.Name)
			{
				//中药诊断
				case "dgDiagnosis3zhongyi":
					// CurrentRowIndex equals Rows.Count when the cursor is on the empty append row
					// at the bottom. The bound check keeps that row from being deleted. For
					// example, with 3 rows, indexes 0 to 2 are deleted and index 3 is skipped.
					if (m_dtgGird.CurrentRowIndex < this.m_dtbOtherDiagnosisz.Rows.Count)
					{
						if (clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel)
							== DialogResult.OK)
						{
							this.m_dtbOtherDiagnosisz.Rows[m_dtgGird.CurrentRowIndex].Delete();
							// AcceptChanges right after Delete takes the row out of the table at
							// once, so it is not kept as a deleted row for a later save to act on.
							this.m_dtbOtherDiagnosisz.AcceptChanges();
						}
					}
					break;
				//西药诊断
				case "dgDiagnosis3":
					if (m_dtgGird.CurrentRowIndex < this.m_dtbOtherDiagnosis.Rows.Count)
					{
						if (clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel)
							== DialogResult.OK)
						{
							this.m_dtbOtherDiagnosis.Rows[m_dtgGird.CurrentRowIndex].Delete();
							this.m_dtbOtherDiagnosis.AcceptChanges();
						}
					}
					break;
				case "dtgOperation":
					if (m_dtgGird.CurrentRowIndex < this.m_dtbOperationDetail.Rows.Count)
					{
						if (clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel)
							== DialogResult.OK)
						{
							this.m_dtbOperationDetail.Rows[m_dtgGird.CurrentRowIndex].Delete();
							this.m_dtbOperationDetail.AcceptChanges();
						}
					}
					break;
				case "dtgBaby":
					if (m_dtgGird.CurrentRowIndex < this.m_dtbBaby.Rows.Count)
					{
						if (clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel)
							== DialogResult.OK)
						{
							this.m_dtbBaby.Rows[m_dtgGird.CurrentRowIndex].Delete();
							this.m_dtbBaby.AcceptChanges();
						}
					}
					break;
				case "dtgChemotherapy":
					if (m_dtgGird.CurrentRowIndex < this.m_dtbChemotherapy.Rows.Count)
					{
						if (clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel)
							== DialogResult.OK)
						{
							this.m_dtbChemotherapy.Rows[m_dtgGird.CurrentRowIndex].Delete();
							this.m_dtbChemotherapy.AcceptChanges();
						}
					}
					break;
				default:
					break;
			}
			
		}

		/// <summary>
		/// 处理DG里控件输入时间大小逻辑
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_mthDate_Change(object sender, EventArgs e)
		{
			// Runs when a grid date cell changes. The text is checked against the admission date
			// and the discharge date, or against today when there is no discharge date.
			DataGridTextBox m_txtControl = (DataGridTextBox)sender;
            DateTime m_dtmParse;
			// If parsing fails, m_dtmParse stays DateTime.MinValue, and the cell is cleared
			// instead of being checked.
			DateTime.TryParse(m_txtControl.Text, out m_dtmParse);
			if (m_dtmParse==DateTime.MinValue)
			{
				m_txtControl.Text = "";
				return;
			}

			// Each date becomes an integer in yyyyMMdd form. That drops the time of day and keeps
			// calendar order, so any time on the admission or discharge day itself is accepted.
			int m_intDoor = System.Convert.ToInt32(System.Convert.ToDateTime(m_txtControl.Text).ToString("yyyyMMdd"));
			int m_intFloor = System.Convert.ToInt32(this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
			// If no discharge date is shown, today is the upper bound, so a patient still in
			// hjalriria cannot enter a future date.
			int m_intCeiling = this.m_lblOutHjalririaDate.Text == "" ? System.Convert.ToInt32(System.DateTime.Now.ToString("yyyyMMdd")) : System.Convert.ToInt32(System.Convert.ToDateTime(this.m_lblOutHjalririaDate.Text).ToString("yyyyMMdd"));
			
			// The range includes both ends. An out-of-range value is only reported and the focus
			// goes back to the cell; the text is not changed.
			if (m_intDoor < m_intFloor || m_intDoor > m_intCeiling)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("时间应介于入院日期和出院日期之间！");
				m_txtControl.Focus();
			}
		}
		#region 打印

		/// <summary>
		/// Builds the print document and wires its three events. It must run before
		/// m_mthStartPrint, which uses m_pdcPrintDocument.
		/// </summary>
		private void m_mthfrmLoad()
		{
			m_pdcPrintDocument = new PrintDocument();
			m_pdcPrintDocument.BeginPrint += new PrintEventHandler(m_pdcPrintDocument_BeginPrint);
			m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
			m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
		}

		/// <summary>
		/// Renders one page by calling the tool's m_mthPrintPage through reflection with the event
		/// args as its only argument.
		/// </summary>
		private void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Type m_ty = m_objPrintTool.GetType();
			String MethodName = "m_mthPrintPage";
			
			m_objMi = m_ty.GetMethod(MethodName);
			object[] objs =  { e};
			if (m_objPrintTool != null) 
			{
				m_objMi.Invoke(m_objPrintTool,objs); 
			}

			// When a preview dialog exists, the page is rendered again until the preview's
			// m_blnHandlePrint returns true for these event args.
			if (ppdPrintPreview != null) 
			{
				while (!ppdPrintPreview.m_blnHandlePrint(e)) 
				{
					MethodName = "m_mthPrintPage";
				
					m_objMi = m_ty.GetMethod(MethodName);
					objs = new object[]{e};
					if (m_objPrintTool != null)
					{ 
						m_objMi.Invoke(m_objPrintTool,objs); 
					}
				}
			} 
		}

		/// <summary>
		/// Passes the start of a print job to the tool's m_mthBeginPrint, so the tool can set up
		/// its state for the pages that follow.
		/// </summary>
		private void m_pdcPrintDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			Type m_ty = m_objPrintTool.GetType();
			String MethodName = "m_mthBeginPrint";
			
			m_objMi = m_ty.GetMethod(MethodName);
			object[] objs =  { e};
            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, objs);
            }
		} 

		/// <summary>
		/// Passes the end of a print job to the tool's m_mthEndPrint, the last of the three
		/// reflected calls for each job.
		/// </summary>
		private void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
		{ 
			Type m_ty = null; 
			String MethodName = "m_mthEndPrint";
			
			m_ty = m_objPrintTool.GetType();  
			m_objMi = m_ty.GetMethod(MethodName);
			object[] objs =  { e};
            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, objs);
            }
		} 

		/// <summary>
		/// 打印演示(绑定数据源)
		/// </summary>
		private void m_mthDemoPrint_FromDataSource()
		{
            // Printing needs a saved record that has content and an admission-way sequence. If any
            // of these is missing, the user is told to save first.
            if (m_bolIfHasSave == false || m_objCollection == null || m_objCollection.m_objContent == null || m_objCollection.m_objContent.m_strInHosWaySeq == null || !this.m_blSaved)
            {
                MessageBox.Show("该病人还未保存数据，请保存数据后再打印！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
			Type objType = null;
			// The print tool is not referenced at compile time. A creator class in
			// Emr.ModuleConfig.Gui.dll, next to the executable, picks the tool for this form by
			// its Name and returns both the instance and its Type.
			Assembly DLL = Assembly.LoadFrom(Application.StartupPath + @"\Emr.ModuleConfig.Gui.dll");
			object objPrintlTool = DLL.CreateInstance("jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater");
            ((dynamic)objPrintlTool).m_mthGetPrintToolOjbect(this.Name, out m_objPrintTool, out objType);
            if (m_objPrintTool == null)
			{
				return;
			}
			
			// The tool is then set up in a fixed order: init with one null argument, set the
			// patient and DateTime.MinValue, then build the content with no arguments, and only
			// then print.
			String MethodName = "m_mthInitPrintTool";
			m_objMi = objType.GetMethod(MethodName);
			object[] objs_2 =  {null}; 
			if (m_objPrintTool != null)
			{ 
				m_objMi.Invoke(m_objPrintTool,objs_2); 
			}  

			if (this.m_ObjCurrentEmrPatient == null)
			{
				MethodName = "m_mthSetPrintInfo";
				m_objMi = objType.GetMethod(MethodName);
				objs_2 = new object[]{this.m_ObjCurrentEmrPatient,DateTime.MinValue}; 
				if (m_objPrintTool != null)
				{ 
					m_objMi.Invoke(m_objPrintTool,objs_2); 
				} 
			}
			else
			{
				MethodName = "m_mthSetPrintInfo";
				m_objMi = objType.GetMethod(MethodName);
				objs_2 = new object[]{this.m_ObjCurrentEmrPatient,DateTime.MinValue}; 
				if (m_objPrintTool != null)
				{ 
					m_objMi.Invoke(m_objPrintTool,objs_2); 
				} 
			} 
			
			// m_mthInitPrintContent takes no parameters, so Invoke gets null for its argument
			// array.
			MethodName = "m_mthInitPrintContent";
			m_objMi = objType.GetMethod(MethodName);
			if (m_objPrintTool != null)
			{ 
				m_objMi.Invoke(m_objPrintTool,null); 
			}  
            // This leads to the printer or the preview, which fires the document events that use
            // the tool set up above.
            m_mthStartPrint();
		}

		/// <summary>
		/// Chooses between sending straight to the printer and showing the preview dialog, based on
		/// m_blnDirectPrint.
		/// </summary>
		private void m_mthStartPrint()
		{
			Type m_ty = null; 
			if (this.m_blnDirectPrint == true)
			{
				if (this.m_objPrintTool == null)
				{
					Assembly DLL = Assembly.LoadFrom(Application.StartupPath + @"\Emr.ModuleConfig.Gui.dll");
					object objPrintlTool = DLL.CreateInstance("jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater");
					if (this.m_objPrintTool  == null)
					{
						return;
					}
				} 
				
				// For direct printing, the tool's preview and dummy flags are switched off through
				// reflection, so it draws real output for the printer.
				m_ty = this.m_objPrintTool.GetType();  
				m_ty.GetProperty("m_BlnPreview").SetValue(this.m_objPrintTool , false, null );
				m_ty.GetProperty("m_BlnIsDummy").SetValue(this.m_objPrintTool, false, null );
				m_pdcPrintDocument.Print(); 
			}
			else
			{
				// In preview mode the dialog takes the shared print document. Showing it fires the
				// same BeginPrint, PrintPage and EndPrint handlers.
				ppdPrintPreview.Document = m_pdcPrintDocument;
                ppdPrintPreview.ShowDialog();
			}
		}

		/// <summary>
		/// 虚功能列表的虚方法—删除+打印（绑定数据源）
		/// </summary>
		/// <returns></returns>
		protected override long m_lngSubPrint()
		{
			// The result is 1 whatever the print path did, including when it returned early
			// because the record was not saved.
			this.m_mthDemoPrint_FromDataSource(); 
			return 1;
		}  
		#endregion
		#region 删除双线
		/// <summary>
		/// 设置当前光标下Rich文本框的双线删除选择状态
		/// </summary>
		protected void m_mthSetRichTextBoxDoubleStrike()
		{
			// The strike applies to the rich-text box that most recently got focus, which
			// m_txtRichTextBox_GotFocus keeps up to date.
			if (this.m_txtFocusedRichTextBox != null)
			{
				this.m_txtFocusedRichTextBox.m_mthSelectionDoubleStrikeThough(true);
			}
		}
		/// <summary>
		/// 设置Rich文本框的属性
		/// </summary>
		/// <param name="p_objRichTextBox"></param>
		protected void m_mthSetRichTextBoxAttrib(ctlRichTextBox p_objRichTextBox)
		{
			// Each box records the logged-in employee's number and name and reports focus to this
			// form. The colours are black for old inserted text and red for double-strike.
			p_objRichTextBox.GotFocus += new System.EventHandler(this.m_txtRichTextBox_GotFocus);
			p_objRichTextBox.m_StrUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
			p_objRichTextBox.m_StrUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
			p_objRichTextBox.m_ClrOldPartInsertText = Color.Black;
			p_objRichTextBox.m_ClrDST = Color.Red;
		}
		/// <summary>
		/// 遍历控件树设置Rich文本框的属性
		/// </summary>
		/// <param name="p_ctlControl"></param>
		protected void m_mthSetRichTextBoxAttribInControl(System.Windows.Forms.Control p_ctlControl)
		{

			// Walks the whole control tree from the given root but does not go into DataGrid
			// children.
			if (p_ctlControl.GetType().Name == "ctlRichTextBox")
			{
				this.m_mthSetRichTextBoxAttrib((ctlRichTextBox)p_ctlControl);
			}
			if (p_ctlControl.HasChildren && p_ctlControl.GetType().Name != "DataGrid")
			{
				foreach (System.Windows.Forms.Control m_ctlChild in p_ctlControl.Controls)
				{
					this.m_mthSetRichTextBoxAttribInControl(m_ctlChild);
				}
			}
		}

		#region FieldEventHander

		/// <summary>
		/// Menu command that double-strikes the selection in the last focused rich-text box, when
		/// there is one.
		/// </summary>
		private void mniDoubleStrikeOutDelete_Click(object sender, System.EventArgs e)
		{
			this.m_mthSetRichTextBoxDoubleStrike();
		}

		/// <summary>
		/// Keeps the box that last had focus, so a menu click, which takes focus away, can still
		/// act on it.
		/// </summary>
		private void m_txtRichTextBox_GotFocus(object sender, System.EventArgs e)
		{
			this.m_txtFocusedRichTextBox = (ctlRichTextBox)sender;
		}
		#endregion
		#endregion
		/// <summary>
		/// Sets one colour on every rich-text box under the given control. It uses the same
		/// DataGrid-skipping walk as the other tree helpers.
		/// </summary>
		private void m_mthSetRichTextModifyColor(System.Windows.Forms.Control p_ctlControl, Color p_clrColor)
		{
			string m_strControlName = p_ctlControl.GetType().Name;
			if (m_strControlName == "ctlRichTextBox")
			{
				((ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
			}
			if (p_ctlControl.HasChildren && m_strControlName != "DataGrid")
			{
				foreach (System.Windows.Forms.Control m_ctlChild in p_ctlControl.Controls)
				{
					this.m_mthSetRichTextModifyColor(m_ctlChild, p_clrColor);
				}
			}
		}
		/// <summary>
		/// Sets, under the given control, whether rich-text boxes let the user change earlier text.
		/// It uses the same tree walk.
		/// </summary>
		private void m_mthSetRichTextCanModifyLast(System.Windows.Forms.Control p_ctlControl, bool p_blnCanModifyLast)
		{
			string m_strControlName = p_ctlControl.GetType().Name;
			if (m_strControlName == "ctlRichTextBox")
			{
				((ctlRichTextBox)p_ctlControl).m_BlnCanModifyLast = p_blnCanModifyLast;
			}
			if (p_ctlControl.HasChildren && m_strControlName != "DataGrid")
			{
				foreach (System.Windows.Forms.Control m_ctlChild in p_ctlControl.Controls)
				{
					this.m_mthSetRichTextCanModifyLast(m_ctlChild, p_blnCanModifyLast);
				}
			}
		}
		/// <summary>
		/// 设置是否能够修改控件,及其内容颜色
		/// </summary>
		/// <param name="p_strCreateUserID">创建人</param>
		/// <param name="p_blnReset">是否重置成能修改控件</param>
		protected void m_mthSetModifyControl(string p_strCreateUserID,bool p_blnReset)
		{
			// Reset, or a record made by the current user, turns editing of earlier text on with
			// the normal input colour. Otherwise, with a known creator, the text turns red and the
			// permission check runs again, which is false on this path, so editing is turned off.
			// A null creator without reset changes nothing.
			if (p_blnReset || this.m_blnGetCanModifyLast(p_strCreateUserID))
			{
				this.m_mthSetRichTextModifyColor(this, clsHRPColor.s_ClrInputFore);
				this.m_mthSetRichTextCanModifyLast(this, true);
			}
			else if (p_strCreateUserID != null)
			{
				this.m_mthSetRichTextModifyColor(this, System.Drawing.Color.Red);
				this.m_mthSetRichTextCanModifyLast(this, this.m_blnGetCanModifyLast(p_strCreateUserID));

			}
		}
		/// <summary>
		/// 判断当前医生有没有修改本条记录的权限
		/// </summary>
		/// <param name="p_strCreateUserID"></param>
		/// <returns></returns>
		private bool m_blnGetCanModifyLast(string p_strCreateUserID)
		{
			// Only the creator's employee number can modify, compared after trimming both sides. A
			// null creator ID gives false.
			if (p_strCreateUserID != null && p_strCreateUserID.Trim() == clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim())
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 当前记录开具日期
		/// </summary>
		protected override string m_StrCurrentOpenDate
		{
			get
			{
				// With no session or no admission date, the user is told to pick one, and an empty
				// string is returned.
				if (this.m_ObjCurrentEmrPatientSession == null || this.m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
				{ 
					clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
					return "";
				}
				// An empty string is also returned when no record has been loaded yet.
				if (this.m_objCollection == null || this.m_objCollection.m_objMain == null)
				{
					return "";
				}
				return this.m_objCollection.m_objMain.m_strOpenDate;
			}
		} 
		/// <summary>
		/// UserControl初始化跳转
		/// </summary>
		/// <param name="p_objJump"></param>
		protected override void m_mthInitJump(clsJumpControl p_objJump)
		{
			// Enter is the key that moves focus between fields.
			p_objJump = new clsJumpControl(this, Keys.Enter);
		}
		#endregion

		#region  省市县三级联动
		/// <summary>
		/// 添加省（当省在表里不存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboProvince_evtAddItem(object sender, EventArgs e)
		{
			// A blank province text adds nothing and does not reload the list.
			if (this.m_cboProvince.Text.Trim() == "")
			{
				return;
			}
			string m_strName = (string)this.m_cboProvince.Text;
			if (m_strName.Trim() != "")
			{
				// Provinces are stored with parent "0" and level "1". The list is then reloaded so
				// the new entry shows up.
				m_objDomain.m_lngAddDistrict(m_strName, "0", "1");
			}
			this.m_mthGetDistrict("0", ref m_cboProvince);
		}

		/// <summary>
		/// 删除省（当省在表里存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboProvince_evtDelItem(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 修改省（当省在表里存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboProvince_evtModifyItem(object sender, EventArgs e)
		{
			// Renaming needs a selected item, because its district ID is the key for the update.
			if (this.m_cboProvince.Text.Trim() == "" || this.m_cboProvince.SelectedItem == null)
			{
				return;
			}
			string m_strName = (string)this.m_cboProvince.Text;
			string m_strID = ((clsDistrict)this.m_cboProvince.SelectedItem).m_strDisID;

			if (m_strName.Trim() != "")
			{
				m_objDomain.m_lngModifyDistrict(m_strName, m_strID);
			}
		}

		/// <summary>
		/// 添加市（当市在表里不存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCity_evtAddItem(object sender, EventArgs e)
		{
			// A city needs a selected province, whose district ID becomes the new row's parent.
			// Cities are level "2".
			if (this.m_cboProvince.Text.Trim() == "" || this.m_cboProvince.SelectedItem == null)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个省份！");
				return;
			}
			
			string m_strName = this.m_cboCity.Text;
			string m_strParentID = ((clsDistrict)m_cboProvince.SelectedItem).m_strDisID;
			if (m_strName.Trim() != "")
			{
				m_objDomain.m_lngAddDistrict(m_strName, m_strParentID, "2");
			}
			// Reloading the city list with ClearItem also clears the city text and selection.
			this.m_mthGetDistrict(((clsDistrict)this.m_cboProvince.SelectedItem).m_strDisID, ref m_cboCity);
		}

		/// <summary>
		/// 删除市（当市在表里存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCity_evtDelItem(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 修改市（当市在表里存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCity_evtModifyItem(object sender, EventArgs e)
		{
			// Renaming a city needs a selected province and a selected city. With no province the
			// user gets a message; with no city the method just returns.
			if (this.m_cboProvince.Text.Trim() == "" || this.m_cboProvince.SelectedItem == null)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个省份！");
				return;
			}
			if (this.m_cboCity.SelectedItem == null)
			{
				return;
			}
			string m_strName = (string)this.m_cboCity.Text;
			string m_strID = ((clsDistrict)this.m_cboCity.SelectedItem).m_strDisID;

			if (m_strName.Trim() != "")
			{
				m_objDomain.m_lngModifyDistrict(m_strName, m_strID);
			}
		}

		/// <summary>
		/// 添加县（当县在表里不存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCounty_evtAddItem(object sender, EventArgs e)
		{
			// A county needs a selected city as parent and is stored at level "3".
			if (this.m_cboCity.Text.Trim() == "" || this.m_cboCity.SelectedItem == null)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个市！");
				return;
			}
			string m_strName = (string)this.m_cboCounty.Text;
			string m_strParentID = ((clsDistrict)this.m_cboCity.SelectedItem).m_strDisID;
			if (m_strName.Trim() != "")
			{
				m_objDomain.m_lngAddDistrict(m_strName, m_strParentID, "3");
			}
			this.m_mthGetDistrict(((clsDistrict)this.m_cboCity.SelectedItem).m_strDisID, ref m_cboCounty);
		}

		/// <summary>
		/// 删除县（当县在表里存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCounty_evtDelItem(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 修改县（当县在表里存在的时候）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCounty_evtModifyItem(object sender, EventArgs e)
		{
			// The same checks as for a city: a selected parent city, then a selected county to
			// rename.
			if (this.m_cboCity.Text.Trim() == "" || this.m_cboCity.SelectedItem == null)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个市！");
				return;
			}
			if (this.m_cboCounty.SelectedItem == null)
			{
				return;
			}
			string m_strName = (string)this.m_cboCounty.Text;
			string m_strID = ((clsDistrict)this.m_cboCounty.SelectedItem).m_strDisID;

			if (m_strName.Trim() != "")
			{
				m_objDomain.m_lngModifyDistrict(m_strName, m_strID);
			}
		}
      
		/// <summary>
		/// 得到对应区域的子区域
		/// </summary>
		/// <param name="strParentID">ParentID</param>
		/// <param name="m_ctlComBox">对应Combox</param>
		private void m_mthGetDistrict(string strParentID, ref ctlComboBox m_ctlComBox)
		{
			// Loads the children of strParentID into the combo. The combo is always emptied first,
			// so a failed query or one with no rows leaves it blank.
			DataTable m_dtbTemp = new DataTable();
            long m_lngRes = this.m_objDomain.m_lngGetDistrict(strParentID, ref m_dtbTemp);
			m_ctlComBox.ClearItem();
			m_ctlComBox.Text = "";
			m_ctlComBox.SelectedIndex = -1;
			if (m_lngRes > 0 && m_dtbTemp.Rows.Count > 0)
			{
				for (int i = 0; i < m_dtbTemp.Rows.Count; i++)
				{
					clsDistrict m_objDistrict = new clsDistrict();
					// Each row's ID_INT and NAME_CHR become a clsDistrict item. The add, modify
					// and cascade handlers later read m_strDisID back from the selected item.
					m_objDistrict.m_strDisID = m_dtbTemp.Rows[i]["ID_INT"].ToString();
                    m_objDistrict.m_strDistrict = m_dtbTemp.Rows[i]["NAME_CHR"].ToString(); 
					m_ctlComBox.AddItem(m_objDistrict);
				}

			}
		}

		/// <summary>
		/// 选择对应省的id绑定市的内容
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboProvince_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking a province reloads its cities and selects the first one, so a city is chosen
			// whenever the province has any.
			if (this.m_cboProvince.SelectedItem == null)
			{
				return;
			}
			this.m_mthGetDistrict(((clsDistrict)this.m_cboProvince.SelectedItem).m_strDisID, ref this.m_cboCity);
			if (this.m_cboCity.GetItemsCount() > 0)
			{
				this.m_cboCity.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// 选择对应市的id绑定县的内容
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCity_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking a city reloads its counties and selects the first one in the same way.
			if (this.m_cboCity.SelectedItem == null)
			{
				return;
			}
			this.m_mthGetDistrict(((clsDistrict)m_cboCity.SelectedItem).m_strDisID, ref m_cboCounty);
			if (this.m_cboCounty.GetItemsCount() > 0)
			{
				this.m_cboCounty.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 下拉时绑定省的内容
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboProvince_DropDown(object sender, EventArgs e)
		{
			// Provinces are reloaded from parent "0" each time the list opens. That also clears
			// the current text and selection.
			this.m_mthGetDistrict("0", ref m_cboProvince);
		}


		/// <summary>
		/// 当市为空的时候清空县
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCity_evtTextChanged(object sender, EventArgs e)
		{
			if (this.m_cboCity.Text.Trim() == "")
			{
				this.m_cboCounty.ClearItem();
				this.m_cboCounty.Text = "";
			}
		}

		/// <summary>
		/// 下拉时绑定市的内容
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCity_DropDown(object sender, EventArgs e)
		{
			string m_strID = "";
			if (this.m_cboProvince.SelectedItem == null)
			{
				return;
			}
			// Here the province ID is looked up again by its visible text, level "1" and parent
			// "0", instead of being taken from the selected item. The city list is reloaded only
			// when that lookup finds a match.
			long m_lngIFEXIST = m_objDomain.m_lngGetIDByName(this.m_cboProvince.Text, "1", "0", out m_strID);
			if (m_lngIFEXIST > 0)
			{
                this.m_mthGetDistrict(m_strID, ref this.m_cboCity);
			}

		}

		/// <summary>
		/// 下拉时绑定县的内容
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboCounty_DropDown(object sender, EventArgs e)
		{
			string m_strID = "";
			if (this.m_cboCity.SelectedItem == null || this.m_cboProvince.SelectedItem == null)
			{
				return;
			}
			// The county list is found by looking up the city's text at level "2" under the
			// selected province's ID.
			long m_lngIFEXIST = m_objDomain.m_lngGetIDByName(this.m_cboCity.Text, "2", ((clsDistrict)this.m_cboProvince.SelectedItem).m_strDisID, out m_strID);
			if (m_lngIFEXIST > 0)
			{
				this.m_mthGetDistrict(m_strID, ref this.m_cboCounty);
			}
		}

		/// <summary>
		/// 当省为空的时候清空市
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboProvince_evtTextChanged(object sender, EventArgs e)
		{
			// Clearing the province text empties the city list and text. The city's own
			// TextChanged handler can then clear the county in the same way.
			if (this.m_cboProvince.Text.Trim() == "")
			{
				this.m_cboCity.ClearItem();
				this.m_cboCity.Text = "";
			}
		}
		#endregion


		#region 保存后对病人信息表附加信息进行保存
		/// <summary>
		/// Empty override, so the base class hooks no item events onto this form's combo boxes.
		/// </summary>
		protected override void m_mthAssociateComboBoxItemEvent(System.Windows.Forms.Control p_ctlParent)
		{
		}

		/// <summary>
		/// Runs only after the base class has saved the record. It copies details entered on the
		/// front page back into the patient table.
		/// </summary>
		protected override void m_mthAfterSuccessfulSave()
		{
			//保存病人信息（病案首页里经常填一些信息，用于回填病人信息表）
			this.m_mthSavePatientInfo();
		}

		/// <summary>
		/// 保存病人信息
		/// </summary>
		private void m_mthSavePatientInfo()
		{
			// Without a current patient there is no patient ID to write to, so nothing is sent.
			if (this.m_ObjCurrentEmrPatient == null)
			{
				return;
			}
			clsEmrPatient_VO m_objInfoVO = new clsEmrPatient_VO();
			m_objInfoVO.m_strMARRIED_CHR = this.m_txtMarried.Text.Trim();
			// Only the date part of the picker is kept, so the time is always written as midnight.
			m_objInfoVO.m_strBIRTH_DAT = this.m_dtpBirthDate.Value.Date.ToString("yyyy-MM-dd HH:mm:ss"); 
			m_objInfoVO.m_strNATIONALITY_VCHR = this.m_txtNationality.Text.Trim();
			m_objInfoVO.m_strNATIVEPLACE_VCHR = this.m_txtCountry.Text.Trim();//国籍
			m_objInfoVO.m_strOCCUPATION_VCHR = this.m_txtOccupation.Text.Trim();
			m_objInfoVO.m_strRACE_VCHR = this.m_txtNation.Text.Trim();
			m_objInfoVO.m_strOFFICEPHONE_VCHR = this.m_txtOfficePhone.Text.Trim();
			m_objInfoVO.m_strIDCARD_CHR = this.m_txtIDCard.Text.Trim();
			//工作单位
			m_objInfoVO.m_strEMPLOYER_VCHR = this.m_txtCompanyName.Text.Trim();
			m_objInfoVO.m_strOFFICEADDRESS_VCHR = this.m_txtOfficeAddress.Text.Trim();
			m_objInfoVO.m_strOFFICEPC_VCHR = this.m_txtOfficePC.Text.Trim();
			m_objInfoVO.m_strRESIDENCEPLACE_VCHR = this.m_txtHomeAddress.Text.Trim();
			m_objInfoVO.m_strHOMEPC_CHR = this.m_txtHomePC.Text.Trim();
			m_objInfoVO.m_strCONTACTPERSONLASTNAME_VCHR = this.m_txtContactMan.Text.Trim();
			m_objInfoVO.m_strPATIENTRELATION_VCHR = this.m_txtRelation.Text.Trim();
			m_objInfoVO.m_strCONTACTPERSONADDRESS_VCHR = this.m_txtContactManAddress.Text.Trim();
			m_objInfoVO.m_strCONTACTPERSONPC_CHR = this.m_txtLinkManzipcode.Text.Trim();
			m_objInfoVO.m_strCONTACTPERSONPHONE_VCHR = this.m_txtContactManPhone.Text.Trim();
            //籍贯
            m_objInfoVO.m_strBIRTHPLACE_VCHR = this.m_cboProvince.Text + this.m_cboCity.Text+ this.m_cboCounty.Text;

            m_objInfoVO.m_strPatientSource = m_cboPatientSource.Text;
            m_objInfoVO.m_strHealthNum = this.txtHealthID.Text.Trim();

            m_objInfoVO.m_strNowAddress = m_txtNowAddress.Text.Trim();
            m_objInfoVO.m_strTelNow = m_txtTelNow.Text.Trim();
            m_objInfoVO.m_strNowPC = m_txtNowPC.Text.Trim();

			// A failed write-back is reported. This runs after a successful save, so the saved
			// record is not affected.
			try
			{
				// A return value below 1 counts as failure. It is reported the same way as an
				// exception.
				if (this.m_objDomain.m_lngSavePatientInfo(this.m_ObjCurrentEmrPatient.m_strPATIENTID_CHR, this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_objInfoVO) < 1)
				{
					clsEmrPublicMethod.ShowInformationMessageBox("保存病人基本信息失败！");
				}
			}
			catch (Exception ex)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("保存病人基本信息失败！" + ex.Message);
			}
		}
		#endregion

		#region 数据查询时，弹出提示窗
		/// <summary>
		/// Shared by the query fields. Entering one shows the query tip label and starts the tip
		/// timer.
		/// </summary>
		private void QueryControls_Enter(object sender, EventArgs e)
		{
			this.m_lblQueryTips.Visible = true;
			this.m_timShowTips.Enabled = true;
		}

		/// <summary>
		/// Leaving the field hides the tip and stops the timer, so the tip is shown only while a
		/// query field has focus.
		/// </summary>
		private void QueryControls_Leave(object sender, EventArgs e)
		{
			this.m_lblQueryTips.Visible = false;
			this.m_timShowTips.Enabled = false;
		}
		#endregion
	}
}
