/*
 * Picks the operation handler for a custom form control from its namespace-qualified type name,
 * the form GetType().FullName gives, and returns a new instance on each call.
 */
namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsOprFactory
    {
        public IControlOpr m_objGenerateOpr(string p_strType)
        {
            switch (p_strType)
            {
                case "jalmeDor.Pub.CustomForm.Gui.ctlSourceGrid":
                    return new ctlSourceGridOpr();
                // The plain rich text box and the _DS variant get different handlers,
                // clsTextBoxOpr and clsTextBox_DSOpr.
                case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox":
                    return new clsTextBoxOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlCheckBox":
                    return new clsCheckBoxOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlDateTimePicker":
                    return new clsDateTimeOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlComboBox":
                    return new clsComboBoxOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox":
                    return new clsLinkLableTextBoxOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox_DS":
                    return new clsTextBox_DSOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlPainter":
                    return new clsPainterOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlListView":
                    return new clsListViewOpr();
                case "jalmeDor.Pub.CustomForm.Gui.ctlSignButton":  //电子签名按钮方法
                    return new clsSignButtonOpr();
                // Types with no handler, such as ctlLabel or ctlRadioBox, and any name lacking the
                // full namespace yield null.
                default:
                    return null;
            }
        }
    }
}
