using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public   class clsCheckBoxOpr : IControlOpr
    {

        #region IControlOpr 成员

        public string Read(Control p_ctl)
        {
           return ((ctlCheckBox)p_ctl).Checked.ToString();
        }

        public void Clear(Control p_ctl)
        {
            ((ctlCheckBox)p_ctl).Checked = false;
        }

        /// <summary>
        /// p_strValue must be "True" or "False" in any case, as Read writes it. Anything else, or
        /// null, throws.
        /// </summary>
        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ((ctlCheckBox)p_ctl).Checked  = bool.Parse(p_strValue);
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
