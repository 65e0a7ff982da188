/*
 * Designer for the data-bound image component with one verb, which is also reached as the default
 * action. The verb opens SelectFieldForm to bind the image to a report column. The component is
 * kept only when the designed component really is a DBImage.
 */
namespace Base.Nurse.Report.Designer
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using Base.Nurse.Report.UI;
    using Base.Nurse.Report.Component;

    internal class DBImageDesigner : jalmeDorShpaeDesigner
    {
        private DBImage fDBImage = null;

        public DBImageDesigner()
        {
        }

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            if (component is DBImage)
            {
                fDBImage = (DBImage)component;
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
        /// Invokes the first verb's CommandID through IMenuCommandService rather than calling
        /// Properties directly.
        /// </summary>
        public override void DoDefaultAction()
        {
            IMenuCommandService menuService = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
            menuService.GlobalInvoke(Verbs[0].CommandID);
        }

        private void Properties(object sender, EventArgs e)
        {
            if (fDBImage != null)
            {
                string Expr = fDBImage.Text;
                Base.Nurse.Report.DataSource.IColumn column;
                // The dialog receives the current column. Column is replaced and the image
                // repainted only when the dialog returns true.
                if (SelectFieldForm.Execute(fDBImage.Report, fDBImage.Column, out column))
                {
                    fDBImage.Column = column;
                    fDBImage.Invalidate();
                }
            }
        }
    }
}
