using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.FormDesigner
{
	/// <summary>
	/// 设计主机: 一个报表页的设计容器. 第一个加入的元件(页)为根元件, 用它的根设计器;
	/// 其余元件各用自己的设计器. 元件经 Site 取到本主机的服务(选择, 元件改变, 工具箱, 设计选项, 命令, 取名).
	/// </summary>
	public class DefaultDesignerHost : IDesignerHost, IContainer, IServiceContainer
	{
		private ServiceContainer fServices = null;
		private ArrayList fComponents = new ArrayList();
		private Hashtable fDesigners = new Hashtable();
		private IComponent fRootComponent = null;
		private Stack fTransactions = new Stack();
		private ComponentChangeService fChangeService = new ComponentChangeService();

		public event EventHandler Activated;
		public event EventHandler Deactivated;
		public event EventHandler LoadComplete;
		public event DesignerTransactionCloseEventHandler TransactionClosed;
		public event DesignerTransactionCloseEventHandler TransactionClosing;
		public event EventHandler TransactionOpened;
		public event EventHandler TransactionOpening;

		public DefaultDesignerHost()
		{
			fServices = new ServiceContainer();
			fServices.AddService(typeof(IComponentChangeService), fChangeService);
			fServices.AddService(typeof(ISelectionService), new SelectionService(this));
			fServices.AddService(typeof(IToolboxService), new ToolboxService());
			fServices.AddService(typeof(IDesignerOptionService), new DesignerOptionService());
			fServices.AddService(typeof(INameCreationService), new NameCreationService());
			fServices.AddService(typeof(IMenuCommandService), new DesignerMenuCommandService(this));
		}

		#region IContainer
		public ComponentCollection Components
		{
			get { return new ComponentCollection((IComponent[])fComponents.ToArray(typeof(IComponent))); }
		}

		public void Add(IComponent component)
		{
			Add(component, null);
		}

		/// <summary>
		/// 加入元件: 取名(没有名称或重名时取新名), 设置 Site, 建立并初始化设计器.
		/// </summary>
		public void Add(IComponent component, string name)
		{
			if (component == null || fComponents.Contains(component)) return;
			if (name == null || name == "" || Components[name] != null)
			{
				INameCreationService names = (INameCreationService)GetService(typeof(INameCreationService));
				name = names.CreateName(this, component.GetType());
			}
			if (component.Site != null && component.Site.Container != this)
				component.Site.Container.Remove(component);

			fChangeService.OnComponentAdding(component);
			DesignSite site = new DesignSite(this, component, name);
			component.Site = site;
			fComponents.Add(component);

			IDesigner designer;
			if (fRootComponent == null)
			{
				fRootComponent = component;
				designer = TypeDescriptor.CreateDesigner(component, typeof(IRootDesigner));
			}
			else
			{
				designer = TypeDescriptor.CreateDesigner(component, typeof(IDesigner));
			}
			if (designer != null)
			{
				fDesigners[component] = designer;
				designer.Initialize(component);
			}
			fChangeService.OnComponentAdded(component);
		}

		/// <summary>
		/// 移除元件: 释放它的设计器, 清除 Site.
		/// </summary>
		public void Remove(IComponent component)
		{
			if (component == null || !fComponents.Contains(component)) return;
			fChangeService.OnComponentRemoving(component);
			IDesigner designer = (IDesigner)fDesigners[component];
			if (designer != null)
			{
				fDesigners.Remove(component);
				designer.Dispose();
			}
			fComponents.Remove(component);
			component.Site = null;
			if (component == fRootComponent) fRootComponent = null;
			fChangeService.OnComponentRemoved(component);
		}

		internal void OnComponentRename(IComponent component, string oldName, string newName)
		{
			fChangeService.OnComponentRename(component, oldName, newName);
		}

		public void Dispose()
		{
			foreach (IComponent component in fComponents.ToArray())
			{
				Remove(component);
			}
		}
		#endregion

		#region IDesignerHost
		public IContainer Container
		{
			get { return this; }
		}

		public bool InTransaction
		{
			get { return fTransactions.Count > 0; }
		}

		public bool Loading
		{
			get { return false; }
		}

		public IComponent RootComponent
		{
			get { return fRootComponent; }
		}

		public string RootComponentClassName
		{
			get { return fRootComponent == null ? "" : fRootComponent.GetType().FullName; }
		}

		public string TransactionDescription
		{
			get { return fTransactions.Count > 0 ? ((DesignerTransaction)fTransactions.Peek()).Description : ""; }
		}

		public void Activate()
		{
			if (Activated != null) Activated(this, EventArgs.Empty);
		}

		public IComponent CreateComponent(Type componentClass)
		{
			return CreateComponent(componentClass, null);
		}

		public IComponent CreateComponent(Type componentClass, string name)
		{
			IComponent component = (IComponent)Activator.CreateInstance(componentClass);
			Add(component, name);
			return component;
		}

		public DesignerTransaction CreateTransaction()
		{
			return CreateTransaction("");
		}

		public DesignerTransaction CreateTransaction(string description)
		{
			if (TransactionOpening != null) TransactionOpening(this, EventArgs.Empty);
			HostTransaction transaction = new HostTransaction(this, description);
			fTransactions.Push(transaction);
			if (TransactionOpened != null) TransactionOpened(this, EventArgs.Empty);
			return transaction;
		}

		internal void CloseTransaction(HostTransaction transaction, bool commit)
		{
			DesignerTransactionCloseEventArgs e = new DesignerTransactionCloseEventArgs(commit, fTransactions.Count == 1);
			if (TransactionClosing != null) TransactionClosing(this, e);
			if (fTransactions.Count > 0 && fTransactions.Peek() == transaction) fTransactions.Pop();
			if (TransactionClosed != null) TransactionClosed(this, e);
		}

		public void DestroyComponent(IComponent component)
		{
			Remove(component);
			component.Dispose();
		}

		public IDesigner GetDesigner(IComponent component)
		{
			return component == null ? null : (IDesigner)fDesigners[component];
		}

		public Type GetType(string typeName)
		{
			Type type = Type.GetType(typeName);
			if (type != null) return type;
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = asm.GetType(typeName);
				if (type != null) return type;
			}
			return null;
		}

		/// <summary>
		/// 设计页载入完成(页与其元件都已加入).
		/// </summary>
		internal void OnLoadComplete()
		{
			if (LoadComplete != null) LoadComplete(this, EventArgs.Empty);
		}

		internal void OnDeactivated()
		{
			if (Deactivated != null) Deactivated(this, EventArgs.Empty);
		}
		#endregion

		#region IServiceContainer
		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(IDesignerHost) || serviceType == typeof(IContainer) || serviceType == typeof(IServiceContainer))
				return this;
			return fServices.GetService(serviceType);
		}

		public void AddService(Type serviceType, object serviceInstance)
		{
			fServices.AddService(serviceType, serviceInstance);
		}

		public void AddService(Type serviceType, object serviceInstance, bool promote)
		{
			fServices.AddService(serviceType, serviceInstance, promote);
		}

		public void AddService(Type serviceType, ServiceCreatorCallback callback)
		{
			fServices.AddService(serviceType, callback);
		}

		public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
		{
			fServices.AddService(serviceType, callback, promote);
		}

		public void RemoveService(Type serviceType)
		{
			fServices.RemoveService(serviceType);
		}

		public void RemoveService(Type serviceType, bool promote)
		{
			fServices.RemoveService(serviceType, promote);
		}
		#endregion

		/// <summary>
		/// 设计事务(只记录描述与嵌套).
		/// </summary>
		internal class HostTransaction : DesignerTransaction
		{
			private DefaultDesignerHost fHost = null;

			public HostTransaction(DefaultDesignerHost host, string description)
				: base(description)
			{
				fHost = host;
			}

			protected override void OnCancel()
			{
				fHost.CloseTransaction(this, false);
			}

			protected override void OnCommit()
			{
				fHost.CloseTransaction(this, true);
			}
		}
	}

	/// <summary>
	/// 元件在设计主机中的 Site: 名称, 设计状态, 经主机取服务; 另带一个字典服务.
	/// </summary>
	public class DesignSite : ISite, IDictionaryService
	{
		private DefaultDesignerHost fHost = null;
		private IComponent fComponent = null;
		private string fName = "";
		private Hashtable fDictionary = new Hashtable();

		public DesignSite(DefaultDesignerHost host, IComponent component, string name)
		{
			fHost = host;
			fComponent = component;
			fName = name;
		}

		public IComponent Component
		{
			get { return fComponent; }
		}

		public IContainer Container
		{
			get { return fHost; }
		}

		public bool DesignMode
		{
			get { return true; }
		}

		public string Name
		{
			get { return fName; }
			set
			{
				if (value == fName) return;
				string old = fName;
				fName = value;
				fHost.OnComponentRename(fComponent, old, value);
			}
		}

		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(IDictionaryService)) return this;
			return fHost.GetService(serviceType);
		}

		public object GetKey(object value)
		{
			foreach (DictionaryEntry e in fDictionary)
			{
				if (object.Equals(e.Value, value)) return e.Key;
			}
			return null;
		}

		public object GetValue(object key)
		{
			return fDictionary[key];
		}

		public void SetValue(object key, object value)
		{
			if (value == null) fDictionary.Remove(key);
			else fDictionary[key] = value;
		}
	}

	/// <summary>
	/// 一个设计页的设计主机的持有者.
	/// </summary>
	public class FormDesignerDisplayBindingBase
	{
		private DefaultDesignerHost fDesignerHost = new DefaultDesignerHost();

		public DefaultDesignerHost DesignerHost
		{
			get { return fDesignerHost; }
		}
	}

	/// <summary>
	/// 显示设计主机根设计器视图的面板.
	/// </summary>
	public class DesignPanel : Panel
	{
		private DefaultDesignerHost fHost = null;

		public DesignPanel(DefaultDesignerHost host)
		{
			fHost = host;
			IRootDesigner root = host.GetDesigner(host.RootComponent) as IRootDesigner;
			if (root != null)
			{
				Control view = root.GetView(ViewTechnology.Default) as Control;
				if (view != null)
				{
					view.Dock = DockStyle.Fill;
					view.Parent = this;
				}
			}
			host.OnLoadComplete();
		}

		public DefaultDesignerHost Host
		{
			get { return fHost; }
		}
	}
}
