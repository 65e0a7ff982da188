using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public   class clsTextBox_DSOpr : IControlOpr
    {

        #region IControlOpr 成员

        public string Read(Control p_ctl)
        {
            return ((ctlRichTextBox_DS)p_ctl).Text;
        }

        public void Clear(Control p_ctl)
        {
            ((ctlRichTextBox_DS)p_ctl).Text  ="";
        }

        /// <summary>
        /// Read returns only Text, but Write needs both the plain and the XML value. ReadXML
        /// supplies the XML half when saving.
        /// </summary>
        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {

            ((ctlRichTextBox_DS)p_ctl).m_mthSetNewText(p_strValue, p_strXMLValue);
           
        }
        #endregion

        #region IControlOpr 成员


        public string ReadXML(Control p_ctl)
        {
            return ((ctlRichTextBox_DS)p_ctl).m_strGetXmlText();
        }

        #endregion
    }
}
