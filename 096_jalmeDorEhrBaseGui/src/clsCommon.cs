/*
 * Shared WinForms helpers: static lookups that read a dictionary DataTable by name or id, event
 * wiring that filters keystrokes, checks ID-card text and moves focus on Enter, object creation by
 * reflection, DataWindow printing through the standard print dialog, age calculation from a birth
 * date, recursive drawing of a dictionary tree as box images, and a shared wait-animation form.
 * The instance methods only attach handlers. Those handlers reference the instance and read its
 * fields and regex patterns, so it stays alive as long as the controls do. m_mthJumpControl must
 * run before its Enter handler can move focus, and PlayAvi must run before CloseAvi has a form to
 * close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Sybase.DataWindow;
using System.Text.RegularExpressions;
using System.Collections;
using System.Data;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ehr.Base.Gui
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public class clsCommon
    {
        //正则表达式：验证一个字符串是否为正数
        private string RegexSignlessInteger = "^[0-9]*[1-9][0-9]*$";

        //正则表达式：验证是否是合法身份证
        private string RegexIdCard = @"^(\d{15}|\d{17}[\d|x|X])$";

        /// <summary>
        /// Wait form shared by every caller of the static PlayAvi/CloseAvi pair; it holds only the
        /// most recently shown form, so CloseAvi closes that one alone.
        /// </summary>
        private  static frmAnimation frmAvi;

        #region 成员变量
        /// <summary>
        /// Ordered focus chain set by m_mthJumpControl and read by clsCtl_Public_KeyDown; each
        /// instance holds one chain, so a later call replaces the chain used by handlers attached
        /// earlier on the same instance.
        /// </summary>
        private Control[] m_ctlControls;
        /// <summary>
        /// Whether Enter on the last control of m_ctlControls wraps round to the first one.
        /// </summary>
        private bool m_blnIsCircle;
        #endregion
        #region 成员方法
        /// <summary>
        /// 通过名称获得ID
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strName">名称</param>
        /// <param name="p_strKind">类型</param>
        /// <param name="p_strfieldArr">一个数组，data.tabel中包含的与ID,文字,类型相关的字段名称。如果为null，将会取默认值
        /// dictseqid_chr,dictname_vchr,dictkind_chr
        ///</param>
        /// <returns></returns>
        public static string m_strGetDictIDByName(DataTable p_dt, string p_strName, string p_strKind,string [] p_strfieldArr = null)
        {
            // Missing input gives the empty string rather than an exception, the same result as no
            // match, so callers cannot tell the two apart.
            if (p_dt == null || string.IsNullOrEmpty(p_strName) || string.IsNullOrEmpty(p_strKind))
            {
                return "";
            }

            // Without field names the default dictionary columns are used; with them, index 0 is
            // the id column, 1 the name column and 2 the kind column.
            if (p_strfieldArr == null)
            {

                // The name is matched as a prefix with LIKE, so "ab" finds "abc"; single quotes
                // are doubled to keep the filter literal valid. The kind is inserted without
                // quotes, so it is compared as written, which suits a numeric kind such as "3".
                DataRow[] row = p_dt.Select("dictname_vchr like '" + p_strName.Replace("'", "''") + "%' and dictkind_chr = " + p_strKind);
                if (row != null && row.Length != 0)
                {
                    // Only the first matching row counts; when several names share the prefix, the
                    // row order of the table decides which id is returned.
                    return row[0]["dictseqid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                // Same prefix match on caller-named columns, but here the kind is quoted and
                // compared as a string.
                DataRow[] row = p_dt.Select(p_strfieldArr[1] + " like '" + p_strName.Replace("'", "''") + "%' and " + p_strfieldArr[2] + " = '" + p_strKind.Replace("'", "''") + "'");
                if (row != null && row.Length != 0)
                {
                    return row[0][p_strfieldArr[0]].ToString();
                }
                else
                {
                    return "";
                }
            }
           
        }


        /// <summary>
        /// 通过ID获得名称
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strValue">ID</param>
        /// <param name="p_strFieldArr">p_strFieldArr[0]为ID字段名称,p_strFieldArr[1]为名称字段名称</param>
        /// <returns></returns>
        public static string m_strGetDictNameByValue(DataTable p_dt, string p_strValue, string[] p_strFieldArr)
        {
            // A null table or empty value gives the empty string, the same as no match.
            if (p_dt == null || string.IsNullOrEmpty(p_strValue))
            {
                return "";
            }
           if (p_strFieldArr == null)
           {

               // Default columns: the value is inserted unquoted, so it must be a literal the
               // filter can read, such as a number.
               DataRow[] row = p_dt.Select("dictseqid_chr = " + p_strValue);
               if (row != null && row.Length != 0)
               {
                   return row[0]["dictname_vchr"].ToString();
               }
               else
               {
                   return "";
               }
           }
           else
           {
               // Exact match on the caller's id column, quoted as a string with single quotes
               // doubled; the name comes from column index 1 of the first matching row.
               DataRow[] row = p_dt.Select(p_strFieldArr[0] + " = '" + p_strValue.Replace("'", "''") + "'");
               if (row != null && row.Length != 0)
               {
                   return row[0][p_strFieldArr[1]].ToString();
               }
               else
               {
                   return "";
               }
           }
        }

        /// <summary>
        /// 单选按钮取消按右键进行的字段
        /// </summary>
        /// <param name="p_ctlControl">容器控件</param>
        public void m_mthSetRightButtonCancleChecked(Control p_ctlControl)
        {
            // Only direct children are scanned here; containers such as panels or group boxes are
            // walked by the recursive call, so radio buttons at any depth get the handler.
            foreach (Control ctl in p_ctlControl.Controls)
            {
                if (ctl is RadioButton)
                {
                    // Calling this twice on the same container attaches the handler twice, which
                    // only clears the check twice.
                    ctl.MouseDown += new MouseEventHandler(p_rdbButton_MouseDown);
                }
                else
                {
                     if (ctl.Controls != null && ctl.Controls.Count > 0)
                    {
                        m_mthSetRightButtonCancleChecked(ctl);
                    }
                }
            }
        }

        private void p_rdbButton_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click unchecks the button, which clicking a checked radio button does not
            // do.
            if(e.Button == MouseButtons.Right)
            {
                (sender as RadioButton).Checked = false;
            }

        }
        /// <summary>
        /// 一组控件只能输入正整数
        /// </summary>
        /// <param name="p_ctlArr">控件数组</param>
        public void m_mthSetSignlessInteger(System.Windows.Forms.Control[] p_ctlArr)
        {
            // A null or empty array hooks nothing.
            if (p_ctlArr == null || p_ctlArr.Length < 1)
            {
                return;
            }

            for (int i = 0; i < p_ctlArr.Length; i++)
            {
                string p_strClassName = p_ctlArr[i].GetType().FullName;
               // The exact full type name is compared, so subclasses of TextBox or of the combo
               // box are not hooked.
               if (p_strClassName == "System.Windows.Forms.TextBox" || p_strClassName == "com.obsania.Utility.Controls.ctlComboBox")
               {
                   p_ctlArr[i].KeyPress += new KeyPressEventHandler(p_txtBoxSignlessInteger_KeyPress);
               }
            }

        }


        private void p_txtBoxSignlessInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) is always let through so the user can delete digits.
            if (e.KeyChar == 8)
            {
                return;
            }

            //获得整个组合的字符串
            string p_strKeyPress = ((Control)sender).Text.Trim() + e.KeyChar.ToString();

            //验证是否满足正则表达式，如果满足返回true,如果不满足返回false  
            if(!Regex.IsMatch(p_strKeyPress,RegexSignlessInteger))
            {
                // Marking the key handled drops it. The candidate is the trimmed text with the key
                // appended, so a first "0" is refused ("0" has no nonzero digit), while "1" then
                // "0" gives "10" and is allowed; letters and signs never match.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 检查输入的身份证的合法信
        /// </summary>
        /// <param name="p_objTextBoxBaseArr">此处填写身份证的TEXT</param>
        public void m_mthCheckedIdCard(System.Windows.Forms.TextBoxBase[] p_objTextBoxBaseArr)
        {
            // A null or empty array hooks nothing.
            if (p_objTextBoxBaseArr == null || p_objTextBoxBaseArr.Length == 0)
            {
                return;
            }

            foreach (TextBoxBase ctl in p_objTextBoxBaseArr)
            {
                // The check runs on KeyDown of Enter only, not when focus leaves, so text typed
                // and left without pressing Enter is never checked.
                ctl.KeyDown += new KeyEventHandler(m_mthTextBoxBase_KeyDown);
            }
        }

        private void m_mthTextBoxBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TextBoxBase txt = sender as TextBoxBase;
                // Empty text is accepted without a message.
                if (string.IsNullOrEmpty(txt.Text))
                {
                    return;
                }

                //验证是否满足正则表达式，如果满足返回true,如果不满足返回false  
                if (!Regex.IsMatch(txt.Text, RegexIdCard))
               {
                    // Focus and select-all come before the message so that, once it closes, the
                    // user can overwrite the whole number; the key itself is not cancelled.
                    txt.Focus();
                    txt.SelectAll();
                    MessageBox.Show("请输入正确的身份证号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
               } 
            }
        }

        /// <summary>
        /// 用反射机制创建对象
        /// </summary>
        /// <param name="p_strDllName"></param>
        /// <param name="p_strClassName"></param>
        /// <param name="p_objParams"></param>
        /// <param name="p_strPropertyNames"></param>
        /// <param name="p_objPropertyValues"></param>
        /// <returns></returns>
        public object m_mthCreateObjectWithReflection(string p_strDllName,
            string p_strClassName,
            object[] p_objParams,
            string[] p_strPropertyNames,
            object[] p_objPropertyValues)
        {
            object p_objReturn = null;
            // Properties are set only when both the name array and the value array are given; if
            // either is null, the object is created and returned without them.
            bool p_blnSetProperty = true;

            if (string.IsNullOrEmpty(p_strDllName) || string.IsNullOrEmpty(p_strClassName))
            {
                // Failures are reported with a message box and a null return, so callers only need
                // to check for null.
                MessageBox.Show("dll名称或类名不能为空！", "创建对象失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return p_objReturn;
            }

            if (p_strPropertyNames == null || p_objPropertyValues == null)
            {
                p_blnSetProperty = false;
            }
            // Names and values are paired by index, so their counts must agree.
            if (p_blnSetProperty && (p_strPropertyNames.Length != p_objPropertyValues.Length))
            {
                MessageBox.Show("属性名和属性值计数不一致！", "创建对象失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return p_objReturn;
            }

            // Any failure in here, such as a missing file, an unknown type or an unknown property
            // name, is caught and shown in a message. The method then returns null.
            try
            {
 
                String filepath;

                // The dll name is resolved relative to Application.StartupPath, not the current
                // directory.
                filepath = Application.StartupPath + "\\\\" + p_strDllName;

                Assembly p_objAssembly = Assembly.LoadFrom(filepath);
                // The class name must be the full name including its namespace, since that is how
                // Assembly.GetType(string) looks it up.
                Type p_objType = p_objAssembly.GetType(p_strClassName);

                if (p_objParams == null)
                {
                    // Without parameters the public parameterless constructor is used; with them,
                    // Activator picks the constructor whose parameter types fit the given argument
                    // objects.
                    p_objReturn = Activator.CreateInstance(p_objType);
                }
                else
                {
                    p_objReturn = Activator.CreateInstance(p_objType, p_objParams);
                }
                if (p_objReturn == null)
                {
                    MessageBox.Show("无法创建对象！", "创建对象失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return p_objReturn;
                }

                if (p_blnSetProperty)
                {
                    for (int i = 0; i < p_strPropertyNames.Length; i++)
                    {
                        string p_strPropertyName = p_strPropertyNames[i];
                        // Properties are set one by one in array order; if one fails, the earlier
                        // ones are already set, but the object is discarded and null is returned.
                        PropertyInfo p_objInfo = p_objType.GetProperty(p_strPropertyName);
                        object p_objPropertyValue = p_objPropertyValues[i];
                        p_objInfo.SetValue(p_objReturn, p_objPropertyValue, null);
                    }
                }
            }
            catch (Exception p_objError)
            {
                System.String p_strErrorMessage = p_objError.Message;
                MessageBox.Show(p_strErrorMessage, "创建对象失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                p_objReturn = null;
            }

            return p_objReturn;
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="DW"></param>
        public static void PrintDialog(Sybase.DataWindow.DataWindowControl DW)
        {

            // The preview form is shown modally, so this call returns only after the user closes
            // it.
            frmPrintDialog p_frmPrintWindow = new frmPrintDialog(DW);
            p_frmPrintWindow.ShowDialog();
        }

        /// <summary>
        /// 打印DataWindow对象
        /// </summary>
        /// <param name="DW">数据窗口</param>
        /// <param name="ShowCancelDialog">是否显示打印进度窗口</param>
        public static void ChoosePrintDialog(Sybase.DataWindow.DataWindowControl DW, bool ShowCancelDialog)
        {
            // Standard Windows print dialog with the page-range and current-page options enabled;
            // if the user cancels, nothing is changed and nothing prints.
            PrintDialog p_objPrint = new PrintDialog();
            p_objPrint.UseEXDialog = true;
            p_objPrint.AllowSomePages = true;
            p_objPrint.AllowCurrentPage = true;
            if (p_objPrint.ShowDialog() == DialogResult.OK)
            {
                // The chosen printer, range, copies and collation are copied onto
                // DW.PrintProperties before DW.Print is called.
                DW.PrintProperties.PrinterName = p_objPrint.PrinterSettings.PrinterName;
                // Some pages becomes a range string: From 2 and To 5 give "2-5".
                if (p_objPrint.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                    DW.PrintProperties.PageRange = p_objPrint.PrinterSettings.FromPage.ToString() + "-" + p_objPrint.PrinterSettings.ToPage.ToString();
                else if (p_objPrint.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                {
                    // For the current page, the DataWindow expression pageabs() is evaluated at
                    // the current row, giving the absolute page that row falls on, and that single
                    // page number becomes the range.
                    int curRow = DW.CurrentRow;
                    string p_strCurPage = DW.Describe("evaluate('pageabs()'," + curRow.ToString() + ")");
                    DW.PrintProperties.PageRange = p_strCurPage;
                }
                else
                {
                    // All pages: the dialog's minimum page to maximum page is sent as the range.
                    DW.PrintProperties.PageRange = p_objPrint.PrinterSettings.MinimumPage.ToString() + "-" + p_objPrint.PrinterSettings.MaximumPage.ToString();
                }
                DW.PrintProperties.Copies = p_objPrint.PrinterSettings.Copies;
                DW.PrintProperties.Collate = p_objPrint.PrinterSettings.Collate;
                DW.Print(ShowCancelDialog);
            }
            p_objPrint = null;
        }

        /// <summary>
        /// 打印带数据窗口
        /// </summary>
        /// <param name="DS"></param>
        /// <param name="ShowCancelDialog"></param>
        public static void ChoosePrintDialog(Sybase.DataWindow.DataStore DS, bool ShowCancelDialog)
        {
            // Same flow as the DataWindowControl overload, applied to a DataStore; the current
            // page again comes from the DataStore's current row.
            PrintDialog p_objPrint = new PrintDialog();
            p_objPrint.UseEXDialog = true;
            p_objPrint.AllowSomePages = true;
            p_objPrint.AllowCurrentPage = true;
            if (p_objPrint.ShowDialog() == DialogResult.OK)
            {
                DS.PrintProperties.PrinterName = p_objPrint.PrinterSettings.PrinterName;
                if (p_objPrint.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                    DS.PrintProperties.PageRange = p_objPrint.PrinterSettings.FromPage.ToString() + "-" + p_objPrint.PrinterSettings.ToPage.ToString();
                else if (p_objPrint.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                {
                    int curRow = DS.CurrentRow;
                    string p_strCurPage = DS.Describe("evaluate('pageabs()'," + curRow.ToString() + ")");
                    DS.PrintProperties.PageRange = p_strCurPage;
                }
                else
                {
                    DS.PrintProperties.PageRange = p_objPrint.PrinterSettings.MinimumPage.ToString() + "-" + p_objPrint.PrinterSettings.MaximumPage.ToString();
                }
                DS.PrintProperties.Copies = p_objPrint.PrinterSettings.Copies;
                DS.PrintProperties.Collate = p_objPrint.PrinterSettings.Collate;
                DS.Print(ShowCancelDialog);
            }
            p_objPrint = null;
        }

        /// <summary>
        /// Splits on sign but skips only one character after each match, so sign should be a single
        /// character. An empty field is kept: "a,,b" gives "a", an empty string and "b", and
        /// "a," gives "a" and an empty string. A blank str gives an empty list; a null str throws.
        /// </summary>
        public static ArrayList m_ArrGettoken(string str, string sign)
        {
            ArrayList p_arrList = new ArrayList();
            int intLength = 0;

         
            // Only the blank test trims; fields keep their spaces, so "a, b" split on "," gives
            // "a" and " b".
            if (str.Trim() != "")
            {
                do
                {
                    // Trace for "a,b" with ",": index 1, add "a", keep "b"; then index -1, add "b"
                    // and the loop ends.
                    intLength = str.IndexOf(sign);
                    if (intLength >= 0)
                    {
                        p_arrList.Add(str.Substring(0,intLength));
                        // Skips exactly one character past the match, hence the single-character
                        // rule for sign.
                        str = str.Substring(intLength+1);
                    }
                    else
                    {
                        p_arrList.Add(str);
                    }
                } while (intLength >= 0);
            }
            return p_arrList;
        }

        /// <summary>
        /// 重写得到指定按钮的方法 如屏蔽某个默认按钮的情况
        /// </summary>
        /// <param name="p_objActiveControl">当前焦点</param>
        /// <param name="p_objKeyData">键值</param>
        /// <param name="p_objKeys">需要屏蔽的键值</param>
        public static void m_mthProcessCmdKey(Control p_objActiveControl,Keys p_objKeyData,params Keys[] p_objKeys)
        {
            // Records whether the pressed key is one of the keys to be turned into Tab.
            bool blnKey = false;
            
            // With no focused control, nothing is sent.
            if (p_objActiveControl == null)
            {
                return;
            }
            foreach (Keys objKey in p_objKeys)
            {
                if (objKey == p_objKeyData)
                {
                    blnKey = true;
                    break;
                }
            }
            // Controls are matched by their short type name, so any class with one of these names
            // keeps its own key handling and gets no Tab.
            switch (p_objActiveControl.GetType().Name)
            {
                case "txtListView":
                case "ctlMaskedDateTimePicker_EnterKeyAsTab":
                case "ctlComboBoxWithTreeView":
                    break;
                default:
                    if (blnKey)
                    {
                        // SendKeys sends a Tab to the active window, which moves focus to the next
                        // control; the original key is not marked handled here, so the caller's
                        // own return value decides whether it is also processed.
                        SendKeys.Send("{TAB}");
                    }
                    break;
            }
        }

        /// <summary>
        /// 跳转控件
        /// </summary>
        /// <param name="p_frmParent">当前控制器控件的父窗体</param>
        /// <param name="p_ctlControls">控制的控件</param>
        /// <param name="p_keyDown">按键 默认为回车</param>
        /// <param name="p_blnIsCircle">是否往复循环  ture往复  false 为返回第一个或者什么也不做</param>
        public void m_mthJumpControl(Form p_frmParent, Control[] p_ctlControls, Keys p_keyDown, bool p_blnIsCircle)
        {
            // The wrap flag is stored before the null checks, so even a rejected call changes it
            // for handlers already attached on this instance.
            m_blnIsCircle = p_blnIsCircle;
            if (p_frmParent == null || p_ctlControls == null)
            {
                return;
            }
            // The chain is stored before the form check below; if that check fails, no handlers
            // are added, but handlers from an earlier call on this instance now walk this new
            // array.
            m_ctlControls = p_ctlControls;

            for (int i = 0; i < p_ctlControls.Length; i++)
            {
                // Every control must belong to p_frmParent; one outside it aborts the whole call
                // before any handler is attached.
                if (p_ctlControls[i].FindForm() != p_frmParent)
                {
                    return;
                }
            }

            for (int i = 0; i < p_ctlControls.Length; i++)
            {
                // Repeat calls with the same controls attach duplicate handlers, each of which
                // focuses the same next control.
                p_ctlControls[i].KeyDown +=new KeyEventHandler(clsCtl_Public_KeyDown);
            }
        }

        private void clsCtl_Public_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_ctlControls == null)
            {
                return;
            }

            // Only Return moves focus; other keys pass through untouched.
            if (e.KeyCode == Keys.Return)
            {
                Control obj = sender as Control;
                // If the sender is not in the chain, the index stays 0, so focus goes to the
                // second control.
                int p_intCurrControl = 0;
                for (int i = 0; i < m_ctlControls.Length; i++)
                {
                    if (obj == m_ctlControls[i])
                    {
                        p_intCurrControl = i;
                        break;
                    }
                }
                // With three controls and wrap on, Enter in control 1 focuses control 2 and Enter
                // in control 2 focuses control 0; with wrap off, Enter in the last control does
                // nothing.
                if (p_intCurrControl == m_ctlControls.Length - 1)
                {
                    if (m_blnIsCircle)
                    {
                        m_ctlControls[0].Focus();
                    }
                }
                else
                {
                    m_ctlControls[p_intCurrControl + 1].Focus();
                }
            }
        }
        /// <summary>
        /// 转换数据库错误号
        /// </summary>
        /// <param name="p_objDB"></param>
        /// <param name="p_intResult"></param>
        public static void m_mthConvert(object p_objDB, out int p_intResult)
        {
            // DBNull gives 0; a plain null also gives 0 through Convert.ToInt32, while a value
            // that is not numeric throws.
            p_intResult = p_objDB == DBNull.Value ? 0 : Convert.ToInt32(p_objDB);
        }

        public static void m_mthConvert(object p_objDB, out long p_lngResult)
        {
            // Same rule as the int overload, with a 64-bit result.
            p_lngResult = p_objDB == DBNull.Value ? 0 : Convert.ToInt64(p_objDB);
        }
        /// <summary>
        /// 转换日期
        /// </summary>
        /// <param name="p_objDB"></param>
        /// <param name="p_dtResult"></param>
        public static void m_mthConvert(object p_objDB, out DateTime p_dtResult)
        {
            // DBNull becomes DateTime.MinValue as the no-date value; a value that cannot be read
            // as a date throws.
            p_dtResult = p_objDB == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(p_objDB);
        }

        //通过出生日期取到年龄
        public static void m_mthBirthday2Age(DateTime p_dtmBirthday, out int p_intAge, out int p_intNum)
        {
            // Raw differences of year, month and day between now and the birth date, each possibly
            // negative; the branches below borrow from the next larger unit. p_intNum gives the
            // unit of p_intAge: 1 for whole years, 2 for months, 3 for days.
            int p_intYear = DateTime.Now.Year - p_dtmBirthday.Year;
            int p_intMonth = DateTime.Now.Month - p_dtmBirthday.Month;
            int p_intDay = DateTime.Now.Day - p_dtmBirthday.Day;

            // Same calendar year as the birth: the result is in days or months.
            if (p_intYear <= 0)
            {
                if (p_intMonth <= 0)
                {
                    // Same month: the day difference is the age in days, so a birth 8 days earlier
                    // this month gives 8 with unit 3.
                    p_intAge = p_intDay;
                    p_intNum = 3;
                    return;
                }
                else if (p_intMonth == 1 && p_intDay < 0)
                {
                    // Previous month but the day not yet reached: a 30-day month is assumed, so a
                    // day difference of -10 gives 20 days.
                    p_intAge = p_intDay + 30;
                    p_intNum = 3;
                    return;
                }
                else
                {
                    if (p_intDay < 0)
                    {
                        // Otherwise whole months, one fewer when this month's day has not come
                        // yet: month difference 3 with day difference -2 gives 2 months.
                        p_intMonth--;
                    }
                    p_intAge = p_intMonth;
                    p_intNum = 2;
                    return;
                }
            }
            else
            {
                // Born in the previous calendar year but less than a year ago: months are counted
                // across the year boundary.
                if (p_intYear == 1 && p_intMonth < 0)
                {
                    if (p_intDay < 0)
                    {
                        p_intMonth--;
                    }
                    // -12 arises only for a birth in the last month of last year, now in the first
                    // month with the day not yet reached, so under one month; it falls back to
                    // days on a 30-day month, and a day difference of -10 gives 20.
                    if (p_intMonth == -12)
                    {
                        p_intAge = p_intDay + 30;
                        p_intNum = 3;
                        return;
                    }
                    // Month difference -2 and day difference -5 give -3, plus 12, so 9 months.
                    p_intAge = p_intMonth + 12;
                    p_intNum = 2;
                    return;
                }
                else if (p_intYear == 1 && p_intMonth == 0 && p_intDay < 0)
                {
                    // Same month of last year with the day not yet reached: just under a year,
                    // reported as 11 months.
                    p_intAge = 11;
                    p_intNum = 2;
                    return;
                }
                  
            }

            // Whole years, one fewer if this year's birthday has not come yet: year difference 4
            // with month difference -3 gives 3 years, unit 1.
            if (p_intMonth < 0 || (p_intMonth == 0 && p_intDay < 0))
            {
                p_intYear--;
            }
            p_intAge =p_intYear ;
            p_intNum = 1;
        }

        /// <summary>
        /// 通过出生日期计算年龄的字符串,格式为“X岁Y个月”，
        /// 不足1岁时只有月数，不满1个月时为空字符串。
        /// </summary>
        /// <param name="p_dtbirthDay"></param>
        /// <returns></returns>
        public static string  m_strBirthDay2Age(DateTime  p_dtbirthDay)
        {
            string p_strAge = string.Empty;
            // Whole days between now and the birth date; zero or negative (today or a future date)
            // gives the empty string.
            TimeSpan v_time = DateTime.Now - p_dtbirthDay;
            int v_intCount = v_time.Days;
            if (v_intCount <=0 )
            {
                return p_strAge;
            }
            // Approximate calendar of 365-day years and 30-day months: 400 days gives 1 year and
            // 35/30 = 1 month, so "1岁1个月"; 365 days gives "1岁"; 20 days gives an empty string.
            int v_intYearCount = v_intCount / 365;
            int v_intMonthCount = (v_intCount % 365) / 30;

            if (v_intYearCount > 0)
            {
                p_strAge = v_intYearCount.ToString() + "岁";
            }
            if (v_intMonthCount > 0)
            {
                p_strAge = p_strAge + v_intMonthCount.ToString() + "个月";
            }
            return p_strAge;
        }

        /// <summary>
        /// 画打印张嘴图像
        /// </summary>
        /// <param name="g">当前绘图图面</param>
        /// <param name="p_pntNowPos">当前绘图的位置 绝对位置</param>
        /// <param name="p_bmpSelectedBox">选中时的图像</param>
        /// <param name="p_bmpNotSelectedBox">未选中图像</param>
        /// <param name="p_intDictKind">类型</param>
        /// <param name="p_dtbDictTable">存储字典的表</param>
        /// <param name="p_intLevel">画第几层</param>
        /// <param name="p_intConditionArr">条件数组</param>
        /// <param name="p_fntStringFont">文字字体</param>
        /// <param name="p_sizeDistance">图片之间间隔大小</param>
        /// <param name="p_blnIsDrawBracket">是否划括号 第一次为false 其他为true</param>
        /// <param name="p_intBmpDrawWidth">图片绘制宽度 最大为395</param>

        public static void m_mthDrawPrintBitmap(Graphics g,
                                                ref Point p_pntNowPos,//画图初始位置 绝对位置
                                                Image p_bmpSelectedBox,//选中时的图像
                                                Image p_bmpNotSelectedBox,//未选中图像
                                                int p_intDictKind,//类型
                                                DataTable p_dtbDictTable,//存储字典的表
                                                int p_intLevel,//画第几层
                                                int[] p_intConditionArr,//条件数组
                                                Font p_fntStringFont,//文字字体
                                                Size p_sizeDistance,//图片之间间隔大小
                                                bool p_blnIsDrawBracket,
                                                int p_intBmpDrawWidth//图片绘制宽度 最大为395
            )
        {
            // Nothing is drawn without a table or a condition array.
            if (null == p_dtbDictTable || null == p_intConditionArr)
            {
                return;
            }
            // The filter is set on the caller's DefaultView and left there afterwards; the
            // recursive calls overwrite it, which does not disturb this level because ToTable has
            // already copied its rows into p_dtbTemp.
            p_dtbDictTable.DefaultView.RowFilter = "dictkind_chr =" + p_intDictKind.ToString().Trim();
            DataTable p_dtbTemp = p_dtbDictTable.DefaultView.ToTable();
            // A kind with no rows, such as an item without children, ends here before any bracket
            // is drawn, so childless items get no empty brackets.
            int p_intItemNumber = p_dtbTemp.Rows.Count;
            if (p_intItemNumber == 0)
            {
                return;
            }
            int p_intSelectedItem = 0;

            // The level counts down with each nesting step and drawing stops at 0, so p_intLevel
            // bounds the depth. The condition array is read from the end: with level 2 and array
            // {7, 3}, id 3 is marked among the top items and id 7 among their children.
            if (p_intLevel > 0)
            {
                p_intSelectedItem = p_intConditionArr[p_intLevel - 1];
            }
            else
            {
                return;
            }

            System.Drawing.Brush brush = System.Drawing.Brushes.Black;
            int p_intCurrWidth = 0;
            // The size of the separator "、" is the unit for line height, bracket advance and the
            // minimum space left on a line.
            Size sizeFlag = g.MeasureString("、", p_fntStringFont).ToSize();
            if (p_blnIsDrawBracket)
            {
                g.DrawString("（", p_fntStringFont, brush, p_pntNowPos);
                p_pntNowPos.X += sizeFlag.Width;
            }
            // Each item is drawn as box image, gap, its name (split over two lines when it does
            // not fit), its children in brackets through the recursive call, then "、" unless it is
            // the last item.
            for (int i = 0; i < p_intItemNumber; i++)
            {
                Image p_img;
                DataRow dr = p_dtbTemp.Rows[i];
                // The item whose id equals this level's condition value gets the selected image;
                // all others get the unselected one.
                if (Convert.ToInt32(dr["dictseqid_chr"]) == p_intSelectedItem)
                {
                    p_img = p_bmpSelectedBox;
                }
                else
                {
                    p_img = p_bmpNotSelectedBox;
                }
                //首次判断本行是否够书写

                p_intCurrWidth = p_pntNowPos.X + p_img.Width + p_sizeDistance.Width + sizeFlag.Width;
                // Wraps before the image if image, gap and one separator would pass
                // p_intBmpDrawWidth; a new line starts at X 5 and moves down by the separator
                // height plus the vertical gap.
                if (p_intCurrWidth > p_intBmpDrawWidth)
                {
                    //换行
                    p_pntNowPos.X = 5;
                    p_pntNowPos.Y += sizeFlag.Height + p_sizeDistance.Height;
                }

                //draw image
                g.DrawImage(p_img, new RectangleF(p_pntNowPos, p_img.Size));
                p_pntNowPos.X += p_img.Width + p_sizeDistance.Width;
                //draw string
                int p_intSubStringWidth = 0;
                string p_strString = p_dtbTemp.Rows[i]["dictname_vchr"].ToString();
                int p_intStringLenth = p_strString.Length;
                // The name minus its last character is measured to decide whether a split search
                // is needed.
                string p_strEvery3Word = p_strString.Substring(0, p_intStringLenth - 1);
                p_intCurrWidth = p_pntNowPos.X + g.MeasureString(p_strEvery3Word, p_fntStringFont).ToSize().Width;  //现在的最大宽度 

                //计算本行是否可以书写这一项 如果剩余长度小于符号的长度就换行
                int p_intEndIndex;
                // When less than one separator width would remain, the first overflowing prefix is
                // found; its last character and everything after move to the next line. A
                // 5-character name whose 3-character prefix first overflows (j = 2) keeps 2
                // characters here and moves 3. If no prefix overflows, nothing moves.
                if (p_intBmpDrawWidth - p_intCurrWidth < sizeFlag.Width)
                {
                    for (int j = 0; j < p_intStringLenth; j++)
                    {
                        p_strEvery3Word = p_strString.Substring(0, j + 1);
                        if (g.MeasureString(p_strEvery3Word, p_fntStringFont).ToSize().Width + p_pntNowPos.X > p_intBmpDrawWidth)
                        {
                            //换行
                            p_intSubStringWidth = p_intStringLenth - j;
                            break;
                        }
                    }
                }


                p_strEvery3Word = p_strString.Substring(0, p_intStringLenth - p_intSubStringWidth);
                g.DrawString(p_strEvery3Word, p_fntStringFont, brush, p_pntNowPos);
                if (p_intSubStringWidth > 0)
                {
                    //第一行已经满 换行
                    p_pntNowPos.X = 5;
                    p_pntNowPos.Y += sizeFlag.Height + p_sizeDistance.Height;
                    p_strEvery3Word = p_strString.Substring(p_intStringLenth - p_intSubStringWidth, p_intSubStringWidth);
                    g.DrawString(p_strEvery3Word, p_fntStringFont, brush, p_pntNowPos);
                }
                // The cursor advances by the width of the last piece drawn (the tail when the name
                // was split), so the child bracket and separator follow it.
                p_pntNowPos.X = p_pntNowPos.X + g.MeasureString(p_strEvery3Word, p_fntStringFont).ToSize().Width;
                p_intEndIndex = Convert.ToInt32(p_dtbTemp.Rows[i]["dictseqid_chr"]); //下层的PARENTID
                // Children are rows whose kind equals this item's id, drawn one level lower inside
                // brackets; the cursor is passed by ref so drawing carries on where the children
                // end.
                m_mthDrawPrintBitmap(g, ref p_pntNowPos, p_bmpSelectedBox, p_bmpNotSelectedBox, p_intEndIndex, p_dtbDictTable, p_intLevel - 1, p_intConditionArr, p_fntStringFont, p_sizeDistance, true, p_intBmpDrawWidth);
                if (i != p_intItemNumber - 1)
                {
                    g.DrawString("、", p_fntStringFont, brush, p_pntNowPos);
                    p_pntNowPos.X += sizeFlag.Width;
                }
            }
            // Closes the bracket opened at the start of this level.
            if (p_blnIsDrawBracket)
            {
                g.DrawString("）", p_fntStringFont, brush, p_pntNowPos);
                p_pntNowPos.X += sizeFlag.Width;
            }

        }


        /// <summary>
        /// 等待后台完成操作
        /// </summary>
        /// <param name="AviFileName">动画资源名称</param>
        /// <param name="MessageInfo">动画上边提示文字</param>
        public static void PlayAvi(string AviFileName, string MessageInfo)
        {
            // The form is shown and refreshed before the animation starts so that it is painted at
            // once; the static field keeps it for CloseAvi, and a second call replaces that
            // reference.
            frmAvi = new frmAnimation( AviFileName, MessageInfo);
            frmAvi.Show();
            frmAvi.Refresh();
            frmAvi.m_mthStart();
        }

        /// <summary>
        /// 等待后台完成操作
        /// </summary>
        /// <param name="MessageInfo">动画上边提示文字</param>
        public static void PlayAvi(string MessageInfo)
        {
            // Same as the two-argument overload, with the animation resource name fixed to
            // "findFILE.avi".
            frmAvi = new frmAnimation("findFILE.avi", MessageInfo);
            frmAvi.Show();
            frmAvi.Refresh();
            frmAvi.m_mthStart();
           
        }

        /// <summary>
        /// 关闭等待窗口
        /// </summary>
        public static void CloseAvi()
        {
            // Clearing the field makes a second CloseAvi do nothing.
            if (frmAvi != null)
            {
                frmAvi.Close();
                frmAvi = null;
            }
            
        }

        #endregion
    }
}
