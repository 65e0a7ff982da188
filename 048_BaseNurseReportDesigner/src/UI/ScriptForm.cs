using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.UI
{
	/// <summary>
	/// 脚本编辑: 报表, 页或元件的打印前脚本(BeginPrintScript)与打印后脚本(EndPrintScript).
	/// 左边选择对象, 上边选择脚本, 确定时写回对象.
	/// </summary>
	public class ScriptForm : Form
	{
		private Report fReport = null;
		private TreeView tvObjects = new TreeView();
		private ComboBox cbScript = new ComboBox();
		private TextBox txtScript = new TextBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();
		private object fObject = null;
		private int fType = 1;
		private System.Collections.Hashtable fEdited = new System.Collections.Hashtable();

		public ScriptForm(Report report)
		{
			fReport = report;
			this.Text = Language.GetString("Menu.Script");
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(720, 460);
			tvObjects.SetBounds(8, 8, 200, 410);
			tvObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			tvObjects.HideSelection = false;
			tvObjects.AfterSelect += new TreeViewEventHandler(tvObjects_AfterSelect);
			cbScript.DropDownStyle = ComboBoxStyle.DropDownList;
			cbScript.Items.Add("BeginPrint");
			cbScript.Items.Add("EndPrint");
			cbScript.SetBounds(216, 8, 160, 21);
			cbScript.SelectedIndexChanged += new EventHandler(cbScript_SelectedIndexChanged);
			txtScript.Multiline = true;
			txtScript.AcceptsReturn = true;
			txtScript.AcceptsTab = true;
			txtScript.ScrollBars = ScrollBars.Both;
			txtScript.WordWrap = false;
			txtScript.Font = new Font("Courier New", 10f);
			txtScript.SetBounds(216, 36, 496, 382);
			txtScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnOK.Text = "确定";
			btnOK.SetBounds(556, 426, 75, 25);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = "取消";
			btnCancel.SetBounds(637, 426, 75, 25);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			this.CancelButton = btnCancel;
			this.Controls.Add(tvObjects);
			this.Controls.Add(cbScript);
			this.Controls.Add(txtScript);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);

			TreeNode root = new TreeNode("Report");
			root.Tag = report;
			tvObjects.Nodes.Add(root);
			for (int i = 0; i < report.Pages.Count; i++)
			{
				Page page = report.Pages[i];
				TreeNode pn = new TreeNode(page.Name);
				pn.Tag = page;
				root.Nodes.Add(pn);
				foreach (Control c in page.Controls)
				{
					if (!(c is ReportControl)) continue;
					TreeNode cn = new TreeNode(c.Name);
					cn.Tag = c;
					pn.Nodes.Add(cn);
				}
			}
			tvObjects.ExpandAll();
		}

		private static string PropertyName(int type)
		{
			return type == 2 ? "EndPrintScript" : "BeginPrintScript";
		}

		private string Key(object o, int type)
		{
			return o.GetHashCode().ToString() + "|" + type.ToString();
		}

		private string ReadScript(object o, int type)
		{
			if (fEdited.ContainsKey(Key(o, type))) return (string)((object[])fEdited[Key(o, type)])[2];
			PropertyInfo p = o.GetType().GetProperty(PropertyName(type));
			object v = p == null ? null : p.GetValue(o, null);
			return v == null ? "" : v.ToString();
		}

		private void KeepCurrent()
		{
			if (fObject == null) return;
			fEdited[Key(fObject, fType)] = new object[] { fObject, fType, txtScript.Text };
		}

		private void ShowScript(object o, int type)
		{
			KeepCurrent();
			fObject = o;
			fType = type;
			txtScript.Text = o == null ? "" : ReadScript(o, type);
			txtScript.Enabled = o != null;
		}

		private void tvObjects_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ShowScript(e.Node.Tag, fType);
		}

		private void cbScript_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowScript(fObject, cbScript.SelectedIndex + 1);
		}

		private TreeNode FindNode(TreeNodeCollection nodes, object o)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Tag == o) return n;
				TreeNode found = FindNode(n.Nodes, o);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// 把光标放到第 line 行(从1起).
		/// </summary>
		private void GotoLine(int line)
		{
			if (line <= 0) return;
			string[] lines = txtScript.Text.Split('\n');
			int pos = 0;
			for (int i = 0; i < line - 1 && i < lines.Length; i++) pos += lines[i].Length + 1;
			if (pos > txtScript.Text.Length) pos = txtScript.Text.Length;
			txtScript.SelectionStart = pos;
			txtScript.ScrollToCaret();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			KeepCurrent();
			foreach (object[] edit in fEdited.Values)
			{
				PropertyInfo p = edit[0].GetType().GetProperty(PropertyName((int)edit[1]));
				if (p != null && p.CanWrite) p.SetValue(edit[0], edit[2], null);
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 编辑 obj(报表, 页或元件)的脚本: type 1 为打印前, 2 为打印后; 光标放在第 line 行.
		/// 确定时写回所有改过的脚本并返回 true.
		/// </summary>
		public static bool Execute(Report report, object obj, int line, int type)
		{
			using (ScriptForm form = new ScriptForm(report))
			{
				form.fType = type == 2 ? 2 : 1;
				form.cbScript.SelectedIndex = form.fType - 1;
				TreeNode node = form.FindNode(form.tvObjects.Nodes, obj);
				if (node != null) form.tvObjects.SelectedNode = node;
				form.ShowScript(obj, form.fType);
				form.GotoLine(line);
				return form.ShowDialog() == DialogResult.OK;
			}
		}
	}
}
