using System;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public   class clsDateTimeOpr : IControlOpr
    {

        #region IControlOpr 成员

        public string Read(Control p_ctl)
        {
           return ((ctlDateTimePicker)p_ctl).Text  ;
        }

        public void Clear(Control p_ctl)
        {
            ((ctlDateTimePicker)p_ctl).Value  = DateTime.Now;
        }

        /// <summary>
        /// Parsed with the current culture, so text saved by Read must be read back under the same
        /// culture. Invalid text throws.
        /// </summary>
        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ((ctlDateTimePicker)p_ctl).Value = DateTime.Parse(p_strValue);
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
