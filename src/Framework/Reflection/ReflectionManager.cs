using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Framework.Reflection
{
    public class ReflectionManager : Singleton<ReflectionManager>
    {
        /// <summary>
        /// The concrete loaded types deriving from or implementing baseType, ordered by full name.
        /// Only assemblies that reference baseType's assembly (or are it) are scanned.
        /// </summary>
        public List<Type> GetTypes(Type baseType)
        {
            string baseAssembly = baseType.Assembly.GetName().Name;
            List<Type> types = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly == baseType.Assembly || assembly.GetReferencedAssemblies().Any(a => a.Name == baseAssembly))
                {
                    types.AddRange(assembly.GetTypes().Where(t => !t.IsAbstract && baseType.IsAssignableFrom(t)));
                }
            }
            types.Sort((a, b) => string.CompareOrdinal(a.FullName, b.FullName));
            return types;
        }
    }
}
