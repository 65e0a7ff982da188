/*
 * Design-time support for a DBText component. Its one Properties verb opens a field picker on the
 * component's report and current column, and only a confirmed choice replaces the column and
 * repaints. The component is captured in Initialize, and the default action passes that verb's
 * command ID to the menu command service.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
namespace talvaNex.Designer
{
	internal class DBTextDesigner : jalmeDorShpaeDesigner
	{
		/// <summary>
		/// Null unless Initialize received a DBText, in which case Properties has something to
		/// edit.
		/// </summary>
		private talvaNex.Component.DBText fDBtext = null ;
		public DBTextDesigner()
		{
		}

		
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			if (component is  talvaNex.Component.DBText)
				fDBtext = (talvaNex.Component.DBText)component;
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
			mcs.GlobalInvoke(Verbs[0].CommandID);
		}
		
		private void Properties(object sender, EventArgs e)
		{
			if (fDBtext != null)
			{
				string exprName= fDBtext.Text;
				
				talvaNex.DataSource.IColumn outCol;
				// When the picker returns false, the column is left as it was.
				if (talvaNex.UI.SelectFieldForm.Execute(fDBtext.Report, fDBtext.Column, out outCol))
				{
					fDBtext.Column = outCol;
					fDBtext.Invalidate();
				}
			}
		}
	}
}
