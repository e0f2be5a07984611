// Replacement for the Thrift 0.9.3 C# runtime: the compact protocol (field-id deltas, zigzag varints, bools in the type nibble).
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>
    /// Unlike Thrift's TCompactProtocol, this has no message header (protocol id, version, sequence
    /// id). It also has no reads or writes for set, byte, i16 or i64.
    /// </summary>
    public class TCompactProtocol : TProtocol
    {
        private Stack<short> lastFieldStack = new Stack<short>();
        private short lastFieldId;
        // A bool field's header is written with its value, so WriteFieldBegin keeps it until WriteBool.
        private TField? pendingBoolField;
        // A bool field read from a header holds its value until ReadBool.
        private bool? pendingBoolValue;
        private byte[] buf = new byte[10];

        public TCompactProtocol(TStreamTransport trans) : base(trans) { }

        /// <summary>
        /// Only these eight types map here and any other throws, while Thrift's compact protocol
        /// also maps byte (3), i16 (4), i64 (6) and set (10).
        /// </summary>
        private static byte CompactType(TType type)
        {
            switch (type)
            {
                case TType.Stop: return 0;
                case TType.Bool: return 1;
                case TType.I32: return 5;
                case TType.Double: return 7;
                case TType.String: return 8;
                case TType.List: return 9;
                case TType.Map: return 11;
                case TType.Struct: return 12;
            }
            throw new InvalidDataException("Unknown type " + type);
        }

        /// <summary>
        /// Codes 3, 4, 6 and 10 throw here, whereas Thrift reads them as byte, i16, i64 and set.
        /// </summary>
        private static TType FromCompactType(int type)
        {
            switch (type)
            {
                case 0: return TType.Stop;
                case 1:
                case 2: return TType.Bool;
                case 5: return TType.I32;
                case 7: return TType.Double;
                case 8: return TType.String;
                case 9: return TType.List;
                case 11: return TType.Map;
                case 12: return TType.Struct;
            }
            throw new InvalidDataException("Unknown compact type " + type);
        }

        private void WriteByteDirect(int b)
        {
            buf[0] = (byte)b;
            trans.Write(buf, 0, 1);
        }

        private void WriteVarint(ulong n)
        {
            int len = 0;
            while (n >= 0x80)
            {
                buf[len++] = (byte)(n | 0x80);
                n >>= 7;
            }
            buf[len++] = (byte)n;
            trans.Write(buf, 0, len);
        }

        private void WriteFieldHeader(TField field, int compactType)
        {
            int delta = field.ID - lastFieldId;
            if (delta > 0 && delta <= 15)
            {
                WriteByteDirect(delta << 4 | compactType);
            }
            else
            {
                WriteByteDirect(compactType);
                WriteI32(field.ID);
            }
            lastFieldId = field.ID;
        }

        private void WriteCollectionBegin(TType elemType, int size)
        {
            if (size < 15)
            {
                WriteByteDirect(size << 4 | CompactType(elemType));
            }
            else
            {
                WriteByteDirect(0xF0 | CompactType(elemType));
                WriteVarint((uint)size);
            }
        }

        public override void WriteStructBegin(TStruct struc)
        {
            lastFieldStack.Push(lastFieldId);
            lastFieldId = 0;
        }

        public override void WriteStructEnd()
        {
            lastFieldId = lastFieldStack.Pop();
        }

        public override void WriteFieldBegin(TField field)
        {
            if (field.Type == TType.Bool)
            {
                pendingBoolField = field;
            }
            else
            {
                WriteFieldHeader(field, CompactType(field.Type));
            }
        }

        public override void WriteFieldEnd() { }

        public override void WriteFieldStop()
        {
            WriteByteDirect(0);
        }

        public override void WriteMapBegin(TMap map)
        {
            if (map.Count == 0)
            {
                WriteByteDirect(0);
            }
            else
            {
                WriteVarint((uint)map.Count);
                WriteByteDirect(CompactType(map.KeyType) << 4 | CompactType(map.ValueType));
            }
        }

        public override void WriteMapEnd() { }

        public override void WriteListBegin(TList list)
        {
            WriteCollectionBegin(list.ElementType, list.Count);
        }

        public override void WriteListEnd() { }

        public override void WriteBool(bool b)
        {
            if (pendingBoolField != null)
            {
                WriteFieldHeader(pendingBoolField.Value, b ? 1 : 2);
                pendingBoolField = null;
            }
            else
            {
                WriteByteDirect(b ? 1 : 2);
            }
        }

        public override void WriteI32(int i32)
        {
            WriteVarint((uint)((i32 << 1) ^ (i32 >> 31)));
        }

        public override void WriteDouble(double d)
        {
            BinaryPrimitives.WriteDoubleLittleEndian(buf, d);
            trans.Write(buf, 0, 8);
        }

        public override void WriteString(string s)
        {
            WriteBinary(Encoding.UTF8.GetBytes(s));
        }

        public override void WriteBinary(byte[] b)
        {
            WriteVarint((uint)b.Length);
            trans.Write(b, 0, b.Length);
        }

        private byte ReadByteDirect()
        {
            trans.ReadAll(buf, 0, 1);
            return buf[0];
        }

        private ulong ReadVarint()
        {
            ulong result = 0;
            int shift = 0;
            while (true)
            {
                byte b = ReadByteDirect();
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
                shift += 7;
            }
        }

        public override void ReadStructBegin()
        {
            lastFieldStack.Push(lastFieldId);
            lastFieldId = 0;
        }

        public override void ReadStructEnd()
        {
            lastFieldId = lastFieldStack.Pop();
        }

        public override TField ReadFieldBegin()
        {
            byte header = ReadByteDirect();
            if (header == 0)
            {
                return new TField { Type = TType.Stop };
            }
            int delta = header >> 4;
            short id = delta == 0 ? (short)ReadI32() : (short)(lastFieldId + delta);
            int compactType = header & 0x0F;
            TField field = new TField { Type = FromCompactType(compactType), ID = id };
            if (field.Type == TType.Bool)
            {
                pendingBoolValue = compactType == 1;
            }
            lastFieldId = id;
            return field;
        }

        public override void ReadFieldEnd() { }

        public override TMap ReadMapBegin()
        {
            int size = (int)ReadVarint();
            int types = size == 0 ? 0 : ReadByteDirect();
            return new TMap(FromCompactType(types >> 4), FromCompactType(types & 0x0F), size);
        }

        public override void ReadMapEnd() { }

        public override TList ReadListBegin()
        {
            byte header = ReadByteDirect();
            int size = header >> 4;
            if (size == 15)
            {
                size = (int)ReadVarint();
            }
            return new TList(FromCompactType(header & 0x0F), size);
        }

        public override void ReadListEnd() { }

        public override bool ReadBool()
        {
            if (pendingBoolValue != null)
            {
                bool value = pendingBoolValue.Value;
                pendingBoolValue = null;
                return value;
            }
            return ReadByteDirect() == 1;
        }

        public override int ReadI32()
        {
            uint n = (uint)ReadVarint();
            return (int)(n >> 1) ^ -(int)(n & 1);
        }

        public override double ReadDouble()
        {
            trans.ReadAll(buf, 0, 8);
            return BinaryPrimitives.ReadDoubleLittleEndian(buf);
        }

        public override string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }

        public override byte[] ReadBinary()
        {
            byte[] b = new byte[(int)ReadVarint()];
            trans.ReadAll(b, 0, b.Length);
            return b;
        }
    }
}
