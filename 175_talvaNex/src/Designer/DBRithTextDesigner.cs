// 与 047_BaseNurseReport/src/Designer/DBRithTextDesigner.cs 相同: 同一报表引擎在 Base.Nurse.Report (047) 中的版本, 此处名称空间为 talvaNex.
namespace talvaNex.Designer
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using talvaNex.UI;
    using talvaNex.Component;

    /// <summary>
    /// Designer for rich text. Its Properties verb edits the Expression against the page's report.
    /// </summary>
    public class DBRithTextDesigner : jalmeDorShpaeDesigner
    {
        private DBRithText fDBRichtext = null;

        public DBRithTextDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            if (component is DBRithText)
            {
                fDBRichtext = (DBRithText)component;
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
        /// Double-click runs the Properties verb through the menu command service.
        /// </summary>
        public override void DoDefaultAction()
        {
            IMenuCommandService menuService = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
            menuService.GlobalInvoke(Verbs[0].CommandID);
        }

        private void Properties(object sender, System.EventArgs e)
        {
            if (fDBRichtext != null)
            {
                string Expr = fDBRichtext.Expression;
                // Whatever the form leaves in Expr is written back, and the control is redrawn.
                ExpressionForm.Execute(ref Expr, fDBRichtext.Page.CurReport);
                fDBRichtext.Expression = Expr;
                fDBRichtext.Invalidate();
            }
        }
    }
}
