/*
 * Shows a hotkey reference. On load, two key-to-action dictionaries become HTML table rows, which
 * are spliced into a fixed page template and shown in a WebBrowser that fills the content panel.
 * The form is exposed to the page's script, so clicking a row runs trClickFuction, which calls
 * m_mthSetVal with that row's key text. m_mthSetVal stores the key in strOperSign and sets
 * DialogResult to OK, so the caller can read which action was picked. The designer labels send the
 * same key strings through their own Click handlers, and their MouseEnter/MouseLeave handlers
 * shift and recolor them through m_mthSetLblColor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor.Base.Control.Resources;

namespace jalmeDor.Opd.Base.Gui
{
    [ComVisibleAttribute(true)]
    public partial class frmHelp2 : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        #region 参数变量  
        #region html字符串定义
        /// <summary>
        /// Page template. The load handler replaces the literal markers [table1] and [table2] with
        /// rows from getTableHtml, so each marker must appear exactly once and be spelled exactly.
        /// After load, the script adds hover colors to every element named idtr, sends a row click
        /// to m_mthSetVal through window.external, and suppresses the context menu by returning
        /// false from oncontextmenu.
        /// </summary>
        private string html = "<!DOCTYPE html>\r\n" +
"<html>\r\n" +
" <head>\r\n" +
"  <title> new document </title>  \r\n" +
"  <meta http-equiv='Content-Type' content='text/html; charset=UTF-8'/>  \r\n" +
"  <style type='text/css'>\r\n" +
"  body{\r\n" +
"  font-size:12px;font-family:'Microsoft Yahei';\r\n" +
"color:#566B80;\r\n" +
"  }\r\n"+
".trBorder \r\n{\r\nborder:1px solid #dee2e6;\r\nborder-top:0px;\r\nborder-bottom:0px;\r\n}\r\n" +
".trLastBorder\r\n{\r\nborder:1px solid #dee2e6;\r\nborder-top:0px;\r\n}\r\n" +
".div-inline{float:left}\r\n" +
".centerdiv{margin:0 auto; width:600px; } \r\n" +
"</style>\r\n" +
"   <script type='text/javascript'> \r\n  \r\n" +
"      window.onload = function(){\r\n                  \r\n" +
"     // 鼠标移动改变背景,可以通过给每行绑定鼠标移上事件和鼠标移除事件来改变所在行背景色。\r\n" +
"        var trs = document.getElementsByName('idtr');\r\n" +
"\t\tfor (var i=0;i<trs.length;i++)\r\n" +
"        { \r\n" +
"            var tr = trs[i]; \r\n" +
"            tr.onmouseover = function(){\r\n" +
"                this.style.backgroundColor = '#f2f2f2';\r\n" +
"\t\t\t\tthis.style.color='red';\r\n" +
"\t\t\t\tthis.style.cursor='pointer';\r\n" +
"            }\r\n" +
"            tr.onmouseout = function(){\r\n" +
"                this.style.backgroundColor = '#fff';\r\n" +
"\t\t\t\tthis.style.color = '#566B80';\r\n" +
"\t\t\t\tthis.style.cursor='default';\r\n" +
"            }\r\n" +
"        }\r\n" +
"\t }\t \r\n" +
"\t function trClickFuction(e){\r\n" +
"\t window.external.m_mthSetVal(e)\r\n" +
"\t }\t \r\n" +
"\t function stop(){\r\n" +
"return false;\r\n" +
"}\r\n" +
"document.oncontextmenu=stop;\r\n" +
"  </script> \r\n" +
" </head> \r\n" +
" <body> \r\n" +
" <div class='centerdiv'>\r\n"+
" <div class='div-inline' style='padding-right:20px;'>\r\n" +
"<table cellpadding = '6' style='border:1px solid #dee2e6;border-collapse:collapse;' >\r\n" +
"<tr style = 'background:#FAFAFA;' ><th style='border:1px solid #CDCDCD;width:170px;'>动作</th><th style = 'border:1px solid #CDCDCD; width:85px;'>快捷键</th></tr>    \r\n" +
"[table1]\r\n" +
"</table>\r\n" +
"</div>\r\n"+
"<div class='div-inline'>\r\n" +
"<table cellpadding = '6' style='border:1px solid #dee2e6;border-collapse:collapse;'>\r\n" +
"<tr style = 'background:#FAFAFA;' ><th style='border:1px solid #CDCDCD;width:170px;'>动作</th><th style = 'border:1px solid #CDCDCD; width:85px;'>快捷键</th></tr>\r\n" +
"[table2]\r\n" +
"</table>\r\n" +
" </div>\r\n"+
" </div>\r\n"+
" </body>\r\n"+
"</html>";
        #endregion
        #endregion

        #region 函数定位
        #region 窗体函数

        #region 构造函数
        public frmHelp2()
        {
            // Must run before anything below, because panel4 stays null until the designer code
            // creates it.
            InitializeComponent();

            // The browser is created here rather than in the designer code.
            wb = new System.Windows.Forms.WebBrowser();
            this.panel4.Controls.Add(wb);
            // Bringing it to the front and docking it to Fill makes it cover panel1, panel2 and
            // the header labels that share panel4.
            wb.BringToFront();
            wb.Dock = System.Windows.Forms.DockStyle.Fill;
            // Scrollbars are off, so the fixed-width page has to fit inside panel4.
            wb.ScrollBarsEnabled = false;
            // Exposes this form's public members to page script as window.external. This is how
            // trClickFuction reaches m_mthSetVal, and it depends on the class-level ComVisible
            // attribute.
            wb.ObjectForScripting = this;
            // Replaces the icon set from the designer resources with one built from a bitmap in
            // the shared resource library.
            this.Icon = Icon.FromHandle(new Bitmap(ResourceExtensions.getImage("提示_白色")).GetHicon());
        }
        #endregion
        #region 窗体按钮键盘功能
        private void frmHelp_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees Escape before its child controls
            // handle it.
            if (e.KeyCode == Keys.Escape)
            {
                {
                    this.Close();
                }
            }

        }
        #endregion
        #endregion
        #region 功能函数
        #endregion
        #region 使用自定义控件按钮事件

        /// <summary>
        /// Shared entry point for page row clicks and label clicks. The value is stored unchanged,
        /// for example "Ctrl+K". Setting DialogResult to OK closes a form opened with ShowDialog,
        /// and the caller can then read strOperSign.
        /// </summary>
        public void m_mthSetVal(string val)
        {
            strOperSign = val;
            this.DialogResult = DialogResult.OK;
       }
        /// <summary>
        /// 标题提示
        /// </summary>
        /// <name>frmHelp.label28_Click</name>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label28_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each label Click handler passes the same key string that its row uses in the load
        /// dictionaries. For example, lblF2 sends "F2" just as the F2 row does, so both paths give
        /// the caller identical values.
        /// </summary>
        private void lblF2_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F2");
        }
        private void lblF3_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F3");
        }
        private void lblF4_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F4");
        }
        private void lblF5_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F5");
        }
        /// <summary>
        /// Enter and Leave handlers call m_mthSetLblColor with 1 and then 0. The opposite one-pixel
        /// shifts cancel out, so the label ends where it started.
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
        private void lblF5_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF5, 1);
        }
        private void lblF5_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF5, 0);
        }
        private void lblF6_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F6");
        }
        private void lblF6_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF6, 1);
        }
        private void lblF6_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF6, 0);
        }
        private void lblF7_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F7");
        }
        private void lblF7_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF7, 1);
        }
        private void lblF7_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF7, 0);
        }
        private void lblF8_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F8");
        }
        private void lblF8_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF8, 1);
        }
        private void lblF8_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF8, 0);
        }
        private void lblF10_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F10");
        }
        private void lblF10_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF10, 1);
        }
        private void lblF10_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF10, 0);
        }
        private void lblF11_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F11");
        }
        private void lblF11_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF11, 1);
        }
        private void lblF11_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF11, 0);
        }
        private void lblF12_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F12");
        }
        private void lblF12_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF12, 1);
        }
        private void lblF12_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF12, 0);
        }
        private void lblctrlb_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+B");
        }
        private void lblctrlb_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlb, 1);
        }
        private void lblctrlb_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlb, 0);
        }
        private void lblctrlg_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+G");
        }
        private void lblctrlg_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlg, 1);
        }
        private void lblctrlg_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlg, 0);
        }
        private void lblctrlk_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+K");
        }
        private void lblctrlk_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlk, 1);
        }
        private void lblctrlk_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlk, 0);
        }
        private void lblctrlp_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+P");
        }
        private void lblctrlp_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlp, 1);
        }
        private void lblctrlp_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlp, 0);
        }
        private void lblctrlm_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+M");
        }
        private void lblctrlm_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlm, 1);
        }
        private void lblctrlm_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrlm, 0);
        }

        private void lblctrln_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+N");
        }
        private void lblctrln_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrln, 1);
        }
        private void lblctrln_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrln, 0);
        }
        private void lblctrls_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+S");
        }
        private void lblctrls_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrls, 1);
        }
        private void lblctrls_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblctrls, 0);
        }
        private void lblaltc_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Delete");
        }
        private void lblaltc_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblaltc, 1);
        }
        private void lblaltc_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblaltc, 0);
        }
        #region 关闭事件

        /// <summary>
        /// Closes without touching strOperSign, so the caller sees the value it held before, which
        /// starts as the empty string.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            this.Close();

        }
        #endregion
        #endregion

        #region frm_Load。窗体的加载
        /// <summary>
        /// Builds both tables and loads the page. This runs after the constructor, so wb already
        /// exists.
        /// </summary>
        private void frmHelp2_Load(object sender, EventArgs e)
        {            
            curbkcolor = Color.FromArgb(255, 255, 0);
            frmbkcolor = this.BackColor;

            // Left table. Each key is the hotkey text sent back to the caller, and each value is
            // the action text shown. Dictionary.Add throws ArgumentException on a repeated key, so
            // a key can appear only once per dictionary. Rows appear in the dictionary's
            // enumeration order.
            Dictionary<string, string> dic1 = new Dictionary<string, string>();
            dic1.Add("F2","结账、+");
            dic1.Add("F3","读卡");
            dic1.Add("F4","修改病人类型");
            dic1.Add("F5","输入项目");
            dic1.Add("F6","清空数据");
            dic1.Add("F7","调处方");
            dic1.Add("F8","补登记");
            dic1.Add("F10","设置公费限额");
            dic1.Add("F11", "更改正副方");
            dic1.Add("F9", "设置发票段");
            dic1.Add("PageUp", "上一张处方");
            dic1.Add("Ctrl+W", "读社保卡");

            // Right table, built the same way. The two dictionaries are separate, so a key could
            // appear in both, and a click on either row would send the same string.
            Dictionary<string, string> dic2 = new Dictionary<string, string>();
            dic2.Add("Ctrl+B", "查看调价信息");
            dic2.Add("F12", "刷卡");
            dic2.Add("Ctrl+S", "保存数据");
            dic2.Add("Ctrl+P", "打印处方");
            dic2.Add("Ctrl+K", "更改处方类型");
            dic2.Add("Ctrl+N", "减少中药服数");
            dic2.Add("Ctrl+G", "查看工作量");
            dic2.Add("Ctrl+M", "增加中药服数");
            dic2.Add("Delete", "删除行数据");
            dic2.Add("Ctrl+R", "重打清单");
            dic2.Add("PageDown", "下一张处方");


            // An empty dictionary gives an empty string, which leaves that table with only its
            // header row.
            string s1 = getTableHtml(dic1);
            string s2 = getTableHtml(dic2);
            // Both markers are replaced before the text is given to the browser, so the page
            // script sees all rows when window.onload adds the hover handlers.
            wb.DocumentText = html.Replace("[table1]",s1).Replace("[table2]", s2);

        }
        #endregion
     
        #endregion
        #region 私有化函数
        /// <summary>
        /// A flag of 0 is treated as the pointer leaving; any other value is treated as entering.
        /// Example: a label at (3, 62) moves to (2, 61) and turns red on enter, then returns to (3,
        /// 62) in black on leave. The shifts are relative, so a label returns to its place only
        /// when the calls come in pairs.
        /// </summary>
        private void m_mthSetLblColor(Label obj, int flag)
        {//鼠标处于标签上时，需要改变标签颜色及标签的边缘色。flag为0表示离开标签时的颜色及标签边缘色设置；flag为1表示移动到标签时的颜色及标签边缘色设置
            if (flag == 0)
            {
                // Undoes the up-left shift made when the pointer entered.
                obj.Location = new Point(obj.Location.X + 1, obj.Location.Y + 1);
                obj.ForeColor = Color.Black;
            }
            else
            {
                // The one-pixel up-left move together with the red text marks the label under the
                // pointer.
                obj.Location = new Point(obj.Location.X - 1, obj.Location.Y - 1);
                obj.ForeColor = Color.Red;
            }

        }

        /// <summary>
        /// The F9, Ctrl+R, PageUp, PageDown and Ctrl+W handlers below follow the same pattern as
        /// the earlier handlers. Each sends the key string its row uses in the load dictionaries.
        /// </summary>
        private void lblF9_Click(object sender, EventArgs e)
        {
            m_mthSetVal("F9");
        }


        private void lblF9_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF9, 1);
        }

        private void lblF9_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblF9, 0);
        }

        private void lblReprintbill_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+R");
        }

        private void lblReprintbill_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblReprintbill, 1);
        }

        private void lblReprintbill_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblReprintbill, 0);
        }

        private void lblPreRecipe_Click(object sender, EventArgs e)
        {
            m_mthSetVal("PageUp");
        }

        private void lblPreRecipe_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblPreRecipe, 1);
        }

        private void lblPreRecipe_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblPreRecipe, 0);
        }

        private void lblNextRecipe_Click(object sender, EventArgs e)
        {
            m_mthSetVal("PageDown");
        }

        private void lblNextRecipe_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblNextRecipe, 1);
        }

        private void lblNextRecipe_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblNextRecipe, 0);
        }

        /// <summary>
        /// "Ctrl+W" matches the key used for the left table's last row.
        /// </summary>
        private void lblSScard_Click(object sender, EventArgs e)
        {
            m_mthSetVal("Ctrl+W");
        }

        private void lblSScard_MouseEnter(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblSScard, 1);
        }

        private void lblSScard_MouseLeave(object sender, EventArgs e)
        {
            m_mthSetLblColor(lblSScard, 0);
        }
        /// <summary>
        /// Builds one tr per pair. Example: ("F3", "读卡") gives a row whose onclick calls
        /// trClickFuction('F3'), with the action text in the first cell and "F3" in the second.
        /// Keys and values are inserted as is, so keys must not contain a single quote, and neither
        /// should contain markup.
        /// </summary>
        private string getTableHtml(Dictionary<string ,string> dic)
        {
            string s = string.Empty;
            foreach (KeyValuePair<string, string> kv in dic)
            {
                // Every row carries name idtr. The page script finds rows with
                // getElementsByName('idtr') to attach hover handlers, so changing this name stops
                // the highlighting.
                s = s + "<tr id='idtr' name='idtr' onclick = \"trClickFuction('" + kv.Key + "')\"><td class='trBorder'>" + kv.Value + "</td><td class='trBorder'>" + kv.Key + "</td></tr>";
            }
            // Returns the rows joined with no separator. The template supplies the surrounding
            // table and header row.
            return s;
        }
        #endregion
    }
}
