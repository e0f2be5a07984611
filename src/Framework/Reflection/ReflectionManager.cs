using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Reflection
{
    public class ReflectionManager : Singleton<ReflectionManager>
    {
        /// <summary>
        /// The game's concrete types deriving from or implementing baseType.
        /// </summary>
        public List<Type> GetTypes(Type baseType)
        {
            return typeof(ReflectionManager).Assembly.GetTypes().Where(t => !t.IsAbstract && baseType.IsAssignableFrom(t)).ToList();
        }
    }
}
