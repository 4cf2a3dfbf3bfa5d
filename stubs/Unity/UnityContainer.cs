// Stand-in for the Unity Application Block 1.x object container (Microsoft.Practices.Unity),
// which no package registry serves in the 1.x form the program calls. Only what the program
// uses: named type mappings, built with the constructor arguments and property values that
// the configuration file gives (see UnityConfiguration.cs).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Unity
{
    public interface IUnityContainer
    {
        T Resolve<T>(string name);
    }

    /// <summary>
    /// A value that builds one constructor argument or property value: a literal or another
    /// registration of the container.
    /// </summary>
    internal delegate object InjectedValue(UnityContainer container);

    internal class TypeRegistration
    {
        public Type MapTo;
        public List<Type> ConstructorTypes = new List<Type>();
        public List<InjectedValue> ConstructorValues = new List<InjectedValue>();
        public List<KeyValuePair<string, InjectedValue>> Properties = new List<KeyValuePair<string, InjectedValue>>();
    }

    public class UnityContainer : IUnityContainer
    {
        private readonly Dictionary<string, TypeRegistration> _registrations = new Dictionary<string, TypeRegistration>();

        internal void Register(Type from, string name, TypeRegistration registration)
        {
            _registrations[Key(from, name)] = registration;
        }

        public T Resolve<T>(string name)
        {
            return (T)Resolve(typeof(T), name);
        }

        internal object Resolve(Type type, string name)
        {
            TypeRegistration registration;
            if (!_registrations.TryGetValue(Key(type, name), out registration))
                throw new InvalidOperationException("No registration for " + type.FullName + " named '" + name + "'.");

            ConstructorInfo constructor = registration.MapTo.GetConstructor(registration.ConstructorTypes.ToArray());
            if (constructor == null)
                throw new InvalidOperationException(registration.MapTo.FullName + " has no constructor with the configured parameters.");
            object[] arguments = registration.ConstructorValues.ConvertAll(value => value(this)).ToArray();
            object instance = constructor.Invoke(arguments);
            foreach (KeyValuePair<string, InjectedValue> property in registration.Properties)
                registration.MapTo.GetProperty(property.Key).SetValue(instance, property.Value(this), null);
            return instance;
        }

        private static string Key(Type type, string name)
        {
            return type.AssemblyQualifiedName + "|" + name;
        }
    }
}
