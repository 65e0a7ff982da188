// 与 175_talvaNex/src/Designer/Bands/GroupHeaderBandDesigner.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Base.Nurse.Report.Designer.Bands
{
	internal class GroupHeaderBandDesigner : BandDesigner
	{
		public GroupHeaderBandDesigner()
		{
		}

		#region Virtual members

		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb(Language.GetString("Menu.Properties"), new EventHandler(VerbProperties)));
				return verbs;
			}
		}

		#endregion

		#region Private methods

		private void VerbProperties(object sender, EventArgs e)
		{
			// Only group header bands have a condition to edit. For any other band this verb does
			// nothing.
			if (Band is Base.Nurse.Report.Component.Bands.GroupHeaderBand)
			{
				Base.Nurse.Report.Component.Bands.GroupHeaderBand grpBand = (Base.Nurse.Report.Component.Bands.GroupHeaderBand) Band;
				string expr = grpBand.GroupCondition;
				// The dialog edits a local copy by ref, and whatever it leaves there is written
				// back.
				Base.Nurse.Report.UI.ExpressionForm.Execute(ref expr, Band.Page.CurReport);
				grpBand.GroupCondition = expr;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// A double-click opens the condition dialog directly.
		/// </summary>
		public override void DoDefaultAction()
		{
			VerbProperties(this, new EventArgs());
		}

		#endregion
	}
}
