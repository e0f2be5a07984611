using System.Collections.Generic;

namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class AbilityConfigTable : Thrift.Protocol.TBase
  {

    private Dictionary<int, global::Config.AbilityConfig> _table;

    public Dictionary<int, global::Config.AbilityConfig> Table
    {
      get
      {
        return _table;
      }
      set
      {
        __isset.table = true;
        this._table = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool table;
    }


    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 10:
              if (field.Type == Thrift.Protocol.TType.Map) {
                {
                  Table = new Dictionary<int, global::Config.AbilityConfig>();
                  Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                  for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                  {
                    int _key2;
                    global::Config.AbilityConfig _val3;
                    _key2 = iprot.ReadI32();
                    _val3 = new global::Config.AbilityConfig();
                    _val3.Read(iprot);
                    Table[_key2] = _val3;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AbilityConfigTable");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (Table != null && __isset.table) {
          field.Name = "table";
          field.Type = Thrift.Protocol.TType.Map;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.Struct, Table.Count));
            foreach (int _iter4 in Table.Keys)
            {
              oprot.WriteI32(_iter4);
              Table[_iter4].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AbilityConfigTable(");
      bool __first = true;
      if (Table != null && __isset.table) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Table: ");
        __sb.Append(Table);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
