// Replacement for the Thrift 0.9.3 C# runtime: the protocol contract the generated Read/Write call, and TProtocolUtil.Skip.
using System.IO;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>
    /// Thrift's TProtocol also declares message, set, byte, i16 and i64 reads and writes; this
    /// contract has none of them.
    /// </summary>
    public abstract class TProtocol
    {
        private const int RecursionLimit = 64;
        private int recursionDepth;
        protected TStreamTransport trans;

        protected TProtocol(TStreamTransport trans)
        {
            this.trans = trans;
        }

        public void IncrementRecursionDepth()
        {
            if (++recursionDepth > RecursionLimit)
            {
                throw new InvalidDataException("Depth limit exceeded");
            }
        }

        public void DecrementRecursionDepth()
        {
            --recursionDepth;
        }

        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteMapBegin(TMap map);
        public abstract void WriteMapEnd();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteI32(int i32);
        public abstract void WriteDouble(double d);
        public abstract void WriteString(string s);
        public abstract void WriteBinary(byte[] b);

        public abstract void ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract bool ReadBool();
        public abstract int ReadI32();
        public abstract double ReadDouble();
        public abstract string ReadString();
        public abstract byte[] ReadBinary();
    }

    public static class TProtocolUtil
    {
        /// <summary>
        /// There is no case for byte, i16, i64 or set, so such a type is passed over without
        /// reading anything, whereas Thrift's Skip reads its bytes.
        /// </summary>
        public static void Skip(TProtocol prot, TType type)
        {
            switch (type)
            {
                case TType.Bool: prot.ReadBool(); break;
                case TType.I32: prot.ReadI32(); break;
                case TType.Double: prot.ReadDouble(); break;
                case TType.String: prot.ReadBinary(); break;
                case TType.Struct:
                    prot.ReadStructBegin();
                    while (true)
                    {
                        TField field = prot.ReadFieldBegin();
                        if (field.Type == TType.Stop)
                        {
                            break;
                        }
                        Skip(prot, field.Type);
                        prot.ReadFieldEnd();
                    }
                    prot.ReadStructEnd();
                    break;
                case TType.Map:
                    TMap map = prot.ReadMapBegin();
                    for (int i = 0; i < map.Count; i++)
                    {
                        Skip(prot, map.KeyType);
                        Skip(prot, map.ValueType);
                    }
                    prot.ReadMapEnd();
                    break;
                case TType.List:
                    TList list = prot.ReadListBegin();
                    for (int i = 0; i < list.Count; i++)
                    {
                        Skip(prot, list.ElementType);
                    }
                    prot.ReadListEnd();
                    break;
            }
        }
    }
}
