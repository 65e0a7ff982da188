using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.FormDesigner
{
	/// <summary>
	/// 选择服务: 设计页上选中的元件. 第一个为主选择.
	/// </summary>
	public class SelectionService : ISelectionService
	{
		private IDesignerHost fHost = null;
		private ArrayList fSelection = new ArrayList();

		public event EventHandler SelectionChanging;
		public event EventHandler SelectionChanged;

		public SelectionService(IDesignerHost host)
		{
			fHost = host;
			IComponentChangeService changeService = (IComponentChangeService)host.GetService(typeof(IComponentChangeService));
			if (changeService != null)
				changeService.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
		}

		private void OnComponentRemoved(object sender, ComponentEventArgs e)
		{
			if (fSelection.Contains(e.Component))
			{
				OnSelectionChanging();
				fSelection.Remove(e.Component);
				OnSelectionChanged();
			}
		}

		private void OnSelectionChanging()
		{
			if (SelectionChanging != null) SelectionChanging(this, EventArgs.Empty);
		}

		private void OnSelectionChanged()
		{
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		public bool GetComponentSelected(object component)
		{
			return fSelection.Contains(component);
		}

		public ICollection GetSelectedComponents()
		{
			return fSelection.ToArray();
		}

		public object PrimarySelection
		{
			get { return fSelection.Count > 0 ? fSelection[0] : null; }
		}

		public int SelectionCount
		{
			get { return fSelection.Count; }
		}

		public void SetSelectedComponents(ICollection components)
		{
			SetSelectedComponents(components, SelectionTypes.Replace);
		}

		/// <summary>
		/// Replace 替换选择; Add 加入; Remove 移出; Toggle 反选; Click 按 Ctrl/Shift 反选或加入, 否则替换;
		/// Primary 把(第一个)元件设为主选择.
		/// </summary>
		public void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
		{
			if (components == null) components = new object[0];
			bool toggle = (selectionType & SelectionTypes.Toggle) == SelectionTypes.Toggle;
			bool add = (selectionType & SelectionTypes.Add) == SelectionTypes.Add;
			bool remove = (selectionType & SelectionTypes.Remove) == SelectionTypes.Remove;
			bool primary = (selectionType & SelectionTypes.Primary) == SelectionTypes.Primary;
			if ((selectionType & SelectionTypes.Click) == SelectionTypes.Click)
			{
				if ((Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0) toggle = true;
			}
			bool replace = !toggle && !add && !remove;
			// 单击已选中的元件只把它设为主选择.
			if (replace && (selectionType & SelectionTypes.Click) == SelectionTypes.Click && components.Count == 1)
			{
				foreach (object o in components)
				{
					if (fSelection.Contains(o))
					{
						replace = false;
						primary = true;
					}
				}
			}

			OnSelectionChanging();
			if (replace) fSelection.Clear();
			foreach (object o in components)
			{
				if (o == null) continue;
				if (remove)
					fSelection.Remove(o);
				else if (toggle && fSelection.Contains(o))
					fSelection.Remove(o);
				else if (!fSelection.Contains(o))
					fSelection.Add(o);
			}
			if (primary && components.Count > 0)
			{
				foreach (object o in components)
				{
					if (o != null && fSelection.Contains(o))
					{
						fSelection.Remove(o);
						fSelection.Insert(0, o);
					}
					break;
				}
			}
			OnSelectionChanged();
		}
	}

	/// <summary>
	/// 元件改变服务: 元件的加入, 移除, 改名与属性改变的事件.
	/// </summary>
	public class ComponentChangeService : IComponentChangeService
	{
		public event ComponentEventHandler ComponentAdded;
		public event ComponentEventHandler ComponentAdding;
		public event ComponentChangedEventHandler ComponentChanged;
		public event ComponentChangingEventHandler ComponentChanging;
		public event ComponentEventHandler ComponentRemoved;
		public event ComponentEventHandler ComponentRemoving;
		public event ComponentRenameEventHandler ComponentRename;

		public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
		{
			if (ComponentChanged != null) ComponentChanged(this, new ComponentChangedEventArgs(component, member, oldValue, newValue));
		}

		public void OnComponentChanging(object component, MemberDescriptor member)
		{
			if (ComponentChanging != null) ComponentChanging(this, new ComponentChangingEventArgs(component, member));
		}

		internal void OnComponentAdding(IComponent component)
		{
			if (ComponentAdding != null) ComponentAdding(this, new ComponentEventArgs(component));
		}

		internal void OnComponentAdded(IComponent component)
		{
			if (ComponentAdded != null) ComponentAdded(this, new ComponentEventArgs(component));
		}

		internal void OnComponentRemoving(IComponent component)
		{
			if (ComponentRemoving != null) ComponentRemoving(this, new ComponentEventArgs(component));
		}

		internal void OnComponentRemoved(IComponent component)
		{
			if (ComponentRemoved != null) ComponentRemoved(this, new ComponentEventArgs(component));
		}

		internal void OnComponentRename(object component, string oldName, string newName)
		{
			if (ComponentRename != null) ComponentRename(this, new ComponentRenameEventArgs(component, oldName, newName));
		}
	}

	/// <summary>
	/// 设计选项: 网格(显示, 对齐, 大小)等, 按 "页\\名称" 保存.
	/// </summary>
	public class DesignerOptionService : IDesignerOptionService
	{
		private Hashtable fValues = new Hashtable();

		public DesignerOptionService()
		{
			fValues["WindowsFormsDesigner\\General\\GridSize"] = new Size(8, 8);
			fValues["WindowsFormsDesigner\\General\\ShowGrid"] = true;
			fValues["WindowsFormsDesigner\\General\\SnapToGrid"] = true;
		}

		public object GetOptionValue(string pageName, string valueName)
		{
			return fValues[pageName + "\\" + valueName];
		}

		public void SetOptionValue(string pageName, string valueName, object value)
		{
			fValues[pageName + "\\" + valueName] = value;
		}
	}

	/// <summary>
	/// 为新元件取名: 类型名加最小的未用序号, 如 Label1, Label2.
	/// </summary>
	public class NameCreationService : INameCreationService
	{
		public string CreateName(IContainer container, Type dataType)
		{
			string baseName = dataType.Name;
			int i = 1;
			while (container != null && container.Components[baseName + i.ToString()] != null) i++;
			return baseName + i.ToString();
		}

		public bool IsValidName(string name)
		{
			if (name == null || name == "") return false;
			if (!char.IsLetter(name[0]) && name[0] != '_') return false;
			foreach (char c in name)
			{
				if (!char.IsLetterOrDigit(c) && c != '_') return false;
			}
			return true;
		}

		public void ValidateName(string name)
		{
			if (!IsValidName(name)) throw new ArgumentException("无效的名称: " + name);
		}
	}

	/// <summary>
	/// 工具箱服务: 工具箱的项与当前选中的项. 在设计页上放置元件后(SelectedToolboxItemUsed)取消选中.
	/// </summary>
	public class ToolboxService : IToolboxService
	{
		private ArrayList fItems = new ArrayList();
		private System.Drawing.Design.ToolboxItem fSelected = null;

		/// <summary>
		/// 选中的项改变(包括放置元件后取消选中).
		/// </summary>
		public event EventHandler SelectedItemChanged;

		private void OnSelectedItemChanged()
		{
			if (SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty);
		}

		public CategoryNameCollection CategoryNames
		{
			get { return new CategoryNameCollection(new string[0]); }
		}

		public string SelectedCategory
		{
			get { return ""; }
			set { }
		}

		public void AddCreator(ToolboxItemCreatorCallback creator, string format) { }
		public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { }
		public void RemoveCreator(string format) { }
		public void RemoveCreator(string format, IDesignerHost host) { }

		public void AddLinkedToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem, IDesignerHost host)
		{
			AddToolboxItem(toolboxItem);
		}

		public void AddLinkedToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem, string category, IDesignerHost host)
		{
			AddToolboxItem(toolboxItem);
		}

		public void AddToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem)
		{
			if (!fItems.Contains(toolboxItem)) fItems.Add(toolboxItem);
		}

		public void AddToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem, string category)
		{
			AddToolboxItem(toolboxItem);
		}

		public System.Drawing.Design.ToolboxItem DeserializeToolboxItem(object serializedObject)
		{
			return serializedObject as System.Drawing.Design.ToolboxItem;
		}

		public System.Drawing.Design.ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host)
		{
			return serializedObject as System.Drawing.Design.ToolboxItem;
		}

		public System.Drawing.Design.ToolboxItem GetSelectedToolboxItem()
		{
			return fSelected;
		}

		public System.Drawing.Design.ToolboxItem GetSelectedToolboxItem(IDesignerHost host)
		{
			return fSelected;
		}

		public ToolboxItemCollection GetToolboxItems()
		{
			return new ToolboxItemCollection((System.Drawing.Design.ToolboxItem[])fItems.ToArray(typeof(System.Drawing.Design.ToolboxItem)));
		}

		public ToolboxItemCollection GetToolboxItems(IDesignerHost host)
		{
			return GetToolboxItems();
		}

		public ToolboxItemCollection GetToolboxItems(string category)
		{
			return GetToolboxItems();
		}

		public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host)
		{
			return GetToolboxItems();
		}

		public bool IsSupported(object serializedObject, IDesignerHost host)
		{
			return serializedObject is System.Drawing.Design.ToolboxItem;
		}

		public bool IsSupported(object serializedObject, ICollection filterAttributes)
		{
			return serializedObject is System.Drawing.Design.ToolboxItem;
		}

		public bool IsToolboxItem(object serializedObject)
		{
			return serializedObject is System.Drawing.Design.ToolboxItem;
		}

		public bool IsToolboxItem(object serializedObject, IDesignerHost host)
		{
			return serializedObject is System.Drawing.Design.ToolboxItem;
		}

		public void Refresh() { }

		public void RemoveToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem)
		{
			fItems.Remove(toolboxItem);
			if (fSelected == toolboxItem) SetSelectedToolboxItem(null);
		}

		public void RemoveToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem, string category)
		{
			RemoveToolboxItem(toolboxItem);
		}

		public void SelectedToolboxItemUsed()
		{
			SetSelectedToolboxItem(null);
		}

		public object SerializeToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem)
		{
			return toolboxItem;
		}

		public bool SetCursor()
		{
			if (fSelected == null) return false;
			Cursor.Current = Cursors.Cross;
			return true;
		}

		public void SetSelectedToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem)
		{
			if (fSelected == toolboxItem) return;
			fSelected = toolboxItem;
			OnSelectedItemChanged();
		}
	}

	/// <summary>
	/// 命令服务: 标准命令(删除, 全选等由设计器登记)与设计器的动词; 右键菜单列出主选择元件的动词.
	/// </summary>
	public class DesignerMenuCommandService : System.ComponentModel.Design.MenuCommandService
	{
		public DesignerMenuCommandService(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		public override void ShowContextMenu(CommandID menuID, int x, int y)
		{
			DesignerVerbCollection verbs = this.Verbs;
			if (verbs == null || verbs.Count == 0) return;
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (DesignerVerb verb in verbs)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(verb.Text);
				item.Enabled = verb.Enabled;
				item.Tag = verb;
				item.Click += delegate(object sender, EventArgs e) { ((DesignerVerb)((ToolStripItem)sender).Tag).Invoke(); };
				menu.Items.Add(item);
			}
			menu.Show(new Point(x, y));
		}
	}
}
