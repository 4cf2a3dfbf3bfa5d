using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;

namespace LORVOTRO.ArabicBible.Core
{
  /// <summary>
  /// Maps each Unity container name from the configuration file to a configured container.
  /// </summary>
  public class UnityFactory : Dictionary<string, IUnityContainer>, IUnityFactory
  {
      /// <summary>
      /// Constructs a new instance of UnityFactory
      /// </summary>
      public UnityFactory()
      {
      }

       /// <summary>
      /// Load the unity configuration
      /// </summary>
      public void LoadUnityConfiguration(string configFileFullName)
      {
          // Loading happens once per instance. Later calls do nothing until ReLoadConfiguration
          // clears the map.
          if (this.Count > 0)
              return;

          //Remap unity configuration file
          if (!string.IsNullOrEmpty(configFileFullName) && File.Exists(configFileFullName))
          {
              // The given file is opened as an exe configuration, so its "unity" section is read
              // instead of the application's own config. A missing file or empty path leaves no
              // containers.
              ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
              fileMap.ExeConfigFilename = configFileFullName;
              Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

              LoadUnityContainers(config);
          }
      }

      /// <summary>
      /// Reload unity configuration
      /// </summary>
      public void ReLoadConfiguration(string configFileFullName)
      {
          // Clearing first is required, or the early return in LoadUnityConfiguration would skip
          // the reload.
          this.Clear();
          this.LoadUnityConfiguration(configFileFullName);

      }
      
      /// <summary>
      /// Gets the specified object from the passed unity container with
      /// the specified name and object type
      /// </summary>
      /// <typeparam name="ObjectType">Type of object to retrieve</typeparam>
      /// <param name="containerName">Unity Container name</param>
      /// <param name="typeName">Object type name</param>
      public ObjectType GetObject<ObjectType>(string containerName, string typeName)
      {
          // An unknown container name gives default(ObjectType), which is null for reference
          // types, rather than an exception.
          if (this.ContainsKey(containerName))
              return this[containerName].Resolve<ObjectType>(typeName);

          return default(ObjectType);
      }

      /// <summary>
      /// Load unity containers from the config file
      /// </summary>
      /// <param name="config">configuration file</param>
      private void LoadUnityContainers(Configuration config)
      {
          try
          {
            UnityConfigurationSection unityConfigSection = (UnityConfigurationSection)config.GetSection("unity");
           
            //Get a list of all the unity containers specified in the configuration file
            TypeResolvingConfigurationElementCollection containers = unityConfigSection.Containers;

            // One new container per configured element, added under the element's name. A
            // duplicate name makes Dictionary.Add throw.
            foreach (UnityContainerElement element in containers)
            {

                IUnityContainer container = new UnityContainer();

                //Configure the unity container
                element.Configure(container);

                //Add the container to our list
                base.Add(element.Name, container);
            }
        }
          catch (Exception ex)
          {
              throw ex;
          }
        }
  }
}
