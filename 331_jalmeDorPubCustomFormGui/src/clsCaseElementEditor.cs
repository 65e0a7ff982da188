/*
 * A property-grid editor that picks a case element through a modal query form. The form is created
 * from an assembly loaded by file path at run time, and it is given clsCFPublicMethod.m_dtbElement
 * as its data. The chosen clsCaseElementMain replaces the value; otherwise the incoming value is
 * returned unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsCaseElementEditor : UITypeEditor
    {
        //检查是否为null

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {                                                                   //弹出窗口（进行数据选择）

            // Modal style makes the grid offer a button that opens the dialog, but only when an
            // instance is being edited.
            if (context != null && context.Instance != null) return UITypeEditorEditStyle.Modal;

            else return base.GetEditStyle(context);
        }
        //弹出窗口时，改变当前控件值
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = null;

            if (context != null && context.Instance != null && provider != null)
            {
                // Without an editor service, as outside a design-time grid, the value is returned
                // unchanged.
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    //加载字典工具dll，得到查询窗体

                    System.Reflection.Assembly m_ass = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Pub.DictionaryTool.Gui.dll");

                    // The form is typed dynamic, so its method names are bound only when called;
                    // if the type is not found, CreateInstance returns null.
                    dynamic form = m_ass.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.clsShowCaseElementQueryForm");

                    form.m_mthSetDataSource(clsCFPublicMethod.m_dtbElement);

                    clsCaseElementMain objElement = null;

                    // If the selection is cancelled, control falls through and the original value
                    // is kept.
                    if (form.ShowAndReturnCodeAndName(out objElement))
                    {
                        value = objElement;
                        return value;
                    }
                }
            }
            return value;
        }
    }
}
