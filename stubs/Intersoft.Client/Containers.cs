// Stand-in for the outside WPF control library (Intersoft.Client.Framework.Containers): a small
// dependency container with named registrations and container-lifetime instances.
using System;
using System.Collections.Generic;

namespace Intersoft.Client.Framework.Containers
{
	public interface IDependencyContainer
	{
		IRegistration Register<T>(string name, Func<IDependencyContainer, T> factory);
		void RegisterInstance<T>(T instance);
		T Resolve<T>();
		T Resolve<T>(string name);
		bool IsRegistered<T>(string name);
	}

	public interface IRegistration
	{
		IRegistration WithLifetimeManager(LifetimeManager manager);
	}

	/// <summary>Decides whether a registration creates a new instance on each resolve.</summary>
	public abstract class LifetimeManager
	{
		public abstract object GetValue(Func<object> create);
	}

	/// <summary>One instance for the life of the container.</summary>
	public class ContainerLifetime : LifetimeManager
	{
		private object _value;

		public override object GetValue(Func<object> create)
		{
			return _value ?? (_value = create());
		}
	}

	public class DependencyContainer : IDependencyContainer
	{
		private readonly Dictionary<string, Registration> _registrations = new Dictionary<string, Registration>();

		private static string Key(Type type, string name)
		{
			return type.FullName + "/" + name;
		}

		public IRegistration Register<T>(string name, Func<IDependencyContainer, T> factory)
		{
			Registration registration = new Registration(() => factory(this));
			_registrations[Key(typeof(T), name)] = registration;
			return registration;
		}

		public void RegisterInstance<T>(T instance)
		{
			Register<T>(null, c => instance);
		}

		public T Resolve<T>()
		{
			return Resolve<T>(null);
		}

		public T Resolve<T>(string name)
		{
			Registration registration;
			if (!_registrations.TryGetValue(Key(typeof(T), name), out registration))
				return default(T);
			return (T)registration.Get();
		}

		public bool IsRegistered<T>(string name)
		{
			return _registrations.ContainsKey(Key(typeof(T), name));
		}

		private class Registration : IRegistration
		{
			private readonly Func<object> _create;
			private LifetimeManager _lifetime;

			public Registration(Func<object> create)
			{
				_create = create;
			}

			public IRegistration WithLifetimeManager(LifetimeManager manager)
			{
				_lifetime = manager;
				return this;
			}

			public object Get()
			{
				return _lifetime == null ? _create() : _lifetime.GetValue(_create);
			}
		}
	}
}
