// Replacement for the Thrift 0.9.3 C# runtime: the set type of namespace Thrift.Collections, which the generated files import.
using System.Collections.Generic;

namespace Thrift.Collections
{
    public class THashSet<T> : HashSet<T> { }
}
