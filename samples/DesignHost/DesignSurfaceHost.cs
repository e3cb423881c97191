// Design-host example: stands in for the part of Visual Studio's designer that sites a control,
// creates the designer its [Designer] attribute names and hands the designer its services.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DesignHost
{
	/// <summary>
	/// Acts as its own container, designer host and change service, and registers itself as all
	/// three.
	/// </summary>
	public class DesignSurfaceHost : Container, IDesignerHost, IComponentChangeService
	{
		private readonly ServiceContainer _services = new ServiceContainer();
		private readonly Hashtable _designers = new Hashtable();
		private IComponent _root;

		public DesignSurfaceHost()
		{
			_services.AddService(typeof(IDesignerHost), this);
			_services.AddService(typeof(IContainer), this);
			_services.AddService(typeof(IComponentChangeService), this);
		}

		/// <summary>Creates a component of type T on the surface, sites it and creates its designer.</summary>
		public T Create<T>(string name) where T : IComponent, new()
		{
			T component = new T();
			Add(component, name);
			return component;
		}

		public override void Add(IComponent component, string name)
		{
			// The base add sites the component first, so its designer can reach services through
			// the site during Initialize.
			base.Add(component, name);
			// The first component added becomes the root.
			if (_root == null)
				_root = component;
			IDesigner designer = TypeDescriptor.CreateDesigner(component, typeof(IDesigner));
			// Components with no designer are not recorded, and GetDesigner returns null for them.
			if (designer != null)
			{
				_designers[component] = designer;
				designer.Initialize(component);
			}
		}

		protected override ISite CreateSite(IComponent component, string name)
		{
			return new HostSite(this, component, name);
		}

		public void AddService(Type serviceType, object service)
		{
			_services.AddService(serviceType, service);
		}

		protected override object GetService(Type service)
		{
			// Services registered here win; otherwise the request goes to the base Container,
			// which answers IContainer itself.
			return _services.GetService(service) ?? base.GetService(service);
		}

		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		private class HostSite : ISite
		{
			private readonly DesignSurfaceHost _host;
			private readonly IComponent _component;
			private string _name;

			public HostSite(DesignSurfaceHost host, IComponent component, string name)
			{
				_host = host; _component = component; _name = name;
			}

			public IComponent Component { get { return _component; } }
			public IContainer Container { get { return _host; } }
			public bool DesignMode { get { return true; } }
			public string Name { get { return _name; } set { _name = value; } }
			/// <summary>
			/// Site requests go through the host, so every component sees the same services.
			/// </summary>
			public object GetService(Type serviceType) { return _host.GetService(serviceType); }
		}

		// IDesignerHost
		public IDesigner GetDesigner(IComponent component) { return (IDesigner)_designers[component]; }
		public IContainer Container { get { return this; } }
		/// <summary>
		/// Each open transaction adds one to the count, and commit or cancel takes one away.
		/// </summary>
		public bool InTransaction { get { return _transactions > 0; } }
		public bool Loading { get { return false; } }
		public IComponent RootComponent { get { return _root; } }
		public string RootComponentClassName { get { return _root == null ? null : _root.GetType().FullName; } }
		public string TransactionDescription { get { return null; } }
		public void Activate() { }
		public IComponent CreateComponent(Type componentClass) { return CreateComponent(componentClass, null); }
		public IComponent CreateComponent(Type componentClass, string name)
		{
			IComponent component = (IComponent)Activator.CreateInstance(componentClass);
			Add(component, name);
			return component;
		}
		public DesignerTransaction CreateTransaction() { return CreateTransaction(null); }
		public DesignerTransaction CreateTransaction(string description) { return new HostTransaction(this, description); }
		/// <summary>
		/// The component is removed before it is disposed.
		/// </summary>
		public void DestroyComponent(IComponent component) { Remove(component); component.Dispose(); }
		/// <summary>
		/// Type.GetType needs an assembly-qualified name for types outside the core library and
		/// this assembly.
		/// </summary>
		public Type GetType(string typeName) { return Type.GetType(typeName); }
		public void AddService(Type serviceType, object serviceInstance, bool promote) { _services.AddService(serviceType, serviceInstance, promote); }
		public void AddService(Type serviceType, ServiceCreatorCallback callback) { _services.AddService(serviceType, callback); }
		public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote) { _services.AddService(serviceType, callback, promote); }
		public void RemoveService(Type serviceType) { _services.RemoveService(serviceType); }
		public void RemoveService(Type serviceType, bool promote) { _services.RemoveService(serviceType, promote); }
		/// <summary>
		/// Subscriptions to these events are dropped.
		/// </summary>
		public event EventHandler Activated { add { } remove { } }
		public event EventHandler Deactivated { add { } remove { } }
		public event EventHandler LoadComplete { add { } remove { } }
		public event DesignerTransactionCloseEventHandler TransactionClosed;
		public event DesignerTransactionCloseEventHandler TransactionClosing;
		public event EventHandler TransactionOpened;
		public event EventHandler TransactionOpening;

		private int _transactions;

		private class HostTransaction : DesignerTransaction
		{
			private readonly DesignSurfaceHost _host;
			public HostTransaction(DesignSurfaceHost host, string description) : base(description) { _host = host; _host._transactions++; }
			protected override void OnCancel() { _host._transactions--; }
			protected override void OnCommit() { _host._transactions--; }
		}

		// IComponentChangeService: the designers report their changes here.
		public event ComponentEventHandler ComponentAdded { add { } remove { } }
		public event ComponentEventHandler ComponentAdding { add { } remove { } }
		public event ComponentChangedEventHandler ComponentChanged;
		public event ComponentChangingEventHandler ComponentChanging;
		public event ComponentEventHandler ComponentRemoved { add { } remove { } }
		public event ComponentEventHandler ComponentRemoving { add { } remove { } }
		public event ComponentRenameEventHandler ComponentRename { add { } remove { } }
		public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
		{
			if (ComponentChanged != null) ComponentChanged(this, new ComponentChangedEventArgs(component, member, oldValue, newValue));
			// A change to the whole component has no member and is logged as "(component)".
			Console.WriteLine("changed: " + (member == null ? "(component)" : member.Name));
		}
		public void OnComponentChanging(object component, MemberDescriptor member)
		{
			if (ComponentChanging != null) ComponentChanging(this, new ComponentChangingEventArgs(component, member));
		}
	}
}
