using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public   class clsTextBoxOpr : IControlOpr
    {

        #region IControlOpr 成员

        public string Read(Control p_ctl)
        {
           return ((ctlRichTextBox)p_ctl).Text ;
        }

        /// <summary>
        /// Clear and Write both assign Text with m_blnIsInputFromKeyboard off, then set it to true,
        /// whatever it was before.
        /// </summary>
        public void Clear(Control p_ctl)
        {
            ((ctlRichTextBox)p_ctl).m_blnIsInputFromKeyboard = false;
            ((ctlRichTextBox)p_ctl).Text  ="";
            ((ctlRichTextBox)p_ctl).m_blnIsInputFromKeyboard = true;
        }

        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ((ctlRichTextBox)p_ctl).m_blnIsInputFromKeyboard = false;
            ((ctlRichTextBox)p_ctl).Text  = p_strValue ;
            ((ctlRichTextBox)p_ctl).m_blnIsInputFromKeyboard = true;
        }
        #endregion

        #region IControlOpr 成员


        public string ReadXML(Control p_ctl)
        {
            return string.Empty;

        }

        #endregion
    }
}
