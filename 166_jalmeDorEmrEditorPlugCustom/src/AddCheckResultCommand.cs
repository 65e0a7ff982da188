/*
 * Provides an editor toolbar command that loads a form by reflection from Emr.EditorTool.dll and
 * passes it a register ID. The ID comes from the editor's m_strCrRegister when set, otherwise from
 * the global patient. For Controls.Editor senders, the form is bound to the editor and shown. For
 * other editors, the form's returned text is inserted after the selection.
 */
using System;
using System.Windows;
using System.Windows.Input;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.EmrEditor.Plug.Custom
{
	public class AddCheckResultCommand : CommandBase
	{
		public override bool m_blnIsEditMode()
		{
			return true;
		}

		public AddCheckResultCommand()
		{
			this.buttonType = ButtonType.normal;
			this.commandType = CommandType.Editor;
			base.ToolTipText = "插入检查结果";
			base.Command = new RoutedCommand();

			base.ImageSource = "icons/插入检查结果.png";
		}

		public override void Executed(object sender, ExecutedRoutedEventArgs e)
		{
			if (sender is BaseEditor)
			{
				BaseEditor baseEditor = sender as BaseEditor;
				// Exits only when both register ID sources are missing; either one is enough to
				// continue.
				if (clsEmrPublicMethod.m_objGlobalPatient == null &&
					string.IsNullOrEmpty(baseEditor.m_strCrRegister)) return;

				var assembly = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + @"\Emr.EditorTool.dll");
				dynamic frm = assembly.CreateInstance("Emr.Editor.frmDataReference", true);

				if (string.IsNullOrEmpty(baseEditor.m_strCrRegister))
				{
				    frm.LoadData(((clsEmrPatientBaseInfo_VO)clsEmrPublicMethod.m_objGlobalPatient).m_strREGISTERID_CHR, 1);
				}
				else
				{
					frm.LoadData(baseEditor.m_strCrRegister, 1);
				}

				
				Window win = TreeHelper.TryFindParent<Window>(baseEditor);

				if (win != null)
				{
					frm.Owner = win;
				}

				// The type name is compared as a string, so editor subclasses take the insertion
				// branch below.
				if (sender.GetType().ToString() == "jalmeDor.EmrEditor.Controls.Editor")
				{
					if (sender is jalmeDor.EmrEditor.Controls.Editor)
					{
						var ed = sender as jalmeDor.EmrEditor.Controls.Editor;

						frm.BindingParentWindow(ed);
					}
					frm.ShowDialog();
				}
				else
				{
					if (frm.ShowDialog() == true)
					{
						// Collapsing the selection to its end makes the returned text go after the
						// selected content instead of replacing it.
						baseEditor.TextBox.Selection.Select(baseEditor.TextBox.Selection.End, baseEditor.TextBox.Selection.End);
						baseEditor.TextBox.Selection.Text = frm.m_strReturn;
						baseEditor.TextBox.CaretPosition = baseEditor.TextBox.Selection.End;
						baseEditor.TextBox.Focus();
					}
				}
			}
		}

		public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Non-editor senders, and editors whose m_blnEnEdit is false, disable the command.
			BaseEditor baseEditor = sender as BaseEditor;
			
			if (baseEditor != null)
				e.CanExecute = baseEditor.m_blnEnEdit;
			else
				e.CanExecute = false;
		}
	}
}
