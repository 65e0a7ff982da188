/*
 * A shortcut-key help dialog that lets the user pick an action and hands the chosen key string
 * back to the code that opened it. Most of the screen is an embedded WebBrowser. frmHelp_Load
 * builds two key-to-action dictionaries, renders them into an HTML template through getTableHtml
 * and getReplace, and loads the result into the browser. Clicking a table row runs script that
 * calls m_mthSetVal on this form through window.external. The designer labels behind the browser
 * route their clicks through the same method. m_mthSetVal stores the key in strOperSign and sets
 * DialogResult to OK, while Escape or the close button close the form without setting it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Base.Control.Resources;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Base.Gui
{
	/// <summary>
	/// COM visibility is required because the form is assigned to WebBrowser.ObjectForScripting,
	/// and that property rejects objects whose type is not visible to COM; without it the page's
	/// window.external calls would have no target.
	/// </summary>
	[ComVisibleAttribute(true)]
	public class frmHelp : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
	{
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, and it fills panel5 on
		/// top of the designer labels.
		/// </summary>
		private WebBrowser wb;
		private Color curbkcolor;
		private Color frmbkcolor;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label lblF2;
		private Label label8;
		private Label lblF3;
		private Label lblF4;
		private Label lblF6;
		private Label lblF7;
		private Label lblF8;
		private Label lblF9;
		private Label lblF10;
		private Label lblF11;
		private Label lblF12;
		private Label lblctrlg;
		private Label lblctrln;
		private Label lblctrll;
		private Label lblctrli;
		private Label lblctrlq;
		private Label lblctrlk;
		private Label lblctrlu;
		private Label lblctrlt;
		private Label lblctrls;
		private Label lbl03;
		private Label lbl02;
		private Label lbl01;
		private Label lblctrla;
		private Label lblctrlf;
		private Label lblctrlm;
		private Label lblaltc;
		private jalmeDor.Base.Control.UCButtonEx btnClose;
		private Label m_lblDiarrhea;
		private Label m_lblFever;
		private Label lblMedBadnessCard;
		private Label label7;
		private Label label9;
		private Label label10;
		private Label lblsybx;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label lblctrlw;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private jalmeDor.Base.Control.UCPanelEx panel4;
		private Panel panel5;
		/// <summary>
		/// Holds the key string of the chosen shortcut, such as "F2", "Ctrl+T" or "01". It stays
		/// empty until m_mthSetVal runs.
		/// </summary>
		public string strOperSign = "";
		/// <summary>
		/// HTML page template whose [table1] and [table2] markers frmHelp_Load replaces with row
		/// markup. Its onload script binds hover colours to every element named idtr.
		/// trClickFuction forwards a row's key to m_mthSetVal through window.external, and the
		/// context menu is suppressed by returning false.
		/// </summary>
		private string html = "<!DOCTYPE html>\r\n<html>\r\n <head>\r\n  <title> new document </title>  \r\n  <meta http-equiv='Content-Type' content='text/html; charset=UTF-8'/>  \r\n  <style type='text/css'>\r\n  body{\r\n  font-size:12px;font-family:'Microsoft Yahei';\r\ncolor:#566B80;\r\n  }\r\n.trBorder \r\n{\r\nborder:1px solid #dee2e6;\r\nborder-top:0px;\r\nborder-bottom:0px;\r\n}\r\n.trLastBorder\r\n{\r\nborder:1px solid #dee2e6;\r\nborder-top:0px;\r\n}\r\n.div-inline{float:left}\r\n.centerdiv{margin:0 auto; width:600px; } \r\n</style>\r\n   <script type='text/javascript'> \r\n  \r\n      window.onload = function(){\r\n                  \r\n     // 鼠标移动改变背景,可以通过给每行绑定鼠标移上事件和鼠标移除事件来改变所在行背景色。\r\n        var trs = document.getElementsByName('idtr');\r\n\t\tfor (var i=0;i<trs.length;i++)\r\n        { \r\n            var tr = trs[i]; \r\n            tr.onmouseover = function(){\r\n                this.style.backgroundColor = '#f2f2f2';\r\n\t\t\t\tthis.style.color='red';\r\n\t\t\t\tthis.style.cursor='pointer';\r\n            }\r\n            tr.onmouseout = function(){\r\n                this.style.backgroundColor = '#fff';\r\n\t\t\t\tthis.style.color = '#566B80';\r\n\t\t\t\tthis.style.cursor='default';\r\n            }\r\n        }\r\n\t }\t \r\n\t function trClickFuction(e){\r\n\t window.external.m_mthSetVal(e)\r\n\t }\t \r\n\t function stop(){\r\nreturn false;\r\n}\r\ndocument.oncontextmenu=stop;\r\n  </script> \r\n </head> \r\n <body> \r\n <div class='centerdiv'>\r\n <div class='div-inline' style='padding-right:20px;'>\r\n<table cellpadding = '6' style='border:1px solid #dee2e6;border-collapse:collapse;' >\r\n<tr style = 'background:#FAFAFA;' ><th style='border:1px solid #CDCDCD;width:170px;'>动作</th><th style = 'border:1px solid #CDCDCD; width:85px;'>快捷键</th></tr>    \r\n[table1]\r\n</table>\r\n</div>\r\n<div class='div-inline'>\r\n<table cellpadding = '6' style='border:1px solid #dee2e6;border-collapse:collapse;'>\r\n<tr style = 'background:#FAFAFA;' ><th style='border:1px solid #CDCDCD;width:170px;'>动作</th><th style = 'border:1px solid #CDCDCD; width:85px;'>快捷键</th></tr>\r\n[table2]\r\n</table>\r\n </div>\r\n </div>\r\n </body>\r\n</html>";
		/// <summary>
		/// Disposed in Dispose only when non-null.
		/// </summary>
		private IContainer components = null;
		public frmHelp()
		{
			InitializeComponent();
			// The browser is added after InitializeComponent so it joins panel5 after the designer
			// controls. BringToFront plus Fill docking makes it cover the label panels completely.
			this.wb = new WebBrowser();
			this.panel5.Controls.Add(this.wb);
			this.wb.BringToFront();
			this.wb.Dock = DockStyle.Fill;
			// With scroll bars off, the two tables have to fit inside panel5; the template centres
			// them in a 600px-wide block.
			this.wb.ScrollBarsEnabled = false;
			// Loads a named image through ResourceExtensions and turns its bitmap handle into the
			// window icon.
			this.Icon = Icon.FromHandle(new Bitmap(ResourceExtensions.getImage("提示_白色")).GetHicon());

		}

		/// <summary>
		/// Receives keys before child controls because InitializeComponent sets KeyPreview; Escape
		/// closes the form without choosing anything.
		/// </summary>
		private void frmHelp_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Shared entry point for the script bridge and the label click handlers, so it must stay
		/// public to be callable from window.external. Setting DialogResult to OK is what ends a
		/// modal ShowDialog and tells the caller that strOperSign holds a choice.
		/// </summary>
		public void m_mthSetVal(string val)
		{		
			this.strOperSign = val;
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// 关闭窗体
		/// </summary>
		private void btClose_Click(object sender, EventArgs e)
		{
			// Close on a modal form with no DialogResult set returns Cancel to the caller, so
			// strOperSign is not meant to be read on that path.
			this.Close();
		}

		/// <summary>
		/// Passes the same key string that the HTML table uses for this action, so a label click
		/// and a row click hand back identical values.
		/// </summary>
		private void lblF2_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F2");
		}

		private void lblF3_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F3");
		}
		/// <summary>
		/// 窗体加载
		/// </summary>
		private void frmHelp_Load(object sender, EventArgs e)
		{
			curbkcolor = Color.FromArgb(255, 255, 0);
			frmbkcolor = this.BackColor;
			// When the global setting is anything other than 市儿所院, the Ctrl+J and Ctrl+O labels
			// are hidden. The HTML tables below still list both keys unconditionally.
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.市儿所院)
			{
				this.label9.Visible = false;
				this.label10.Visible = false;
			}
			// Must be assigned before DocumentText is set, so the page's window.external calls
			// already resolve to this form when the page runs.
			this.wb.ObjectForScripting = this;
			// Left-hand table entries: each key is the string passed to m_mthSetVal, and each
			// value is the action text shown in the row. Dictionary.Add throws on a repeated key,
			// so a key may appear only once per dictionary.
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("F2", "输入");
			dic.Add("F3", "保存");
			dic.Add("F4", "换页");
			dic.Add("F5", "更改查询方式");
			dic.Add("F6", "删除项目");
			dic.Add("F7", "调处方");
			dic.Add("F8", "更改中药用法");
			dic.Add("F10", "修改病人类型");
			dic.Add("F11", "增加中药服数");
			dic.Add("F12", "减少中药服数");
			dic.Add("Ctrl+T", "开检验申请");
			dic.Add("Ctrl+U", "开检查申请 ");
			dic.Add("Ctrl+S", "查看报告");
			dic.Add("Ctrl+K", "更改处方类型");
			dic.Add("Ctrl+Q", "生成协定处方");
			dic.Add("Ctrl+W", "查看日志");
			dic.Add("Ctrl+I", "开住院申请");
			// "02" is a code rather than a key chord; getReplace shows it as "?" while the row
			// still passes "02" when clicked.
			dic.Add("02", "查看药典");

			// Right-hand table entries, built the same way as dic.
			Dictionary<string, string> dic1 = new Dictionary<string, string>();
			dic1.Add("Ctrl+L", "查看历史用药");
			dic1.Add("Ctrl+N", "查看调价信息");
			dic1.Add("Ctrl+G", "查看过敏信息");
			dic1.Add("Ctrl+M", "输入详细用法");
			dic1.Add("Ctrl+Z", "生育保险");

			dic1.Add("F9", "显示药品信息");
			dic1.Add("Ctrl+F", "查看病人信息");
			dic1.Add("Ctrl+A", "查看医保特定病");
			dic1.Add("Ctrl+B", "药品不良反应卡");
			dic1.Add("Ctrl+E", "腹泻病人登记");

			dic1.Add("Ctrl+R", "发热病人登记");
			// "01" and "03" display as "\" and "/" through getReplace, but clicking passes the
			// codes themselves.
			dic1.Add("01", "录入协定处方");
			dic1.Add("03", "录入常用药");
			dic1.Add("Ctrl+H", "居民死亡证明书");
			dic1.Add("Ctrl+J", "门诊叫号屏设置");
			dic1.Add("Ctrl+O", "集中叫号屏设置");
			dic1.Add("Alt+C", "病人补登记");
			dic1.Add("Ctrl+X", "就诊结诊颜色");

			// Each dictionary becomes one string of <tr> rows, one row per entry.
			string html1 = getTableHtml(dic);
			string html2 = getTableHtml(dic1);

			// Both placeholders are swapped in one pass before loading. Setting DocumentText
			// navigates the browser, and the onload script then wires the hover handlers to the
			// new rows.
			this.wb.DocumentText = this.html.Replace("[table1]", html1).Replace("[table2]", html2);
		}
		#region 添加键盘事件
		/// <summary>
		/// Gives a hovered label a pressed look. Flag 0 moves it 1px right and down and turns it
		/// black, while any other flag moves it 1px left and up and turns it red. For example, a
		/// label at (10,20) goes to (9,19) on enter and back to (10,20) on leave. The position is
		/// relative, so it only returns home when enter and leave calls alternate.
		/// </summary>
		private void m_mthSetLblColor(Label obj, int flag)
		{
			if (flag == 0)
			{
				obj.Location = new System.Drawing.Point(obj.Location.X + 1, obj.Location.Y + 1);
				obj.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				obj.Location = new System.Drawing.Point(obj.Location.X - 1, obj.Location.Y - 1);
				obj.ForeColor = System.Drawing.Color.Red;
			}
		}
		/// <summary>
		/// The remaining click handlers follow the same pattern, each forwarding one fixed key
		/// string to m_mthSetVal.
		/// </summary>
		private void lblF4_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F4");
		}

		private void lblF5_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F5");
		}

		private void lblF6_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("");
		}

		private void lblF7_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F7");
		}

		private void lblF8_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F8");
		}

		private void lblF9_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F9");
		}

		private void lblF10_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F10");
		}

		private void lblF11_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F11");
		}

		private void lblF12_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("F12");
		}

		private void lblctrls_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+S");
		}

		private void lblctrld_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+D");
		}

		private void lblctrlt_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+T");
		}

		private void lblctrlu_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+U");
		}

		private void lblctrlk_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+K");
		}

		private void lblctrlq_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+Q");
		}

		private void lblctrlw_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+W");
		}

		private void lblctrli_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+I");
		}

		private void lblctrll_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+L");
		}

		private void lblctrln_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+N");
		}

		private void lblctrlg_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+G");
		}

		private void lblctrlm_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+M");
		}

		private void lblctrlf_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+F");
		}

		private void lblctrla_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+A");
		}

		private void lblaltc_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Alt+C");
		}

		private void lbl01_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("01");
		}

		private void lbl02_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("02");
		}

		private void lbl03_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("03");
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// MouseEnter passes 1 and MouseLeave passes 0, so the two 1-pixel shifts cancel out over a
		/// full hover.
		/// </summary>
		private void lblF2_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF2, 1);
		}

		private void lblF2_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF2, 0);
		}

		private void lblF3_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF3, 1);
		}

		private void lblF3_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF3, 0);
		}

		private void lblF4_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF4, 1);
		}

		private void lblF4_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF4, 0);
		}

		private void lblF6_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF6, 1);
		}

		private void lblF6_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF6, 0);
		}

		private void lblF7_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF7, 1);
		}

		private void lblF7_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF7, 0);
		}

		private void lblF8_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF8, 1);
		}

		private void lblF8_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF8, 0);
		}	

		private void lblF9_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF9, 1);
		}

		private void lblF9_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF9, 0);
		}

		private void lblF10_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF10, 1);
		}

		private void lblF10_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF10, 0);
		}

		private void lblF11_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF11, 1);
		}

		private void lblF11_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF11, 0);
		}

		private void lblF12_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF12, 1);
		}

		private void lblF12_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblF12, 0);
		}

		private void lblctrls_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrls, 1);
		}

		private void lblctrls_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrls, 0);
		}

		private void lblctrld_MouseEnter(object sender, EventArgs e)
		{
		}

		private void lblctrld_MouseLeave(object sender, EventArgs e)
		{
		}

		private void lblctrlt_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlt, 1);
		}

		private void lblctrlt_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlt, 0);
		}

		private void lblctrlu_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlu, 1);
		}

		private void lblctrlu_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlu, 0);
		}

		private void lblctrlk_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlk, 1);
		}

		private void lblctrlk_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlk, 0);
		}

		private void lblctrlq_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlq, 1);
		}

		private void lblctrlq_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlq, 0);
		}

		private void lblctrlw_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlw, 1);
		}

		private void lblctrlw_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlw, 0);
		}

		private void lblctrli_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrli, 1);
		}

		private void lblctrli_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrli, 0);
		}

		private void lblctrll_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrll, 1);
		}

		private void lblctrll_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrll, 0);
		}

		private void lblctrln_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrln, 1);
		}

		private void lblctrln_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrln, 0);
		}

		private void lblctrlg_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlg, 1);
		}

		private void lblctrlg_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlg, 0);
		}

		private void lblctrlm_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlm, 1);
		}

		private void lblctrlm_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlm, 0);
		}

		private void lblctrlf_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlf, 1);
		}

		private void lblctrlf_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrlf, 0);
		}

		private void lblctrla_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrla, 1);
		}

		private void lblctrla_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblctrla, 0);
		}

		private void lblaltc_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblaltc, 1);
		}

		private void lblaltc_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lblaltc, 0);
		}

		private void lbl01_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lbl01, 1);
		}

		private void lbl01_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lbl01, 0);
		}

		private void lbl02_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lbl02, 1);
		}

		private void lbl02_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lbl02, 0);
		}

		private void lbl03_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(lbl03, 1);
		}

		private void lbl03_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(lbl03, 0);
		}

		/// <summary>
		/// This label's key is "Ctrl+E", matching the table entry for the same action.
		/// </summary>
		private void m_lblDiarrhea_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+E");
		}

		private void m_lblFever_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+R");
		}

		private void m_lblFever_MouseEnter(object sender, EventArgs e)
		{
			m_mthSetLblColor(m_lblFever, 1);
		}

		private void m_lblFever_MouseLeave(object sender, EventArgs e)
		{
			m_mthSetLblColor(m_lblFever, 0);
		}

		private void m_lblDiarrhea_MouseLeave(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(m_lblDiarrhea, 0);
		}

		private void m_lblDiarrhea_MouseEnter(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(m_lblDiarrhea, 1);
		}

		/// <summary>
		/// InitializeComponent wires only Click for this label, so it has no hover shift or colour
		/// change.
		/// </summary>
		private void lblMedBadnessCard_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+B");
		}

		private void label7_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+H");
		}

		private void label7_MouseEnter(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(label7, 1);
		}

		private void label7_MouseLeave(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(label7, 0);
		}

		/// <summary>
		/// This label, like label10, may be hidden by frmHelp_Load depending on the global setting.
		/// </summary>
		private void label9_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+J");
		}

		private void label9_MouseEnter(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(label9, 1);
		}

		private void label9_MouseLeave(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(label9, 0);
		}

		private void label10_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+O");
		}

		private void label10_MouseEnter(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(label10, 1);
		}

		private void label10_MouseLeave(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(label10, 0);
		}

		private void lblsybx_Click(object sender, EventArgs e)
		{
			this.m_mthSetVal("Ctrl+Z");
		}

		private void lblsybx_MouseEnter(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(lblsybx, 1);
		}

		private void lblsybx_MouseLeave(object sender, EventArgs e)
		{
			this.m_mthSetLblColor(lblsybx, 0);
		}

		private void label3_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Concatenates one table row per dictionary entry. The key goes into the onclick call to
		/// trClickFuction, and the action text goes into the first cell. The second cell shows the
		/// key as mapped by getReplace. An empty dictionary yields an empty string, which leaves
		/// the table with only its header row.
		/// </summary>
		private string getTableHtml(Dictionary<string, string> dic)
		{
			string strValue = string.Empty;
			foreach (KeyValuePair<string, string> keyValue in dic)
			{
				// Every row gets id and name idtr because the template's onload script finds rows
				// by that name to attach hover colours.
				strValue += "<tr id='idtr' name='idtr' onclick = \"trClickFuction('" + keyValue.Key + "')\"><td class='trBorder'>" + keyValue.Value + "</td><td class='trBorder'>" + getReplace(keyValue.Key) + "</td></tr>";
			}
			return strValue;
		}
		/// <summary>
		/// Maps the three numeric codes to the characters shown in the shortcut column: "01"
		/// becomes "\", "02" becomes "?" and "03" becomes "/". Any other key, such as "Ctrl+T", is
		/// returned unchanged. Only the display changes; the click value keeps the code.
		/// </summary>
		private string getReplace(string str)
		{
			if (str == "01")
			{
				return str.Replace("01", @"\");
			}
			else if (str == "02")
			{
				return str.Replace("02", "?");

			}
			else if (str == "03")
			{
				return str.Replace("03", @"/");
			}
			return str;
		}
		#endregion

		/// <summary>
		/// Releases the component container when disposing managed resources, then lets the base
		/// form dispose its controls, including the browser added to panel5.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the label-based layout: three bordered panels of clickable labels, heading
		/// labels, and a bottom panel holding the close button, all inside panel5. Sizes and texts
		/// come from the form's resources. lblF5 is a local rather than a field, so only its Click
		/// handler is wired. KeyPreview is turned on here so frmHelp_KeyDown sees Escape, and the
		/// Load and KeyDown handlers are attached at the end.
		/// </summary>
		private void InitializeComponent()
		{
			Label lblF5;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmHelp));
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.lblF2 = new Label();
			this.label8 = new Label();
			this.lblF3 = new Label();
			this.lblF4 = new Label();
			this.lblF6 = new Label();
			this.lblF7 = new Label();
			this.lblF8 = new Label();
			this.lblF9 = new Label();
			this.lblF10 = new Label();
			this.lblF11 = new Label();
			this.lblF12 = new Label();
			this.lblctrlg = new Label();
			this.lblctrln = new Label();
			this.lblctrll = new Label();
			this.lblctrli = new Label();
			this.lblctrlq = new Label();
			this.lblctrlk = new Label();
			this.lblctrlu = new Label();
			this.lblctrlt = new Label();
			this.lblctrls = new Label();
			this.lbl03 = new Label();
			this.lbl02 = new Label();
			this.lbl01 = new Label();
			this.lblctrla = new Label();
			this.lblctrlf = new Label();
			this.lblctrlm = new Label();
			this.lblaltc = new Label();
			this.btnClose = new jalmeDor.Base.Control.UCButtonEx();
			this.m_lblDiarrhea = new Label();
			this.m_lblFever = new Label();
			this.lblMedBadnessCard = new Label();
			this.label7 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.lblsybx = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.lblctrlw = new Label();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.panel4 = new jalmeDor.Base.Control.UCPanelEx();
			this.panel5 = new Panel();
			lblF5 = new Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblF5
			// 
			resources.ApplyResources(lblF5, "lblF5");
			lblF5.BackColor = Color.FromArgb(248, 248, 248);
			lblF5.Cursor = Cursors.Hand;
			lblF5.ForeColor = Color.Black;
			lblF5.Name = "lblF5";
			lblF5.Click += new EventHandler(this.lblF5_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.Black;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = Color.Transparent;
			this.label2.ForeColor = Color.Black;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = Color.Transparent;
			this.label3.ForeColor = Color.Black;
			this.label3.Name = "label3";
			this.label3.Click += new EventHandler(this.label3_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = Color.Transparent;
			this.label4.ForeColor = Color.Black;
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = Color.Transparent;
			this.label5.ForeColor = Color.Black;
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = Color.Transparent;
			this.label6.ForeColor = Color.Black;
			this.label6.Name = "label6";
			// 
			// lblF2
			// 
			resources.ApplyResources(this.lblF2, "lblF2");
			this.lblF2.BackColor = Color.White;
			this.lblF2.Cursor = Cursors.Hand;
			this.lblF2.ForeColor = Color.Black;
			this.lblF2.Name = "lblF2";
			this.lblF2.Click += new EventHandler(this.lblF2_Click);
			this.lblF2.MouseEnter += new EventHandler(this.lblF2_MouseEnter);
			this.lblF2.MouseLeave += new EventHandler(this.lblF2_MouseLeave);
			// 
			// label8
			// 
			this.label8.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// lblF3
			// 
			resources.ApplyResources(this.lblF3, "lblF3");
			this.lblF3.BackColor = Color.FromArgb(248, 248, 248);
			this.lblF3.Cursor = Cursors.Hand;
			this.lblF3.ForeColor = Color.Black;
			this.lblF3.Name = "lblF3";
			this.lblF3.Click += new EventHandler(this.lblF3_Click);
			this.lblF3.MouseEnter += new EventHandler(this.lblF3_MouseEnter);
			this.lblF3.MouseLeave += new EventHandler(this.lblF3_MouseLeave);
			// 
			// lblF4
			// 
			resources.ApplyResources(this.lblF4, "lblF4");
			this.lblF4.BackColor = Color.Transparent;
			this.lblF4.Cursor = Cursors.Hand;
			this.lblF4.ForeColor = Color.Black;
			this.lblF4.Name = "lblF4";
			this.lblF4.Click += new EventHandler(this.lblF4_Click);
			this.lblF4.MouseEnter += new EventHandler(this.lblF4_MouseEnter);
			this.lblF4.MouseLeave += new EventHandler(this.lblF4_MouseLeave);
			// 
			// lblF6
			// 
			resources.ApplyResources(this.lblF6, "lblF6");
			this.lblF6.BackColor = Color.Transparent;
			this.lblF6.Cursor = Cursors.Hand;
			this.lblF6.ForeColor = Color.Black;
			this.lblF6.Name = "lblF6";
			this.lblF6.Click += new EventHandler(this.lblF6_Click);
			this.lblF6.MouseEnter += new EventHandler(this.lblF6_MouseEnter);
			this.lblF6.MouseLeave += new EventHandler(this.lblF6_MouseLeave);
			// 
			// lblF7
			// 
			resources.ApplyResources(this.lblF7, "lblF7");
			this.lblF7.BackColor = Color.FromArgb(248, 248, 248);
			this.lblF7.Cursor = Cursors.Hand;
			this.lblF7.ForeColor = Color.Black;
			this.lblF7.Name = "lblF7";
			this.lblF7.Click += new EventHandler(this.lblF7_Click);
			this.lblF7.MouseEnter += new EventHandler(this.lblF7_MouseEnter);
			this.lblF7.MouseLeave += new EventHandler(this.lblF7_MouseLeave);
			// 
			// lblF8
			// 
			resources.ApplyResources(this.lblF8, "lblF8");
			this.lblF8.BackColor = Color.Transparent;
			this.lblF8.Cursor = Cursors.Hand;
			this.lblF8.ForeColor = Color.Black;
			this.lblF8.Name = "lblF8";
			this.lblF8.Click += new EventHandler(this.lblF8_Click);
			this.lblF8.MouseEnter += new EventHandler(this.lblF8_MouseEnter);
			this.lblF8.MouseLeave += new EventHandler(this.lblF8_MouseLeave);
			// 
			// lblF9
			// 
			resources.ApplyResources(this.lblF9, "lblF9");
			this.lblF9.BackColor = Color.Transparent;
			this.lblF9.Cursor = Cursors.Hand;
			this.lblF9.ForeColor = Color.Black;
			this.lblF9.Name = "lblF9";
			this.lblF9.Click += new EventHandler(this.lblF9_Click);
			this.lblF9.MouseEnter += new EventHandler(this.lblF9_MouseEnter);
			this.lblF9.MouseLeave += new EventHandler(this.lblF9_MouseLeave);
			// 
			// lblF10
			// 
			resources.ApplyResources(this.lblF10, "lblF10");
			this.lblF10.BackColor = Color.FromArgb(248, 248, 248);
			this.lblF10.Cursor = Cursors.Hand;
			this.lblF10.ForeColor = Color.Black;
			this.lblF10.Name = "lblF10";
			this.lblF10.Click += new EventHandler(this.lblF10_Click);
			this.lblF10.MouseEnter += new EventHandler(this.lblF10_MouseEnter);
			this.lblF10.MouseLeave += new EventHandler(this.lblF10_MouseLeave);
			// 
			// lblF11
			// 
			resources.ApplyResources(this.lblF11, "lblF11");
			this.lblF11.BackColor = Color.Transparent;
			this.lblF11.Cursor = Cursors.Hand;
			this.lblF11.ForeColor = Color.Black;
			this.lblF11.Name = "lblF11";
			this.lblF11.Click += new EventHandler(this.lblF11_Click);
			this.lblF11.MouseEnter += new EventHandler(this.lblF11_MouseEnter);
			this.lblF11.MouseLeave += new EventHandler(this.lblF11_MouseLeave);
			// 
			// lblF12
			// 
			resources.ApplyResources(this.lblF12, "lblF12");
			this.lblF12.BackColor = Color.FromArgb(248, 248, 248);
			this.lblF12.Cursor = Cursors.Hand;
			this.lblF12.ForeColor = Color.Black;
			this.lblF12.Name = "lblF12";
			this.lblF12.Click += new EventHandler(this.lblF12_Click);
			this.lblF12.MouseEnter += new EventHandler(this.lblF12_MouseEnter);
			this.lblF12.MouseLeave += new EventHandler(this.lblF12_MouseLeave);
			// 
			// lblctrlg
			// 
			resources.ApplyResources(this.lblctrlg, "lblctrlg");
			this.lblctrlg.BackColor = Color.FromArgb(248, 248, 248);
			this.lblctrlg.Cursor = Cursors.Hand;
			this.lblctrlg.ForeColor = Color.Black;
			this.lblctrlg.Name = "lblctrlg";
			this.lblctrlg.Click += new EventHandler(this.lblctrlg_Click);
			this.lblctrlg.MouseEnter += new EventHandler(this.lblctrlg_MouseEnter);
			this.lblctrlg.MouseLeave += new EventHandler(this.lblctrlg_MouseLeave);
			// 
			// lblctrln
			// 
			resources.ApplyResources(this.lblctrln, "lblctrln");
			this.lblctrln.BackColor = Color.Transparent;
			this.lblctrln.Cursor = Cursors.Hand;
			this.lblctrln.ForeColor = Color.Black;
			this.lblctrln.Name = "lblctrln";
			this.lblctrln.Click += new EventHandler(this.lblctrln_Click);
			this.lblctrln.MouseEnter += new EventHandler(this.lblctrln_MouseEnter);
			this.lblctrln.MouseLeave += new EventHandler(this.lblctrln_MouseLeave);
			// 
			// lblctrll
			// 
			resources.ApplyResources(this.lblctrll, "lblctrll");
			this.lblctrll.BackColor = Color.FromArgb(248, 248, 248);
			this.lblctrll.Cursor = Cursors.Hand;
			this.lblctrll.ForeColor = Color.Black;
			this.lblctrll.Name = "lblctrll";
			this.lblctrll.Click += new EventHandler(this.lblctrll_Click);
			this.lblctrll.MouseEnter += new EventHandler(this.lblctrll_MouseEnter);
			this.lblctrll.MouseLeave += new EventHandler(this.lblctrll_MouseLeave);
			// 
			// lblctrli
			// 
			resources.ApplyResources(this.lblctrli, "lblctrli");
			this.lblctrli.BackColor = Color.Transparent;
			this.lblctrli.Cursor = Cursors.Hand;
			this.lblctrli.ForeColor = Color.Black;
			this.lblctrli.Name = "lblctrli";
			this.lblctrli.Click += new EventHandler(this.lblctrli_Click);
			this.lblctrli.MouseEnter += new EventHandler(this.lblctrli_MouseEnter);
			this.lblctrli.MouseLeave += new EventHandler(this.lblctrli_MouseLeave);
			// 
			// lblctrlq
			// 
			resources.ApplyResources(this.lblctrlq, "lblctrlq");
			this.lblctrlq.BackColor = Color.Transparent;
			this.lblctrlq.Cursor = Cursors.Hand;
			this.lblctrlq.ForeColor = Color.Black;
			this.lblctrlq.Name = "lblctrlq";
			this.lblctrlq.Click += new EventHandler(this.lblctrlq_Click);
			this.lblctrlq.MouseEnter += new EventHandler(this.lblctrlq_MouseEnter);
			this.lblctrlq.MouseLeave += new EventHandler(this.lblctrlq_MouseLeave);
			// 
			// lblctrlk
			// 
			resources.ApplyResources(this.lblctrlk, "lblctrlk");
			this.lblctrlk.BackColor = Color.FromArgb(248, 248, 248);
			this.lblctrlk.Cursor = Cursors.Hand;
			this.lblctrlk.ForeColor = Color.Black;
			this.lblctrlk.Name = "lblctrlk";
			this.lblctrlk.Click += new EventHandler(this.lblctrlk_Click);
			this.lblctrlk.MouseEnter += new EventHandler(this.lblctrlk_MouseEnter);
			this.lblctrlk.MouseLeave += new EventHandler(this.lblctrlk_MouseLeave);
			// 
			// lblctrlu
			// 
			resources.ApplyResources(this.lblctrlu, "lblctrlu");
			this.lblctrlu.BackColor = Color.FromArgb(248, 248, 248);
			this.lblctrlu.Cursor = Cursors.Hand;
			this.lblctrlu.ForeColor = Color.Black;
			this.lblctrlu.Name = "lblctrlu";
			this.lblctrlu.Click += new EventHandler(this.lblctrlu_Click);
			this.lblctrlu.MouseEnter += new EventHandler(this.lblctrlu_MouseEnter);
			this.lblctrlu.MouseLeave += new EventHandler(this.lblctrlu_MouseLeave);
			// 
			// lblctrlt
			// 
			resources.ApplyResources(this.lblctrlt, "lblctrlt");
			this.lblctrlt.BackColor = Color.Transparent;
			this.lblctrlt.Cursor = Cursors.Hand;
			this.lblctrlt.ForeColor = Color.Black;
			this.lblctrlt.Name = "lblctrlt";
			this.lblctrlt.Click += new EventHandler(this.lblctrlt_Click);
			this.lblctrlt.MouseEnter += new EventHandler(this.lblctrlt_MouseEnter);
			this.lblctrlt.MouseLeave += new EventHandler(this.lblctrlt_MouseLeave);
			// 
			// lblctrls
			// 
			resources.ApplyResources(this.lblctrls, "lblctrls");
			this.lblctrls.BackColor = Color.Transparent;
			this.lblctrls.Cursor = Cursors.Hand;
			this.lblctrls.ForeColor = Color.Black;
			this.lblctrls.Name = "lblctrls";
			this.lblctrls.Click += new EventHandler(this.lblctrls_Click);
			this.lblctrls.MouseEnter += new EventHandler(this.lblctrls_MouseEnter);
			this.lblctrls.MouseLeave += new EventHandler(this.lblctrls_MouseLeave);
			// 
			// lbl03
			// 
			resources.ApplyResources(this.lbl03, "lbl03");
			this.lbl03.BackColor = Color.Transparent;
			this.lbl03.Cursor = Cursors.Hand;
			this.lbl03.ForeColor = Color.Black;
			this.lbl03.Name = "lbl03";
			this.lbl03.Click += new EventHandler(this.lbl03_Click);
			this.lbl03.MouseEnter += new EventHandler(this.lbl03_MouseEnter);
			this.lbl03.MouseLeave += new EventHandler(this.lbl03_MouseLeave);
			// 
			// lbl02
			// 
			resources.ApplyResources(this.lbl02, "lbl02");
			this.lbl02.BackColor = Color.FromArgb(248, 248, 248);
			this.lbl02.Cursor = Cursors.Hand;
			this.lbl02.ForeColor = Color.Black;
			this.lbl02.Name = "lbl02";
			this.lbl02.Click += new EventHandler(this.lbl02_Click);
			this.lbl02.MouseEnter += new EventHandler(this.lbl02_MouseEnter);
			this.lbl02.MouseLeave += new EventHandler(this.lbl02_MouseLeave);
			// 
			// lbl01
			// 
			resources.ApplyResources(this.lbl01, "lbl01");
			this.lbl01.BackColor = Color.FromArgb(248, 248, 248);
			this.lbl01.Cursor = Cursors.Hand;
			this.lbl01.ForeColor = Color.Black;
			this.lbl01.Name = "lbl01";
			this.lbl01.Click += new EventHandler(this.lbl01_Click);
			this.lbl01.MouseEnter += new EventHandler(this.lbl01_MouseEnter);
			this.lbl01.MouseLeave += new EventHandler(this.lbl01_MouseLeave);
			// 
			// lblctrla
			// 
			resources.ApplyResources(this.lblctrla, "lblctrla");
			this.lblctrla.BackColor = Color.FromArgb(248, 248, 248);
			this.lblctrla.Cursor = Cursors.Hand;
			this.lblctrla.ForeColor = Color.Black;
			this.lblctrla.Name = "lblctrla";
			this.lblctrla.Click += new EventHandler(this.lblctrla_Click);
			this.lblctrla.MouseEnter += new EventHandler(this.lblctrla_MouseEnter);
			this.lblctrla.MouseLeave += new EventHandler(this.lblctrla_MouseLeave);
			// 
			// lblctrlf
			// 
			resources.ApplyResources(this.lblctrlf, "lblctrlf");
			this.lblctrlf.BackColor = Color.Transparent;
			this.lblctrlf.Cursor = Cursors.Hand;
			this.lblctrlf.ForeColor = Color.Black;
			this.lblctrlf.Name = "lblctrlf";
			this.lblctrlf.Click += new EventHandler(this.lblctrlf_Click);
			this.lblctrlf.MouseEnter += new EventHandler(this.lblctrlf_MouseEnter);
			this.lblctrlf.MouseLeave += new EventHandler(this.lblctrlf_MouseLeave);
			// 
			// lblctrlm
			// 
			resources.ApplyResources(this.lblctrlm, "lblctrlm");
			this.lblctrlm.BackColor = Color.Transparent;
			this.lblctrlm.Cursor = Cursors.Hand;
			this.lblctrlm.ForeColor = Color.Black;
			this.lblctrlm.Name = "lblctrlm";
			this.lblctrlm.Click += new EventHandler(this.lblctrlm_Click);
			this.lblctrlm.MouseEnter += new EventHandler(this.lblctrlm_MouseEnter);
			this.lblctrlm.MouseLeave += new EventHandler(this.lblctrlm_MouseLeave);
			// 
			// lblaltc
			// 
			resources.ApplyResources(this.lblaltc, "lblaltc");
			this.lblaltc.BackColor = Color.Transparent;
			this.lblaltc.Cursor = Cursors.Hand;
			this.lblaltc.ForeColor = Color.Black;
			this.lblaltc.Name = "lblaltc";
			this.lblaltc.Click += new EventHandler(this.lblaltc_Click);
			this.lblaltc.MouseEnter += new EventHandler(this.lblaltc_MouseEnter);
			this.lblaltc.MouseLeave += new EventHandler(this.lblaltc_MouseLeave);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackColor = Color.FromArgb(255, 255, 255);
			this.btnClose.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
			this.btnClose.ConerRadius = 5;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
			this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
			this.btnClose.ForeColor = Color.FromArgb(73, 90, 118);
			this.btnClose.ImageNameDefalut = "";
			this.btnClose.ImageNameMouseMove = "";
			this.btnClose.IsRadius = true;
			this.btnClose.IsShowRect = true;
			this.btnClose.MouthMoveColor = Color.FromArgb(58, 151, 238);
			this.btnClose.Name = "btnClose";
			this.btnClose.RectColor = Color.FromArgb(58, 151, 238);
			this.btnClose.RectWidth = 1;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// m_lblDiarrhea
			// 
			resources.ApplyResources(this.m_lblDiarrhea, "m_lblDiarrhea");
			this.m_lblDiarrhea.BackColor = Color.FromArgb(248, 248, 248);
			this.m_lblDiarrhea.Cursor = Cursors.Hand;
			this.m_lblDiarrhea.ForeColor = Color.Black;
			this.m_lblDiarrhea.Name = "m_lblDiarrhea";
			this.m_lblDiarrhea.Click += new EventHandler(this.m_lblDiarrhea_Click);
			this.m_lblDiarrhea.MouseEnter += new EventHandler(this.m_lblDiarrhea_MouseEnter);
			this.m_lblDiarrhea.MouseLeave += new EventHandler(this.m_lblDiarrhea_MouseLeave);
			// 
			// m_lblFever
			// 
			resources.ApplyResources(this.m_lblFever, "m_lblFever");
			this.m_lblFever.BackColor = Color.Transparent;
			this.m_lblFever.Cursor = Cursors.Hand;
			this.m_lblFever.ForeColor = Color.Black;
			this.m_lblFever.Name = "m_lblFever";
			this.m_lblFever.Click += new EventHandler(this.m_lblFever_Click);
			this.m_lblFever.MouseEnter += new EventHandler(this.m_lblFever_MouseEnter);
			this.m_lblFever.MouseLeave += new EventHandler(this.m_lblFever_MouseLeave);
			// 
			// lblMedBadnessCard
			// 
			resources.ApplyResources(this.lblMedBadnessCard, "lblMedBadnessCard");
			this.lblMedBadnessCard.BackColor = Color.Transparent;
			this.lblMedBadnessCard.Cursor = Cursors.Hand;
			this.lblMedBadnessCard.ForeColor = Color.Black;
			this.lblMedBadnessCard.Name = "lblMedBadnessCard";
			this.lblMedBadnessCard.Click += new EventHandler(this.lblMedBadnessCard_Click);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = Color.FromArgb(248, 248, 248);
			this.label7.Cursor = Cursors.Hand;
			this.label7.ForeColor = Color.Black;
			this.label7.Name = "label7";
			this.label7.Click += new EventHandler(this.label7_Click);
			this.label7.MouseEnter += new EventHandler(this.label7_MouseEnter);
			this.label7.MouseLeave += new EventHandler(this.label7_MouseLeave);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = Color.Transparent;
			this.label9.Cursor = Cursors.Hand;
			this.label9.ForeColor = Color.Black;
			this.label9.Name = "label9";
			this.label9.Click += new EventHandler(this.label9_Click);
			this.label9.MouseEnter += new EventHandler(this.label9_MouseEnter);
			this.label9.MouseLeave += new EventHandler(this.label9_MouseLeave);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.BackColor = Color.FromArgb(248, 248, 248);
			this.label10.Cursor = Cursors.Hand;
			this.label10.ForeColor = Color.Black;
			this.label10.Name = "label10";
			this.label10.Click += new EventHandler(this.label10_Click);
			this.label10.MouseEnter += new EventHandler(this.label10_MouseEnter);
			this.label10.MouseLeave += new EventHandler(this.label10_MouseLeave);
			// 
			// lblsybx
			// 
			resources.ApplyResources(this.lblsybx, "lblsybx");
			this.lblsybx.BackColor = Color.FromArgb(248, 248, 248);
			this.lblsybx.Cursor = Cursors.Hand;
			this.lblsybx.ForeColor = Color.Black;
			this.lblsybx.Name = "lblsybx";
			this.lblsybx.Click += new EventHandler(this.lblsybx_Click);
			this.lblsybx.MouseEnter += new EventHandler(this.lblsybx_MouseEnter);
			this.lblsybx.MouseLeave += new EventHandler(this.lblsybx_MouseLeave);
			// 
			// label11
			// 
			this.label11.BackColor = Color.FromArgb(255, 137, 33);
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label12
			// 
			this.label12.BackColor = Color.FromArgb(255, 137, 33);
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label13
			// 
			this.label13.BackColor = Color.FromArgb(255, 137, 33);
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// lblctrlw
			// 
			resources.ApplyResources(this.lblctrlw, "lblctrlw");
			this.lblctrlw.BackColor = Color.FromArgb(248, 248, 248);
			this.lblctrlw.Cursor = Cursors.Hand;
			this.lblctrlw.ForeColor = Color.Black;
			this.lblctrlw.Name = "lblctrlw";
			this.lblctrlw.Click += new EventHandler(this.lblctrlw_Click);
			this.lblctrlw.MouseEnter += new EventHandler(this.lblctrlw_MouseEnter);
			this.lblctrlw.MouseLeave += new EventHandler(this.lblctrlw_MouseLeave);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblF2);
			this.panel1.Controls.Add(this.lblF3);
			this.panel1.Controls.Add(this.lblF4);
			this.panel1.Controls.Add(lblF5);
			this.panel1.Controls.Add(this.lblF6);
			this.panel1.Controls.Add(this.lblF7);
			this.panel1.Controls.Add(this.lblF8);
			this.panel1.Controls.Add(this.lblF10);
			this.panel1.Controls.Add(this.lblF11);
			this.panel1.Controls.Add(this.lblF12);
			this.panel1.Controls.Add(this.lblctrlt);
			this.panel1.Controls.Add(this.lblctrlu);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.lblctrls);
			this.panel2.Controls.Add(this.lblF9);
			this.panel2.Controls.Add(this.lblctrlk);
			this.panel2.Controls.Add(this.lblctrlq);
			this.panel2.Controls.Add(this.lblctrlw);
			this.panel2.Controls.Add(this.lblctrli);
			this.panel2.Controls.Add(this.lblctrll);
			this.panel2.Controls.Add(this.lblctrln);
			this.panel2.Controls.Add(this.lblctrlg);
			this.panel2.Controls.Add(this.lblsybx);
			this.panel2.Controls.Add(this.lblctrlm);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.lblctrlf);
			this.panel3.Controls.Add(this.lblctrla);
			this.panel3.Controls.Add(this.lbl01);
			this.panel3.Controls.Add(this.lbl02);
			this.panel3.Controls.Add(this.lbl03);
			this.panel3.Controls.Add(this.label10);
			this.panel3.Controls.Add(this.lblaltc);
			this.panel3.Controls.Add(this.label9);
			this.panel3.Controls.Add(this.m_lblDiarrhea);
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.m_lblFever);
			this.panel3.Controls.Add(this.lblMedBadnessCard);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// panel4
			// 
			this.panel4.BackColor = Color.FromArgb(242, 242, 242);
			this.panel4.BorderColor = Color.FromArgb(205, 205, 205);
			this.panel4.BorderSide = ToolStripStatusLabelBorderSides.Top;
			this.panel4.Controls.Add(this.btnClose);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label2);
			this.panel5.Controls.Add(this.label1);
			this.panel5.Controls.Add(this.panel2);
			this.panel5.Controls.Add(this.label4);
			this.panel5.Controls.Add(this.panel3);
			this.panel5.Controls.Add(this.label3);
			this.panel5.Controls.Add(this.panel1);
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.label13);
			this.panel5.Controls.Add(this.label5);
			this.panel5.Controls.Add(this.label12);
			this.panel5.Controls.Add(this.label8);
			this.panel5.Controls.Add(this.label11);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// frmHelp
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHelp";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.frmHelp_Load);
			this.KeyDown += new KeyEventHandler(this.frmHelp_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
