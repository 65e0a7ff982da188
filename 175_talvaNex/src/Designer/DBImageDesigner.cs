/*
 * Design-time support for a DBImage component. The designer keeps the component if it is a DBImage
 * and offers a single Properties verb, which it also runs as the default action. That verb opens a
 * field picker and, if the user confirms, binds the chosen column to the image and repaints it.
 */
using System;
using System.Text;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data;

namespace talvaNex.Designer
{
    class DBImageDesigner : jalmeDorShpaeDesigner
    {
        Component.DBImage fDBImage = null;

        public DBImageDesigner()
        {
        }

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            // Any other component type leaves fDBImage null, and then the Properties verb does
            // nothing.
            if (component is Component.DBImage)
            {
                fDBImage = (Component.DBImage)component;
            }
        }
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                DesignerVerb Properties = new DesignerVerb(Language.GetString("Menu.Properties"), new EventHandler(this.Properties));
                verbs.Add(Properties);
                return verbs;
            }
        }
        public override void DoDefaultAction()
        {
            IMenuCommandService mcs = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
            // Verbs builds a new collection on every read with Properties at index 0, so this
            // invokes that verb's command through the menu command service.
            mcs.GlobalInvoke(this.Verbs[0].CommandID);
        }

        void Properties(object sender, EventArgs e)
        {
            if (fDBImage != null)
            {
                string strText = fDBImage.Text;
                DataSource.IColumn tmpColumn;
                if (UI.SelectFieldForm.Execute(fDBImage.Report, fDBImage.Column, out tmpColumn))
                {
                    fDBImage.Column = tmpColumn;
                    this.fDBImage.Invalidate();
                }
            }
        }
    }
}
