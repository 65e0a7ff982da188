/*
 * Creates a new control instance from a short type name. m_infGetControl returns it as
 * infPublicFuntion for edit mode, and m_ctlGetControl returns it as a Control for user mode. Both
 * accept the same 19 names, match them exactly and case-sensitively, and return null for any other
 * name. The names are bare class names, unlike the namespace-qualified names used by
 * clsOprFactory.
 */
namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsGenerateControlFactory
    {
        public clsGenerateControlFactory()
        {
        }

        /// <summary>
        ///  编辑模式下输出控件
        /// </summary>
        /// <param name="p_strType">类型</param>
        /// <returns></returns>
        public infPublicFuntion m_infGetControl(string p_strType)
        {
            // Because each branch returns its control as infPublicFuntion, every listed type
            // implements that interface.
            switch(p_strType)
            {
                case"ctlSourceGrid":
                    return new ctlSourceGrid();
                case "ctlListView":
                    return new ctlListView();
                case "ctlSignButton":
                    return new ctlSignButton();
                case "ctlLabel":
                    return new ctlLabel();
                case "ctlRichTextBox":
                    return new ctlRichTextBox();
				case "ctlRichTextBox_DS":
					return new ctlRichTextBox_DS();
                case "ctlCheckBox":
                    return new ctlCheckBox();
                case "ctlRadioBox":
                    return new ctlRadioBox();
                case "ctlRadioList" :
                    return new ctlRadioList();
                case "ctlDateTimePicker":
                    return new ctlDateTimePicker();
                case "ctlHGroupBox":
                    return new ctlHGroupBox();
                case "ctlVGroupBox":
                    return new ctlVGroupBox();
                case "ctlPanelBox":
                    return new ctlPanelBox();
                case "ctlComboBox":
                    return new ctlComboBox();
                case "ctlNewLine":
                    return new ctlNewLine();
                // The key for the blank space is the class name clsBlankSpace, not a ctl name.
                case "clsBlankSpace":
                    return new clsBlankSpace();
                case "ctlLinkLableTextBox":
                    return new ctlLinkLableTextBox();
                // Both methods configure ctlPainter the same way; every other type is returned as
                // its constructor leaves it.
                case "ctlPainter":
                    //让绘图工具可以插入图片
                    ctlPainter objPainter = new ctlPainter();
                    objPainter.m_BlnCanAddImage = true;
                    return objPainter;
                case "ctlPictureBox":
                    return new ctlPictureBox();
                // Callers must check for null, which is what an unknown or misspelled name
                // produces.
                default :
                    return null;
            }
        }

        /// <summary>
        /// 用户模式下生成控件
        /// </summary>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        public System.Windows.Forms.Control m_ctlGetControl(string p_strType)
        {
            // A name added to one switch has to be added to the other as well, or a control that
            // can be created in edit mode would come back null in user mode.
            switch(p_strType)
            {
                case"ctlSourceGrid":
                    return new ctlSourceGrid();
                case "ctlListView":
                    return new ctlListView();
                case "ctlSignButton":
                    return new ctlSignButton();
                case "ctlLabel":
                    return new ctlLabel();
                case "ctlRichTextBox":
                    return new ctlRichTextBox();
				case "ctlRichTextBox_DS":
                    return new ctlRichTextBox_DS();
                case "ctlCheckBox":
                    return new ctlCheckBox();
                case "ctlRadioBox":
                    return new ctlRadioBox();
                case "ctlRadioList" :
                    return new ctlRadioList();
                case "ctlDateTimePicker":
                    return new ctlDateTimePicker();
                case "ctlHGroupBox":
                    return new ctlHGroupBox();
                case "ctlVGroupBox":
                    return new ctlVGroupBox();
                case "ctlPanelBox":
                    return new ctlPanelBox();
                case "ctlComboBox":
                    return new ctlComboBox();
                case "ctlNewLine":
                    return new ctlNewLine();
                case "clsBlankSpace":
                    return new clsBlankSpace();
                case "ctlLinkLableTextBox":
                    return new ctlLinkLableTextBox();
                case "ctlPictureBox":
                    return new ctlPictureBox();
                case "ctlPainter":
                    ctlPainter objPainter = new ctlPainter();
                    objPainter.m_BlnCanAddImage = true;
                    return objPainter;
                default :
                    return null;
            }
        }
    }
}
