// 与 047_BaseNurseReport/src/Designer/ExpressionLabelDesigner.cs 相同: 同一报表引擎在 Base.Nurse.Report (047) 中的版本, 此处名称空间为 talvaNex.
using System;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using talvaNex.Component;
using talvaNex.UI;

namespace talvaNex.Designer
{
    /// <summary>
    /// ExpressionLabel的Designer类.
    /// </summary>
    internal class ExpressionLabelDesigner : jalmeDorShpaeDesigner
    {
        /// <summary>
        /// 当前控件.
        /// </summary>
        private ExpressionLabel fExpressionLabel = null;
        /// <summary>
        /// 构造函数.
        /// </summary>
        public ExpressionLabelDesigner()
        {
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="component">设计的组件.</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            if (component is ExpressionLabel)
            {
                // For any other component, fExpressionLabel stays null and the verb does nothing.
                fExpressionLabel = (ExpressionLabel)component;
            }
        }

        /// <summary>
        /// 动词集合.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection coll = new DesignerVerbCollection();
                DesignerVerb properties = new DesignerVerb(Language.GetString("Menu.Properties"), Properties);
                coll.Add(properties);
                return coll;
            }
        }
        /// <summary>
        /// 默认动作.
        /// </summary>
        public override void DoDefaultAction()
        {
            IMenuCommandService mcs = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
            // Double-click runs the first verb, the properties dialog, through the menu service by
            // its command ID.
            mcs.GlobalInvoke(Verbs[0].CommandID);
        }
        /// <summary>
        /// 设置属性.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void Properties(object sender, EventArgs e)
        {
            if (fExpressionLabel != null)
            {
                string exp = fExpressionLabel.Expression;
                // A property cannot be passed by ref, so the expression is copied out, edited by
                // the dialog with the report as context, and written back.
                ExpressionForm.Execute(ref exp, fExpressionLabel.Page.CurReport);
                fExpressionLabel.Expression = exp;
                // Repaints so the label shows the new expression.
                fExpressionLabel.Invalidate();
            }
        }
    }
}
