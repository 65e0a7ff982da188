using System;
using System.ComponentModel;
using System.Drawing;
using Base.Nurse.Report.Designer.FormDesigner;

namespace Base.Nurse.Report.Designer.Toolbox
{
	/// <summary>
	/// 报表元件的工具箱项: 显示名取元件的说明(Description, 经 Language 翻译), 分组取其类别(Category).
	/// </summary>
	public class DefaultToolboxItem : System.Drawing.Design.ToolboxItem
	{
		public DefaultToolboxItem(Type type)
			: base(type)
		{
			DescriptionAttribute description = (DescriptionAttribute)TypeDescriptor.GetAttributes(type)[typeof(DescriptionAttribute)];
			if (description != null && description.Description != "")
			{
				string text = Language.GetString(description.Description);
				if (text != null && text != "") this.DisplayName = text;
			}
		}

		/// <summary>
		/// 工具箱中的分组名.
		/// </summary>
		public string CategoryName
		{
			get
			{
				CategoryAttribute category = (CategoryAttribute)TypeDescriptor.GetAttributes(this.Type)[typeof(CategoryAttribute)];
				string key = category == null || category.Category == "" || category.Category == CategoryAttribute.Default.Category
					? "String.ReportComponent" : category.Category;
				string text = Language.GetString(key);
				return text == null || text == "" ? key : text;
			}
		}

		public Type Type
		{
			get { return GetType(null, null, this.TypeName, false); }
		}
	}

	/// <summary>
	/// 设计窗口左边的报表元件工具箱: 按分组列出元件; 选中的元件交给当前设计页的工具箱服务,
	/// 在设计页上单击即放置它. 每组第一项"指针"表示不放置元件.
	/// </summary>
	public class ERToolbox : Library.Toolbox.Toolbox
	{
		private DefaultDesignerHost fDesignerHost = null;
		private bool fSetting = false;

		public ERToolbox()
			: base()
		{
			this.SelectChanged += new EventHandler(ERToolbox_SelectChanged);
		}

		/// <summary>
		/// 当前设计页的设计主机.
		/// </summary>
		public DefaultDesignerHost DesignerHost
		{
			get { return fDesignerHost; }
			set
			{
				if (fDesignerHost != null)
				{
					ToolboxService old = fDesignerHost.GetService(typeof(System.Drawing.Design.IToolboxService)) as ToolboxService;
					if (old != null) old.SelectedItemChanged -= new EventHandler(ToolboxService_SelectedItemChanged);
				}
				fDesignerHost = value;
				if (fDesignerHost != null)
				{
					ToolboxService service = fDesignerHost.GetService(typeof(System.Drawing.Design.IToolboxService)) as ToolboxService;
					if (service != null) service.SelectedItemChanged += new EventHandler(ToolboxService_SelectedItemChanged);
				}
				ERToolbox_SelectChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// 加入一个元件, 放在它的分组中(分组不存在时新建, 新建的组先放"指针").
		/// </summary>
		public void AddItem(DefaultToolboxItem item)
		{
			string category = item.CategoryName;
			Library.Toolbox.ToolboxTab tab = this.Tabs[category];
			if (tab == null)
			{
				tab = this.Tabs.Add(category);
				tab.AddItem(new Library.Toolbox.ToolboxItem("指针", null, null));
				tab.SelectIndex = 0;
			}
			tab.AddItem(new Library.Toolbox.ToolboxItem(item.DisplayName, item.Bitmap, item));
			this.Invalidate();
		}

		private void ERToolbox_SelectChanged(object sender, EventArgs e)
		{
			if (fDesignerHost == null || fSetting) return;
			ToolboxService service = fDesignerHost.GetService(typeof(System.Drawing.Design.IToolboxService)) as ToolboxService;
			if (service == null) return;
			Library.Toolbox.ToolboxItem item = this.SelectItem;
			fSetting = true;
			service.SetSelectedToolboxItem(item == null ? null : item.Tag as System.Drawing.Design.ToolboxItem);
			fSetting = false;
		}

		/// <summary>
		/// 放置元件后工具箱服务取消了选中, 工具箱回到"指针".
		/// </summary>
		private void ToolboxService_SelectedItemChanged(object sender, EventArgs e)
		{
			if (fSetting) return;
			ToolboxService service = (ToolboxService)sender;
			if (service.GetSelectedToolboxItem() == null && this.Tabs.Count > 0)
			{
				fSetting = true;
				this.Tabs[this.SelectIndex].SelectIndex = 0;
				fSetting = false;
			}
		}
	}
}
