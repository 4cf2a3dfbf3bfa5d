/*
 * Acts as a dictionary of Unity containers keyed by name, with methods to load or reload Unity
 * configuration from a file and to get a typed object by container name and type name.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace LORVOTRO.ArabicBible.Core
{
    public interface IUnityFactory : IDictionary<string, IUnityContainer>
    {
        void LoadUnityConfiguration(string configFileFullName);
        void ReLoadConfiguration(string configFileFullName);
        ObjectType GetObject<ObjectType>(string containerName, string typeName);
    }
}
