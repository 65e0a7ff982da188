/*
 * Stores a sign button's value in its Text property and keeps no XML value.
 */
using System.Windows.Forms;
using jalmeDor;
namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 签名按钮控件的操作类， 详细参见IControlOpr定义
    /// </summary>
    public class clsSignButtonOpr : IControlOpr
    {
        #region IControlOpr 成员

        public string Read(Control p_ctl)
        {

            return p_ctl.Text;
        }

        public string ReadXML(Control p_ctl)
        {
            // No XML form is kept, so callers always get an empty string.
            return string.Empty;
        }

        public void Clear(Control p_ctl)
        {
            // Clearing puts back the default caption "签名" rather than emptying the text.
            p_ctl.Text = "签名";
        }

        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {

            // p_strXMLValue is ignored; only the plain value is shown.
            p_ctl.Text = p_strValue;

        }
        #endregion
    }
}
