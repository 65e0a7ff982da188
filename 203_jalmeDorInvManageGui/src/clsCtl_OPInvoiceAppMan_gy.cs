/*
 * Drives the invoice allocation form: it lists allocated invoice ranges, derives the sheet count
 * of a range from its start and end numbers, checks and saves a new range, and loads a selected
 * row back into the edit fields. Each list fill makes two queries, outpatient ("mz") then
 * inpatient ("zy"), and appends both into one ListView with the same seven-column layout, which
 * m_lngModifyT_opr_opinvoiceman reads back by index. GetNumber splits an invoice number into
 * prefix and numeric tail and is shared by the count display, the save check and the list fill.
 * m_objViewer is set only in Set_GUI_Apperance, so every other method needs that call to have run
 * first.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Login.Data;
using jalmeDor.Opd.ValueObject;


namespace jalmeDor.Inv.Manage.Gui
{
	internal class clsCtl_OPInvoiceAppMan_gy : clsController_Base
	{
		/// <summary>
		/// Service wrapper created in the constructor; the queries, employee lookups, usage checks
		/// and the insert all go through it.
		/// </summary>
		private clsDcl_InvoiceManage_gy m_objManage;
		/// <summary>
		/// The form this controller drives; null until Set_GUI_Apperance runs.
		/// </summary>
		private frmOPInvoiceAppMan_gy m_objViewer;

		public clsCtl_OPInvoiceAppMan_gy()
		{
			this.m_objManage = new clsDcl_InvoiceManage_gy();
		}

		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance (frmMDI_Child_Base_in);

            // The cast throws InvalidCastException for any other form type, so this controller
            // works only with frmOPInvoiceAppMan_gy.
            this.m_objViewer = (frmOPInvoiceAppMan_gy)frmMDI_Child_Base_in;
		}
		#region 控制逻辑代码
		//刷新ListView控件显示内容
		public void m_FillListView()
		{
			DataTable dtbResult = null;
			
			//mz	
			this.m_objManage.m_lngGetApplyInvoice("mz", "", out dtbResult);
			// A missing table becomes an empty one so the list is still cleared and the inpatient
			// query still runs.
			if(dtbResult == null)
			{
				dtbResult = new DataTable();
			}
			this.m_objViewer.m_lstApplyInvoiceMan.Items.Clear();
			System.Windows.Forms.ListViewItem item;
			for(int i = 0; i < dtbResult.Rows.Count; i++)
			{
				DataRow dr = dtbResult.Rows[i];
                // Columns 0 to 4 are copied as text; columns 3 and 4 hold the start and end
                // invoice numbers the count is computed from.
                item = new System.Windows.Forms.ListViewItem(dr[0].ToString());
				item.SubItems.Add(dr[1].ToString());
				item.SubItems.Add(dr[2].ToString());
				item.SubItems.Add(dr[3].ToString());
				item.SubItems.Add(dr[4].ToString());
				// The count is end minus start plus one, e.g. WD100 to WD500 gives 500 - 100 + 1 =
				// 401. When GetNumber rejects the pair it leaves both numbers empty,
				// Convert.ToInt64 throws, and the catch adds a blank cell so the category still
				// lands in column 6.
				try
				{
					string number1 = "", number2 = "";
					this.GetNumber(dr[3].ToString(),dr[4].ToString(),out number1,out number2);
					long num = System.Convert.ToInt64(number2) - System.Convert.ToInt64(number1) + 1;
					item.SubItems.Add(num.ToString());
				}
				catch
				{
					item.SubItems.Add("");
				}
				// Outpatient category codes: 1 is the charge invoice, 2 the registration invoice.
				// Any other code adds no category cell, leaving the row with six cells.
				if(dr[5].ToString() == "1")
				{
					item.SubItems.Add("门诊--收费发票");
				}
				if(dr[5].ToString() == "2")
				{
					item.SubItems.Add("门诊--挂号发票");
				}
				
				this.m_objViewer.m_lstApplyInvoiceMan.Items.Add(item);
			}
			dtbResult = null;

			//zy
			this.m_objManage.m_lngGetApplyInvoice("zy", "", out dtbResult);
			// Unlike the outpatient step, a missing or empty table ends the method; the outpatient
			// rows already added stay in the list.
			if(dtbResult == null || dtbResult.Rows.Count == 0)
			{
				return;
			}
			item = null;
			// The list is not cleared again, so inpatient rows are appended after the outpatient
			// ones.
			for(int i = 0; i < dtbResult.Rows.Count; i++)
			{
				DataRow dr = dtbResult.Rows[i];
                item = new System.Windows.Forms.ListViewItem(dr[0].ToString());
				item.SubItems.Add(dr[1].ToString());
				item.SubItems.Add(dr[2].ToString());
				item.SubItems.Add(dr[3].ToString());
				item.SubItems.Add(dr[4].ToString());
				try
				{
					string number1 = "", number2 = "";
					this.GetNumber(dr[3].ToString(),dr[4].ToString(),out number1,out number2);
					long num = System.Convert.ToInt64(number2) - System.Convert.ToInt64(number1) + 1;
					item.SubItems.Add(num.ToString());
				}
				catch
				{
					item.SubItems.Add("");
				}
				// Inpatient codes differ from outpatient ones: 0 is the charge invoice, 1 the
				// prepayment invoice.
				if(dr[5].ToString() == "0")
				{
					item.SubItems.Add("住院--收费发票");
				}
				if(dr[5].ToString() == "1")
				{
					item.SubItems.Add("住院--预交金发票");
				}
				
				this.m_objViewer.m_lstApplyInvoiceMan.Items.Add(item);
			}
		}
		//拆分起始与终止发票号的数字部分，前缀不一致时返回-1
		private long GetNumber(string text1,string text2,out string number1,out string number2)
		{
			number1 = "";
			number2 = "";
			char[] t1ch = text1.ToCharArray ( );
			char[] t2ch = text2.ToCharArray ( );

			// p1 ends as the index of the last non-digit, or 0 when there is none (all digits or
			// empty text). For WD100 it is 1, the 'D'.
			int p1 = 0;
			for(int i = t1ch.Length - 1 ; i >= 0 ; i --)
            {
                if((t1ch[i] <= '/') || (t1ch[i] >= ':'))
                {
					p1 = i;
					break;
                }
            }
            int p2 = 0;
			for(int i = t2ch.Length - 1 ; i >= 0 ; i --)
            {
                if((t2ch[i] <= '/') || (t2ch[i] >= ':'))
                {
					p2 = i;
					break;
                }
            }
			// Different positions mean differently shaped numbers, e.g. WD100 against W5000 gives
			// 1 against 0, and the pair is rejected.
			if(p1 != p2)
            {
				return -1;
            }
            // The prefix compared is the text before the last non-digit, so for WD100 it is "W";
            // the character at p1 is not part of this comparison.
            string s1 = text1.Substring(0,p1);
			string s2 = text2.Substring(0,p2);
			
            if(s1 != s2)
            {
				return -1;   
            }
			// This holds only for empty text, where p1 and Length are both 0; the number then
			// becomes "0".
			if(p1 >= text1.Length)
			{
				number1 = "0";
			}
			else if(p1 == 0 && t1ch[0] > '/' && t1ch[0] < ':')
			{
				// p1 is 0 with a digit first only for all-digit text, and the whole string is
				// taken.
				number1 = text1.Substring(p1,text1.Length);
			}
			else
			{
				// Takes the digits after the last non-digit: WD100 with p1 = 1 gives "100". Text
				// ending in a non-digit yields an empty number, which Convert.ToInt64 later
				// rejects.
				number1 = text1.Substring(p1 + 1,text1.Length - p1 - 1);
			}
            if(p2 >= text2.Length)
			{
				number2 = "0";
			}
			else if(p2 == 0 && t2ch[0] > '/' && t2ch[0] < ':')
			{
				number2 = text2.Substring(p2,text2.Length);
			}
			else
			{
				// p1 equals p2 by this point, so starting at p1 + 1 is the same as starting at p2
				// + 1.
				number2 = text2.Substring(p1 + 1,text2.Length - p2 - 1);
			}
            return 1;
		}
		//通过工号获取人员姓名
		public void m_GetEmployeeName()
		{
			// The name is cleared before the blank check so a blank number never leaves a previous
			// name showing.
			this.m_objViewer.m_txtAPPUSERNAME_CHR.Text = "";
			if(m_objViewer.m_txtAPPUSERID_CHR.Text == null || m_objViewer.m_txtAPPUSERID_CHR.Text.Trim() == "")
			{
				return;
			}
			string p_strEmpId = "";
			string p_strEmpName = "";
			// The trimmed number is sent and whatever name comes back is written;
			// m_bolCheckValuePass treats an empty name beside a filled ID as a wrong number.
			this.m_objManage.m_lngGetEmployeeByNO(m_objViewer.m_txtAPPUSERID_CHR.Text.Trim(),out p_strEmpId,out p_strEmpName);
			m_objViewer.m_txtAPPUSERNAME_CHR.Text = p_strEmpName;
		}
		//获取发票张数
		public void m_GetInvoiceNumber(string strMinNO,string strMaxNO)
		{
			// Returning here keeps the previous count and message, since clearing happens only
			// after this check.
			if(strMinNO == "" || strMaxNO == "")
			{
				return;
			}
			this.m_objViewer.m_txtINVOICENUMBET_INT.Text = "";
			this.m_objViewer.label10.Text = "";
			
			// Lengths must match before splitting: WD100 and WD1000 are rejected here even though
			// they share a prefix.
			if(strMinNO.Length != strMaxNO.Length)
			{
				this.m_objViewer.label10.Text = "输入发票的长度不相等！";
				m_objViewer.m_txtINVOICENOTO_VCHR.Focus();
				return;
			}
			string number1 = "0";
			string number2 = "0";
			long m = 0;
			try
			{
				long i = GetNumber(strMinNO,strMaxNO,out number1,out number2);
				// Both the prefix check and equal tail length must pass; WD100 and WD500 give 401.
				// A start above the end gives zero or a negative count, which m_bolCheckValuePass
				// refuses.
				if(i != -1 && number1.Length == number2.Length)
				{
					m = System.Convert.ToInt64(number2) - System.Convert.ToInt64(number1) + 1;
				}
				else
				{
					this.m_objViewer.label10.Text = "输入的发票号不在同一个区间上，\r\n开始发票号—结束发票号必需符合\r\n如下形式，如：WD100—WD500";
					m_objViewer.m_txtINVOICENOTO_VCHR.Focus();
					return;
				}
			}
			catch
			{
				return;
			}
			m_objViewer.m_txtINVOICENUMBET_INT.Text = m.ToString();
		}
		//新增数据检查
		private bool m_bolCheckValuePass()
		{
			// Every failed check appends its message, so the user sees all problems in one box
			// rather than only the first.
			bool blnIsSave = true;
			string strHintMsgs = "";

			if (this.m_objViewer.m_txtAPPUSERID_CHR.Text.Trim() == "")
			{
				strHintMsgs += "工号不可少！\n";
				blnIsSave = false;
			}
			else if (this.m_objViewer.m_txtAPPUSERNAME_CHR.Text.Trim() == "")
			{
				strHintMsgs += "工号输入错误！\n";
				blnIsSave = false;
			}
			if (this.m_objViewer.m_txtINVOICENOFROM_VCHR.Text.Trim() == "")
			{
				strHintMsgs += "起始发票号不可少\n";
				blnIsSave = false;
			}
			if (this.m_objViewer.m_txtINVOICENOTO_VCHR.Text.Trim() == "")
			{
				strHintMsgs += "终止发票号不可少！\n";
				blnIsSave = false;
			}
			// The || keeps int.Parse from running on a blank box; a count of zero or less, as from
			// a reversed range, fails.
			if (this.m_objViewer.m_txtINVOICENUMBET_INT.Text.Trim() == "" || int.Parse(this.m_objViewer.m_txtINVOICENUMBET_INT.Text.Trim()) <= 0)
			{
				strHintMsgs += "发票张数必须大于0张！\n";
				blnIsSave = false;
			}
			// The combo index is saved as the invoice category, so a selection is required.
			if(this.m_objViewer.m_combINVOICENOTO_VCHR.SelectedIndex < 0)
			{
				strHintMsgs += "必须选择一个操作内容！";
				blnIsSave = false;
			}

			if (!blnIsSave)
			{
				System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window) this.m_objViewer, strHintMsgs, "警 告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}

			return blnIsSave;
		}
		//保存
		public void m_lngDoAddNewT_opr_opinvoiceman()
		{
			if(this.m_bolCheckValuePass() == false)
			{
				return;
			}
			//检查发票号长度与内容
			string number1 = "",number2 = "";
			// The range is checked again here because the count box may have been filled by
			// m_lngModifyT_opr_opinvoiceman rather than by m_GetInvoiceNumber.
			long k = this.GetNumber(m_objViewer.m_txtINVOICENOFROM_VCHR.Text.Trim(),m_objViewer.m_txtINVOICENOTO_VCHR.Text.Trim(),out number1,out number2);
            if((k == -1) || (number1.Length != number2.Length))
			{
				System.Windows.Forms.MessageBox.Show ("输入的发票号不在同一个区间上，\n开始发票号—结束发票号必需符合如下形式，\n如：WD100—WD500","Jalmedor",
					System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			string p_strEmpId = "";
			string p_strEmpName = "";
			k = this.m_objManage.m_lngGetEmployeeByNO(m_objViewer.m_txtAPPUSERID_CHR.Text,out p_strEmpId,out p_strEmpName);
			bool ret1 = true;
			bool ret2 = true;
            //判断看这个发票号有没有被使用
            //门诊--挂号
            //门诊--收费
			long k1 = this.m_objManage.m_lngCheckInvoiceNOIsUsed(p_strEmpId,"mz",this.m_objViewer.m_txtINVOICENOFROM_VCHR.Text.Trim(),this.m_objViewer.m_txtINVOICENOTO_VCHR.Text.Trim(),out ret1);
            //住院--收费
			long k2 = this.m_objManage.m_lngCheckInvoiceNOIsUsed(p_strEmpId,"zy",this.m_objViewer.m_txtINVOICENOFROM_VCHR.Text.Trim(),this.m_objViewer.m_txtINVOICENOTO_VCHR.Text.Trim(),out ret2);
			// Both usage checks must succeed, with a result above zero, before their flags are
			// read; either failing aborts with a generic failure message.
			if(k1 <= 0 || k2 <= 0)
            {
            	System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window) this.m_objViewer, "保存失败!", "错误提示框", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
            }
            
			// The range is refused if it overlaps used invoices in either the outpatient or the
			// inpatient records.
			if(ret1 == true || ret2 == true)
			{
				System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window) this.m_objViewer, "此发票期间内有部分发票已经有人使用了，请更换发票区间！", "警 告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
            // The combo SelectedIndex is stored as the category code, the same index
            // m_lngModifyT_opr_opinvoiceman maps category names to; the login's m_strHjalririaId
            // is passed along.
            k = this.m_objManage.m_lngDoAddNewT_opr_opinvoiceman(m_objViewer.m_txtAPPUSERID_CHR.Text.Trim(),p_strEmpId,p_strEmpName,this.m_objViewer.m_txtINVOICENOFROM_VCHR.Text.Trim(),this.m_objViewer.m_txtINVOICENOTO_VCHR.Text.Trim(),this.m_objViewer.m_combINVOICENOTO_VCHR.SelectedIndex,this.m_objViewer.LoginInfo.m_strHjalririaId);
			if(k <= 0)
			{
				System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window) this.m_objViewer, "保存失败!", "错误提示框", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			// The list is not refreshed here; a fill or search has to run to show the new row.
			System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window) this.m_objViewer, "保存成功!", "提示框", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}
		//查询
		public void m_lngGetApplyInvoice()
		{
			this.m_objViewer.m_lstApplyInvoiceMan.Items.Clear();
			string num1 = "";
			string name1 = "";
			// The search box number is resolved to an employee ID, which becomes the filter for
			// both queries.
			m_objManage.m_lngGetEmployeeByNO(m_objViewer.m_txtAPPUSERID_CHR2.Text,out num1,out name1);
			if(m_objViewer.m_txtAPPUSERID_CHR2.Text != string.Empty && num1 == string.Empty)
			{
				// When a number was typed but no ID came back, this fixed placeholder replaces the
				// empty ID so the queries do not run with the empty filter that m_FillListView
				// passes.
				num1 = "~!!&^$)(_@";
			}
			DataTable dtbResult = null;
			//mz	
			this.m_objManage.m_lngGetApplyInvoice("mz",num1,out dtbResult);
			if(dtbResult == null)
			{
				dtbResult = new DataTable();
			}
			this.m_objViewer.m_lstApplyInvoiceMan.Items.Clear();
			System.Windows.Forms.ListViewItem item;
			// Rows are built exactly as in m_FillListView, keeping the seven-column layout that
			// m_lngModifyT_opr_opinvoiceman reads by index.
			for(int i = 0; i < dtbResult.Rows.Count; i++)
			{
				DataRow dr = dtbResult.Rows[i];
                item = new System.Windows.Forms.ListViewItem(dr[0].ToString());
                item.SubItems.Add(dr[1].ToString());
				item.SubItems.Add(dr[2].ToString());
				item.SubItems.Add(dr[3].ToString());
				item.SubItems.Add(dr[4].ToString());
				try
				{
					string number1 = "", number2 = "";
					this.GetNumber(dr[3].ToString(),dr[4].ToString(),out number1,out number2);
					long num = System.Convert.ToInt64(number2) - System.Convert.ToInt64(number1) + 1;
					item.SubItems.Add(num.ToString());
				}
				catch
				{
					item.SubItems.Add("");
				}
				if(dr[5].ToString() == "1")
				{
					item.SubItems.Add("门诊--收费发票");
				}
				if(dr[5].ToString() == "2")
				{
					item.SubItems.Add("门诊--挂号发票");
				}
				
				this.m_objViewer.m_lstApplyInvoiceMan.Items.Add(item);
			}
			dtbResult = null;

			//zy
            this.m_objManage.m_lngGetApplyInvoice("zy",num1,out dtbResult);
			if(dtbResult == null || dtbResult.Rows.Count == 0)
			{
				return;
			}
			item = null;
			for(int i = 0; i < dtbResult.Rows.Count; i++)
			{
				DataRow dr = dtbResult.Rows[i];
				item = new System.Windows.Forms.ListViewItem(dr[0].ToString());
				item.SubItems.Add(dr[1].ToString());
				item.SubItems.Add(dr[2].ToString());
				item.SubItems.Add(dr[3].ToString());
				item.SubItems.Add(dr[4].ToString());
				try
				{
					string number1 = "", number2 = "";
					this.GetNumber(dr[3].ToString(),dr[4].ToString(),out number1,out number2);
					long num = System.Convert.ToInt64(number2) - System.Convert.ToInt64(number1) + 1;
					item.SubItems.Add(num.ToString());
				}
				catch
				{
					item.SubItems.Add("");
				}
				if(dr[5].ToString() == "0")
				{
					item.SubItems.Add("住院--收费发票");
				}
				if(dr[5].ToString() == "1")
				{
					item.SubItems.Add("住院--预交金发票");
				}
				
				this.m_objViewer.m_lstApplyInvoiceMan.Items.Add(item);
			}
		}
		//修改
		public void m_lngModifyT_opr_opinvoiceman()
		{
			// Despite the name, this only loads the first selected row into the edit fields;
			// nothing is sent to the service here.
			int selectRows = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems.Count;
			if(selectRows == 0)
			{
				return;
			}
			this.m_objViewer.m_txtAPPUSERID_CHR.Text = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[1].Text;
			this.m_objViewer.m_txtAPPUSERNAME_CHR.Text = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[2].Text;
			this.m_objViewer.m_txtINVOICENOFROM_VCHR.Text = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[3].Text;
			this.m_objViewer.m_txtINVOICENOTO_VCHR.Text = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[4].Text;
			this.m_objViewer.m_txtINVOICENUMBET_INT.Text = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[5].Text;
			// A row whose category code matched no label has only six cells, so the category is
			// taken as empty and the combo selection is left unchanged.
			string type = this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems.Count > 6 ? this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[6].Text : "";
			//'发票类别 {0:门诊—挂号 1:门诊—收费 2:住院—预交金 3:住院—收费}
			if(type == "门诊--挂号发票")
			{
				this.m_objViewer.m_combINVOICENOTO_VCHR.SelectedIndex = 0;
			}
			if(type == "门诊--收费发票")
			{
				this.m_objViewer.m_combINVOICENOTO_VCHR.SelectedIndex = 1;
			}
			if(type == "住院--收费发票")
			{
				this.m_objViewer.m_combINVOICENOTO_VCHR.SelectedIndex = 3;
			}
			if(type == "住院--预交金发票")
			{
				this.m_objViewer.m_combINVOICENOTO_VCHR.SelectedIndex = 2;
			}
			//取姓名、工号
			if(this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[1].Text == "" || this.m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[2].Text == "")
			{
				string num1 = "";
				string name1 = "";
				m_objManage.m_lngGetEmployeeNameByNO(m_objViewer.m_lstApplyInvoiceMan.SelectedItems[0].SubItems[0].Text.Trim(),out num1,out name1);
				this.m_objViewer.m_txtAPPUSERID_CHR.Text = num1;
				this.m_objViewer.m_txtAPPUSERNAME_CHR.Text = name1;
			}
		}
		#endregion

	}
}
