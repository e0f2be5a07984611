// Replacement for the Thrift 0.9.3 C# runtime: the field and element types and the headers of structs, fields and collections.
namespace Thrift.Protocol
{
    /// <summary>
    /// Unlike Thrift's TType, this stub has no Void, Byte, I16, I64 or Set codes.
    /// </summary>
    public enum TType : byte
    {
        Stop = 0,
        Bool = 2,
        Double = 4,
        I32 = 8,
        String = 11,
        Struct = 12,
        Map = 13,
        List = 15
    }

    public struct TStruct
    {
        public TStruct(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public struct TField
    {
        public string Name { get; set; }
        public TType Type { get; set; }
        public short ID { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TMap
    {
        public TMap(TType keyType, TType valueType, int count)
        {
            KeyType = keyType;
            ValueType = valueType;
            Count = count;
        }

        public TType KeyType { get; set; }
        public TType ValueType { get; set; }
        public int Count { get; set; }
    }
}
