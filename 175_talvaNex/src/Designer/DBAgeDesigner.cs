/*
 * Design-time support for a DBAge component, offering one Properties verb that opens the
 * expression editor on the component's Expression, stores the result and repaints. Initialize must
 * run first, since it is where the designed component is remembered. The default action asks the
 * menu command service to run the command carried by that verb.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
namespace talvaNex.Designer
{
	public class DBAgeDesigner : jalmeDorShpaeDesigner
	{
		/// <summary>
		/// Set only when the designed component is a DBAge; otherwise it stays null and Properties
		/// does nothing.
		/// </summary>
		private talvaNex.Component.DBAge fExpressionAge = null;
		public DBAgeDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			if (component is  talvaNex.Component.DBAge)
				fExpressionAge = (talvaNex.Component.DBAge)component;
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				DesignerVerb verb = new DesignerVerb(Language.GetString("Menu.Properties"), new EventHandler(this.Properties));
				verbs.Add(verb);
				return verbs;
			}
		}

		public override void DoDefaultAction()
		{
			IMenuCommandService mcs = (IMenuCommandService) GetService(typeof(IMenuCommandService));
			// Index 0 is the only verb that Verbs creates, so its command ID is the one passed on.
			mcs.GlobalInvoke(Verbs[0].CommandID);
		}
		
		private void Properties(object sender, EventArgs e)
		{
			if (fExpressionAge != null)
			{
				string exprName= fExpressionAge.Expression;
				
				talvaNex.UI.ExpressionForm.Execute(ref exprName, this.fExpressionAge.Page.CurReport);
				fExpressionAge.Expression = exprName;
				// Repaint so the new expression shows on the design surface.
				fExpressionAge.Invalidate();
			}
		}
	}
}
