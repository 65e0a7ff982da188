/*
 * Wraps a base control record (form ID, control ID, description and order number) together with
 * the live WinForms control that shows its value, so the form's content can be read and written
 * through one object. Reads and writes pick a path by control type: the custom rich text box, the
 * custom combo box, TextBoxBase controls, and any other control through its Text property. The
 * item is also an IComparer that orders items by order number, and a shared instance serves as the
 * sorter for lists of items.
 */
using System;
using System.Collections.Generic;
using fs = jalmeDor.Pub.Template.Gui;
using System.Windows.Forms;
using jalmeDor;
using System.Collections;

namespace jalmeDor.Pub.Template.Gui
{
   internal  class clsControlItem:
     jalmeDor.Base.ValueObject.clsControl, 
     IComparer
    {

       #region 成员变量

       /// <summary>
       /// The live control bound to this item; while it is null, content reads return an empty
       /// string, the tab index falls back to 1000000, and every setter returns without doing
       /// anything.
       /// </summary>
       public Control m_txtControl = null;

       public bool m_blnIsSelected = true;

       #endregion

       #region 构造函数

       public clsControlItem()
       { 
           
       }
       /// <summary>
       /// Copies only the four identifying fields from the base record; the bound control is not
       /// copied and stays null until the caller assigns it.
       /// </summary>
       public clsControlItem(Base.ValueObject.clsControl objControl)
       {
           this.m_strFormID = objControl.m_strFormID;
           this.m_strControlID = objControl.m_strControlID;
           this.m_strControlDesc = objControl.m_strControlDesc;
           this.m_intOrderNo = objControl.m_intOrderNo;
       }
       #endregion

       public override string ToString()
       {
           // List and combo controls that hold these items show this trimmed description as the
           // item text.
           return m_strControlDesc.Trim();
       }

       public int m_intTabIndex
       {
           get
           {
               // Items with no control get 1000000, so when sorted by tab index they come after
               // any control with a realistic TabIndex.
               if (m_txtControl == null) return 1000000;
               return m_txtControl.TabIndex;
           }
           
       }

       /// <summary>
       /// 数据文本
       /// </summary>
       public string m_strContent
       {
           get
           {
               if (m_txtControl == null) return "";
               if (m_txtControl is jalmeDor.Base.Control.ctlComboBox)
               {
                   return ((jalmeDor.Base.Control.ctlComboBox)m_txtControl).Text;
               }
               else 
               {
                   return m_txtControl.Text;
               }
               
           }
       }

       /// <summary>
       /// 数据xml数据
       /// </summary>
       public string m_strContentXml
       {
           get
           {
               if (m_txtControl == null) return "";
               // Only the custom rich text box carries XML, so for any other control type callers
               // get an empty string, the same as for a control with no XML.
               if (m_txtControl is jalmeDor.Base.Control.ctlRichTextBox)
                   return ((jalmeDor.Base.Control.ctlRichTextBox)m_txtControl).m_strGetXmlText();
               else return "";
           }
       }



       /// <summary>
       /// Writes plain text only and ignores strXml; unlike m_mthSetContent it leaves disabled
       /// controls unchanged, and read-only TextBoxBase controls as well, so locked fields keep
       /// their value.
       /// </summary>
       public void m_mthSetContent_EMR(string strText, string strXml)
       {
           if (m_txtControl == null) return;
           if (m_txtControl is jalmeDor.Base.Control.ctlRichTextBox)
           {
               jalmeDor.Base.Control.ctlRichTextBox rtb = m_txtControl as Base.Control.ctlRichTextBox;
               if (rtb != null && rtb.Enabled)
               {
                   rtb.Text = strText;
               }
           }
           else if (m_txtControl is jalmeDor.Base.Control.ctlComboBox)
           {
               if (m_txtControl.Enabled) ((jalmeDor.Base.Control.ctlComboBox)m_txtControl).Text = strText;
           }
           else
           {
               if (m_txtControl.Enabled) 
               {
                   // A ctlRichTextBox is always taken by the first branch, so this read-only check
                   // is reached only by other TextBoxBase controls; any other enabled control is
                   // written directly.
                   if (m_txtControl is TextBoxBase)
                   {
                       if (!((TextBoxBase)m_txtControl).ReadOnly)
                       {
                           m_txtControl.Text = strText;
                       }
                   }
                   else
                   {
                       m_txtControl.Text = strText;
                   }
               }
           }
       }

       /// <summary>
       /// 设置显示内容
       /// </summary>
       /// <param name="strText"></param>
       /// <param name="strXml"></param>
       public void m_mthSetContent(string strText, string strXml)
       {
           // Overwrites the content whatever the enabled or read-only state; only the rich text
           // box receives strXml, through m_mthSetNewText.
           if (m_txtControl == null) return;
           if (m_txtControl is jalmeDor.Base.Control.ctlRichTextBox)
           {
               ((jalmeDor.Base.Control.ctlRichTextBox)m_txtControl).m_mthSetNewText(strText, strXml);
           }
           else if (m_txtControl is jalmeDor.Base.Control.ctlComboBox)
           {
               ((jalmeDor.Base.Control.ctlComboBox)m_txtControl).Text = strText;
           }
           else m_txtControl.Text = strText;
       }

       /// <summary>
       /// Appends rather than replaces for the rich text box and TextBoxBase controls, putting a
       /// newline first when content already exists, e.g. "abc" plus "def" becomes "abc\ndef";
       /// combo boxes and other controls are overwritten, and strXml is not used.
       /// </summary>
       public void m_mthInsertContent(string strText, string strXml)
       {
           if (m_txtControl == null) return;
           if (m_txtControl is jalmeDor.Base.Control.ctlRichTextBox)
           {
               jalmeDor.Base.Control.ctlRichTextBox txt = m_txtControl as jalmeDor.Base.Control.ctlRichTextBox;
               // Inserting at TextLength places the new text at the end of the existing content.
               if (txt.TextLength > 0)
                   txt.m_mthInsertText("\n"+strText,txt.TextLength);
               else
                   txt.m_mthInsertText( strText,txt.TextLength);
           }
           else if (m_txtControl is TextBoxBase)
           {
               // Because the rich text box is checked first, a ctlRichTextBox always goes through
               // m_mthInsertText and never through this Text rebuild.
               if (((TextBoxBase)m_txtControl).TextLength > 0)
                   m_txtControl.Text = m_txtControl.Text.Insert(((TextBoxBase)m_txtControl).TextLength, "\n" + strText);
               else
                   m_txtControl.Text = m_txtControl.Text.Insert(((TextBoxBase)m_txtControl).TextLength, strText);
           }
           else if (m_txtControl is jalmeDor.Base.Control.ctlComboBox)
           {
               ((jalmeDor.Base.Control.ctlComboBox)m_txtControl).Text = strText;
           }
           else
           {
               m_txtControl.Text = strText;
           }
       }

       #region 比较大小


       static clsControlItem m_objCompareObject;
       /// <summary>
       /// Builds one blank item on first access and returns it every time after, so callers can
       /// pass the same comparer to Sort without creating a new one.
       /// </summary>
       public static clsControlItem m_objSorter
       {
           get
           {
               if (m_objCompareObject == null) m_objCompareObject = new clsControlItem();
               return m_objCompareObject;
           }
       }

       /// <summary>
       /// Sorts ascending by m_intOrderNo, e.g. order 3 against order 5 returns -2, so 3 comes
       /// first; a null or non-item argument sorts before any item, and two of them compare equal.
       /// </summary>
       public int Compare(object x, object y)
       {
           clsControlItem objItemX = x as clsControlItem;
           clsControlItem objItemY = y as clsControlItem;

           if (objItemX == null && objItemY == null) return 0;
           else if (objItemX == null) return -1;
           else if (objItemY == null) return 1;

           return objItemX.m_intOrderNo - objItemY.m_intOrderNo;
       }
       #endregion
    }

}
