using System.Collections.Generic;

namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class BuffConfig : Thrift.Protocol.TBase
  {

    private int _buffType;
    private int _duration;
    private List<int> _excludeBuffType;

    public int BuffType
    {
      get
      {
        return _buffType;
      }
      set
      {
        __isset.buffType = true;
        this._buffType = value;
      }
    }

    public int Duration
    {
      get
      {
        return _duration;
      }
      set
      {
        __isset.duration = true;
        this._duration = value;
      }
    }

    public List<int> ExcludeBuffType
    {
      get
      {
        return _excludeBuffType;
      }
      set
      {
        __isset.excludeBuffType = true;
        this._excludeBuffType = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool buffType;
      public bool duration;
      public bool excludeBuffType;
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
              if (field.Type == Thrift.Protocol.TType.I32) {
                BuffType = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Duration = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  ExcludeBuffType = new List<int>();
                  Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                  for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                  {
                    int _elem7;
                    _elem7 = iprot.ReadI32();
                    ExcludeBuffType.Add(_elem7);
                  }
                  iprot.ReadListEnd();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuffConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (__isset.buffType) {
          field.Name = "buffType";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(BuffType);
          oprot.WriteFieldEnd();
        }
        if (__isset.duration) {
          field.Name = "duration";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Duration);
          oprot.WriteFieldEnd();
        }
        if (ExcludeBuffType != null && __isset.excludeBuffType) {
          field.Name = "excludeBuffType";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, ExcludeBuffType.Count));
            foreach (int _iter8 in ExcludeBuffType)
            {
              oprot.WriteI32(_iter8);
            }
            oprot.WriteListEnd();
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuffConfig(");
      bool __first = true;
      if (__isset.buffType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BuffType: ");
        __sb.Append(BuffType);
      }
      if (__isset.duration) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Duration: ");
        __sb.Append(Duration);
      }
      if (ExcludeBuffType != null && __isset.excludeBuffType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExcludeBuffType: ");
        __sb.Append(ExcludeBuffType);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
