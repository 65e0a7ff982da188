/*
 * Lets the user pick an entry of a drop-down list by typing its short input code. Each key press
 * is pushed into a small character stack. The last three, two or one characters typed are then
 * matched, longest first, against the InputCode of the clsQComboBoxItem entries, and the first
 * match becomes the selection. The stack keeps the newest character at index 0, and GetString
 * turns it back into typing order. The m_intAddItem overloads wrap ID, text, code and tag into a
 * clsQComboBoxItem, and the getters read these fields back by index or from the current selection,
 * falling back to "" or null when the index is invalid or the entry is of another type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// The list style makes the text part non-editable, so typed keys only drive the code lookup in
    /// OnKeyPress.
    /// </summary>
    public class ctlQComboBox : UCComboBoxEx
    {
        /// <summary>
        /// 字符栈类
        /// </summary>
        private class clsCharStack
        {
            #region 变量
            /// <summary>
            /// 空字符
            /// </summary>
            private char c_chrNull;
            /// <summary>
            /// 字符栈大小
            /// </summary>
            private int c_intStackSize = 10;
            /// <summary>
            /// 数组
            /// </summary>
            private char[] m_arrChars;
            #endregion

            #region 初始化
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="intStackSize">int::字符栈大小</param>
            public clsCharStack(int intStackSize)
            {
                // Sizes of 10 or less are raised to 10, so the stack always holds at least ten
                // characters; for example clsCharStack(4) gets size 10 and clsCharStack(16) gets
                // 16.
                if ( intStackSize > 10 ) 
                    c_intStackSize = intStackSize;
                else
                    c_intStackSize = 10;
                // Character code 0 marks an unused slot; GetString stops at the first such slot.
                c_chrNull = System.Convert.ToChar(0);
                m_arrChars = new char[c_intStackSize];
                // Filling every slot with the marker makes a fresh stack read as empty.
                Clear();
            }
            #endregion

            #region 公共方法
            /// <summary>
            /// 清空序列
            /// </summary>
            public void Clear()
            {
                for ( int i = 0 ; i < c_intStackSize ; i ++ )
                {
                    m_arrChars[i] = c_chrNull;
                }
            }
            /// <summary>
            /// 插入1个字符
            /// </summary>
            /// <param name="chrValue">char::字符</param>
            public void AddChar(char chrValue)
            {
                // Copying from the end toward the front moves each value before its slot is
                // overwritten; the character in the last slot, the oldest, is dropped.
                for (int i = c_intStackSize - 1; i >= 1; i--)
                {
                    m_arrChars[i] = m_arrChars[i - 1];
                }
                // The newest character always sits at index 0; after typing a, b, c the array
                // starts c, b, a.
                m_arrChars[0] = chrValue;
            }
            /// <summary>
            /// 获取字符串
            /// </summary>
            /// <param name="intLen">int::字符串长度</param>
            /// <returns>string::字符串</returns>
            public string GetString(int intLen)
            {
                int intMaxLen = intLen;
                if (intLen > c_intStackSize ) intLen  = c_intStackSize;
                // l starts at the requested length and is lowered to the number of filled slots
                // when a marker turns up within the first intLen positions.
                int l = intMaxLen;
                for (int i = 0; i < intLen ; i++)
                {
                    if (m_arrChars[i] == c_chrNull)
                    {
                        l = i;
                        break;
                    }
                }
                // Before any key has been typed, slot 0 holds the marker and the result is empty.
                if (l <= 0) //第一个字符为空
                    return "";
                string strR = "";
                // Reading the first l slots backward gives typing order: with c, b, a stored,
                // GetString(2) gives "bc", and GetString(5) stops at the marker in slot 3 and
                // gives "abc".
                for (int i = l - 1; i >= 0; i--)
                {
                    strR += m_arrChars[i].ToString();
                }
                return strR;
            }
            #endregion
        }

        /// <summary>
        /// 字符栈
        /// </summary>
        private clsCharStack m_objStack;
        /// <summary>
        /// 最大代码长度
        /// </summary>
        private int m_intMaxCodeLength = 3;

        #region 构造函数
        public ctlQComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            m_objStack = new clsCharStack(10);
            // With a maximum of 3, an input code longer than three characters is never matched
            // from the keyboard.
            m_intMaxCodeLength = 3;
        }
        #endregion

        #region 方法
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// When no suffix length matches, the current selection is left unchanged.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Every character reported by KeyPress is pushed, Backspace included, and the stack is
            // never cleared here, so earlier keystrokes stay part of later suffixes.
            m_objStack.AddChar(e.KeyChar);
            // Base handling runs before the lookup, so KeyPress handlers see the key before the
            // selection changes.
            base.OnKeyPress(e);

            //1 -> m_intMaxCodeLength
            //调用FindCode
            for (int i = m_intMaxCodeLength; i >= 1; i--)
            {
                // Suffixes are tried longest first and the first hit wins. After typing "1" then
                // "2", code "12" is tried before "2", so an item coded "12" is reachable even
                // when an item coded "2" exists.
                if (blnFindCode(i) == true) return;
            }
        }
        /// <summary>
        /// 根据字符栈字符串查码
        /// </summary>
        /// <param name="intLen">int::长度</param>
        /// <returns>bool</returns>
        private bool blnFindCode(int intLen)
        {
            // Trim drops typed spaces. With fewer than intLen characters typed, the shorter string
            // is used, so the length-3 try after a single key already tests that one character. A
            // suffix that trims to empty matches an item whose InputCode is empty.
            string strFind = m_objStack.GetString(intLen).Trim();
            for (int i = 0; i < Items.Count; i++)
            {
                // The comparison is exact and case-sensitive, entries of other types are skipped,
                // and the lowest matching index wins.
                if (Items[i] !=null && 
                    Items[i] is clsQComboBoxItem &&
                    (Items[i] as clsQComboBoxItem ).InputCode == strFind)
                {
                    // Setting SelectedIndex raises the combo box's usual selection-change events.
                    this.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 加入选项
        /// </summary>
        /// <param name="strID">string::值</param>
        /// <param name="strText">string::文本</param>
        /// <param name="strInputCode">string::输入码</param>
        /// <returns>int::加入后的ID (-1：失败)</returns>
        public int m_intAddItem(string strID, string strText, string strInputCode, object objTag)
        {
            // The item is built here and handed to the single-item overload, which does the
            // adding; a null strInputCode throws in the InputCode setter.
            clsQComboBoxItem objItem = new clsQComboBoxItem();
            objItem.ID = strID;
            objItem.Text = strText;
            objItem.InputCode = strInputCode;
            objItem.Tag = objTag;
            return m_intAddItem(objItem);
        }
        /// <summary>
        /// 加入选项
        /// </summary>
        /// <param name="strID">string::值</param>
        /// <param name="strText">string::文本</param>
        /// <param name="strInputCode">string::输入码</param>
        /// <returns>int::加入后的ID (-1：失败)</returns>
        public int m_intAddItem(string strID, string strText, string strInputCode)
        {
            return m_intAddItem(strID, strText, strInputCode, null);
        }
        /// <summary>
        /// 加入选项
        /// </summary>
        /// <param name="strID">string::值</param>
        /// <param name="strText">string::文本</param>
        /// <returns>int::加入后的ID (-1：失败)</returns>
        public int m_intAddItem(string strID, string strText)
        {
            // The default code is the item count plus one, so with 4 items present the new item
            // gets code "5"; such codes beyond three digits cannot be reached by typing.
            int i = Items.Count + 1;
            return m_intAddItem(strID,strText,i.ToString().Trim(),null);
        }
        /// <summary>
        /// 加入选项
        /// </summary>
        /// <param name="objItem">clsQComboBox::项目</param>
        /// <returns>int::加入后的ID (-1：失败)</returns>
        public int m_intAddItem(clsQComboBoxItem  objItem)
        {
            // The return value is the index that Items.Add reports.
            return Items.Add(objItem);
        }
        /// <summary>
        /// 加入选项
        /// </summary>
        /// <param name="arrItems">clsQComboBox[]::项目数组</param>
        public void m_mthAddRange(clsQComboBoxItem[] arrItems)
        {
            // No indexes are returned; each item keeps whatever code it already carries.
            Items.AddRange(arrItems);
        }

        /// <summary>
        /// 获取指定项目
        /// </summary>
        /// <param name="intIndex">int::下标</param>
        /// <returns>clsQComboBoxItem::项目</returns>
        public clsQComboBoxItem m_objGetItem(int intIndex)
        {
            // SelectedIndex of -1 and entries of other types land in the else branch, so the
            // getters below return "" or null instead of throwing.
            if (intIndex >= 0 &&
                intIndex < Items.Count &&
                Items[intIndex] is clsQComboBoxItem)
            {
                return Items[intIndex] as clsQComboBoxItem;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取ID
        /// </summary>
        /// <param name="intIndex">int::下标</param>
        /// <returns>string::ID</returns>
        public string m_strGetID(int intIndex)
        {
            clsQComboBoxItem objItem = m_objGetItem(intIndex);
            if (objItem == null)
                return "";
            else
                return objItem.ID;
        } 
        /// <summary>
        /// 获取Text
        /// </summary>
        /// <param name="intIndex">int::下标</param>
        /// <returns>string::Text</returns>
        public string m_strGetText(int intIndex)
        {
            clsQComboBoxItem objItem = m_objGetItem(intIndex);
            if (objItem == null)
                return "";
            else
                return objItem.Text;
        }
        /// <summary>
        /// 获取InputCode
        /// </summary>
        /// <param name="intIndex">int::下标</param>
        /// <returns>string::InputCode</returns>
        public string m_strGetInputCode(int intIndex)
        {
            clsQComboBoxItem  objItem = m_objGetItem(intIndex);
            if (objItem == null)
                return "";
            else
                return objItem.InputCode;
        }
        /// <summary>
        /// 获取Tag
        /// </summary>
        /// <param name="intIndex">int::下标</param>
        /// <returns>string::Tag</returns>
        public object m_strGetTag(int intIndex)
        {
            // The result is an object despite the str prefix, and null when the index is not
            // valid.
            clsQComboBoxItem objItem = m_objGetItem(intIndex);
            if (objItem == null)
                return null;
            else
                return objItem.Tag;
        }

        /// <summary>
        /// 获取当前项的Id
        /// </summary>
        /// <returns>string::Id</returns>
        public string m_strGetSelectID()
        {
            // When nothing is selected, SelectedIndex is -1 and the result is "".
            return m_strGetID(this.SelectedIndex);
        }
        /// <summary>
        /// 获取当前项的Text
        /// </summary>
        /// <returns>string::Text</returns>
        public string m_strGetSelectText()
        {
            return m_strGetText(this.SelectedIndex);
        }
        /// <summary>
        /// 获取当前项的InputCode
        /// </summary>
        /// <returns>string::InputCode</returns>
        public string m_strGetSelectInputCode()
        {
            return m_strGetInputCode(this.SelectedIndex);
        }
        /// <summary>
        /// 获取当前项的Tag
        /// </summary>
        /// <returns>object::Tag</returns>
        public object m_objGetSelectTag()
        {
            return m_strGetTag(this.SelectedIndex);
        }

        /// <summary>
        /// 按Id查找
        /// </summary>
        /// <param name="strID">string::项目Id</param>
        /// <returns>bool::是否找到</returns>
        public bool m_blnFindItem(string strID)
        {
            // The first entry whose ID equals strID exactly becomes the selection; when none
            // matches, the selection stays as it was.
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i] != null &&
                    Items[i] is clsQComboBoxItem &&
                    (Items[i] as clsQComboBoxItem).ID == strID)
                {
                    this.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// 自定义下拉菜单项目
    /// </summary>
    public class clsQComboBoxItem
    {
        /// <summary>
        /// 项目Id
        /// </summary>
        public string ID
        {
            get
            {
                return _strID;
            }
            set
            {
                _strID = value;
            }
        }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text
        {
            get
            {
                return _strText;
            }
            set
            {
                _strText = value;
            }
        }
        /// <summary>
        /// 快捷输入码
        /// </summary>
        public string InputCode
        {
            get
            {
                return _strInputCode;
            }
            set
            {
                // Codes are stored trimmed so they can equal the trimmed keystroke suffix in
                // blnFindCode; a null value throws NullReferenceException here.
                _strInputCode = value.Trim();
            }
        }
        /// <summary>
        /// 附加属性
        /// </summary>
        public object Tag
        {
            get
            {
                return _objTag;
            }
            set
            {
                _objTag = value;
            }
        }

        #region 变量
        /// <summary>
        /// ID, Text and InputCode read as "" until they are set.
        /// </summary>
        private string _strID = "";
        private string _strText = "";
        private string _strInputCode = "";
        private object _objTag = null;
        #endregion

        /// <summary>
        /// 返回Text
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The combo box shows each item by this trimmed text.
            return _strText.Trim();
        }
    }
}
