/*
 * Saves and restores which items of a CheckedListBox are checked as one string: GetValue writes
 * the checked indexes, each followed by a semicolon, and SetValue reads that form back, while
 * ToString writes the item texts instead, which SetValue does not parse.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Utility
{
    public class clsCheckListValue
    {
        private const char c_chrSplit = ';';
        private CheckedListBox m_objClb;
        public clsCheckListValue(CheckedListBox objCLB)
        {
            m_objClb = objCLB;
        }
        public string GetValue()
        {
            string strValue = "";
            for (int i = 0; i < m_objClb.Items.Count; i++)
            {
                if (m_objClb.GetItemChecked(i))
                {
                    // Checked items 0 and 2 give "0;2;", so the result ends with the separator
                    // unless nothing is checked, when it is empty.
                    strValue += i.ToString() + c_chrSplit.ToString();
                }
            }
            return strValue;
        }
        public void SetValue(string strValue)
        {
            string[] straryItems = strValue.Split(c_chrSplit);
            for (int i = 0; i < m_objClb.Items.Count; i++)
            {
                m_objClb.SetItemChecked(i, false);
            }
            if (straryItems == null)
            {
                return;
            }
            for (int i = 0; i < straryItems.Length; i++)
            {
                // Empty or non-numeric pieces, such as the one after the trailing semicolon,
                // become -1 and are skipped.
                int intIndex = ToInt(straryItems[i]);
                if (intIndex >= 0)
                {
                    m_objClb.SetItemChecked(intIndex, true);
                }
            }
        }
        private int ToInt(string strValue)
        {
            try
            {
                return Convert.ToInt32(strValue);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        public override string ToString()
        {
            string strValue = "";
            for (int i = 0; i < m_objClb.Items.Count; i++)
            {
                if (m_objClb.GetItemChecked(i))
                {
                    // Same layout as GetValue but with the trimmed item text, for example "A;C;".
                    strValue += m_objClb.Items[i].ToString().Trim() + c_chrSplit.ToString();
                }
            }
            return strValue;
        }
    }
}
