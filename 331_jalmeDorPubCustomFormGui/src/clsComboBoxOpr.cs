using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public   class clsComboBoxOpr : IControlOpr
    {

        #region IControlOpr 成员

        public string Read(Control p_ctl)
        {
           return ((ctlComboBox)p_ctl).Text  ;
        }

        public void Clear(Control p_ctl)
        {
            ((ctlComboBox)p_ctl).Text  ="";
        }

        /// <summary>
        /// The value is stored as the displayed Text rather than a selected index, so Read and
        /// Write round-trip through the text.
        /// </summary>
        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ((ctlComboBox)p_ctl).Text = p_strValue;
           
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
