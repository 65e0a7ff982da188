// 与 047_BaseNurseReport/src/Designer/BarCodeDesigner.cs 相同: 同一报表引擎在 Base.Nurse.Report (047) 中的版本, 此处名称空间为 talvaNex.
namespace talvaNex.Designer
{
    using talvaNex.Component;
    using talvaNex.UI;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Designer for a barcode. Its single Properties verb edits the barcode's Expression.
    /// </summary>
    internal class BarCodeDesigner : jalmeDorShpaeDesigner
    {
        private talvaNex.Component.BarCode fBarCode = null;

        public BarCodeDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            if (component is talvaNex.Component.BarCode)
            {
                fBarCode = (talvaNex.Component.BarCode)component;
            }
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                DesignerVerb verbProperties = new DesignerVerb(Language.GetString("Menu.Properties"),
                    new EventHandler(this.Properties));
                verbs.Add(verbProperties);
                return verbs;
            }
        }

        /// <summary>
        /// Double-click runs the first verb through the menu command service.
        /// </summary>
        public override void DoDefaultAction()
        {
            IMenuCommandService menuService = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
            menuService.GlobalInvoke(Verbs[0].CommandID);
        }

        private void Properties(object sender, EventArgs e)
        {
            if (fBarCode != null)
            {
                string Expr = fBarCode.Expression;
                // Whatever the form leaves in Expr is written back, and the barcode is redrawn.
                ExpressionForm.Execute(ref Expr, fBarCode.Page.CurReport);
                fBarCode.Expression = Expr;
                fBarCode.Invalidate();
            }
        }
    }
}
