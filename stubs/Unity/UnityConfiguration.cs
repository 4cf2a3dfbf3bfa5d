// Stand-in for the Unity 1.x configuration API (Microsoft.Practices.Unity.Configuration). It reads
// the "unity" section of a configuration file:
//   unity/typeAliases/typeAlias[@alias,@type]
//   unity/containers/container[@name]/types/type[@type,@mapTo,@name]
//     with, directly or inside typeConfig: constructor/param[@name,@parameterType] and
//     property[@name,@propertyType], each holding dependency[@name] or value[@value].
// A type without a constructor element is built with its parameterless constructor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Xml;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();
        private readonly TypeResolvingConfigurationElementCollection _containers = new TypeResolvingConfigurationElementCollection();

        public TypeResolvingConfigurationElementCollection Containers
        {
            get { return _containers; }
        }

        protected override void DeserializeSection(XmlReader reader)
        {
            XmlDocument document = new XmlDocument();
            document.Load(reader);
            foreach (XmlElement alias in document.SelectNodes("/unity/typeAliases/typeAlias"))
                _aliases[alias.GetAttribute("alias")] = alias.GetAttribute("type");
            foreach (XmlElement container in document.SelectNodes("/unity/containers/container"))
                _containers.Add(new UnityContainerElement(this, container));
        }

        internal Type ResolveType(string name)
        {
            string typeName;
            return Type.GetType(_aliases.TryGetValue(name, out typeName) ? typeName : name, true);
        }
    }

    public class TypeResolvingConfigurationElementCollection : IEnumerable
    {
        private readonly List<UnityContainerElement> _elements = new List<UnityContainerElement>();

        internal void Add(UnityContainerElement element)
        {
            _elements.Add(element);
        }

        public IEnumerator GetEnumerator()
        {
            return _elements.GetEnumerator();
        }
    }

    public class UnityContainerElement
    {
        private readonly UnityConfigurationSection _section;
        private readonly XmlElement _element;

        internal UnityContainerElement(UnityConfigurationSection section, XmlElement element)
        {
            _section = section;
            _element = element;
        }

        public string Name
        {
            get { return _element.GetAttribute("name"); }
        }

        public void Configure(IUnityContainer container)
        {
            UnityContainer target = (UnityContainer)container;
            foreach (XmlElement type in _element.SelectNodes("types/type"))
            {
                TypeRegistration registration = new TypeRegistration();
                registration.MapTo = _section.ResolveType(type.GetAttribute("mapTo"));
                // With no constructor element the type is built with its parameterless
                // constructor, unlike Unity, which picks the constructor with the most parameters
                // or the one marked InjectionConstructor.
                foreach (XmlElement param in type.SelectNodes("constructor/param|typeConfig/constructor/param"))
                {
                    Type parameterType = _section.ResolveType(param.GetAttribute("parameterType"));
                    registration.ConstructorTypes.Add(parameterType);
                    registration.ConstructorValues.Add(GetValue(param, parameterType));
                }
                foreach (XmlElement property in type.SelectNodes("property|typeConfig/property"))
                {
                    Type propertyType = _section.ResolveType(property.GetAttribute("propertyType"));
                    registration.Properties.Add(new KeyValuePair<string, InjectedValue>(property.GetAttribute("name"), GetValue(property, propertyType)));
                }
                // A lifetime element of the type is not read, so every Resolve builds a new
                // instance, unlike Unity, where a singleton lifetime keeps one instance per
                // container.
                string name = type.HasAttribute("name") ? type.GetAttribute("name") : null;
                target.Register(_section.ResolveType(type.GetAttribute("type")), name, registration);
            }
        }

        private static InjectedValue GetValue(XmlElement element, Type type)
        {
            XmlElement dependency = (XmlElement)element.SelectSingleNode("dependency");
            if (dependency != null)
            {
                string name = dependency.HasAttribute("name") ? dependency.GetAttribute("name") : null;
                return container => container.Resolve(type, name);
            }
            XmlElement value = (XmlElement)element.SelectSingleNode("value");
            object converted = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value.GetAttribute("value"));
            return container => converted;
        }
    }
}
