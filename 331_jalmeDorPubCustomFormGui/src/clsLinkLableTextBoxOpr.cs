using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public   class clsLinkLableTextBoxOpr : IControlOpr
    {

        #region IControlOpr 成员

        /// <summary>
        /// The value is plain text only. ReadXML returns empty and Write ignores p_strXMLValue, so
        /// no formatting is saved.
        /// </summary>
        public string Read(Control p_ctl)
        {
           return ((ctlLinkLableTextBox)p_ctl).Text ;
        }

        public void Clear(Control p_ctl)
        {
            ((ctlLinkLableTextBox)p_ctl).Text  ="";
        }

        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ((ctlLinkLableTextBox)p_ctl).Text  = p_strValue ;
           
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
