namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class AbilityConfig : Thrift.Protocol.TBase
  {

    private int _argv1;
    private int _argv2;

    public int Argv1
    {
      get
      {
        return _argv1;
      }
      set
      {
        __isset.argv1 = true;
        this._argv1 = value;
      }
    }

    public int Argv2
    {
      get
      {
        return _argv2;
      }
      set
      {
        __isset.argv2 = true;
        this._argv2 = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool argv1;
      public bool argv2;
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
                Argv1 = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Argv2 = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AbilityConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (__isset.argv1) {
          field.Name = "argv1";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Argv1);
          oprot.WriteFieldEnd();
        }
        if (__isset.argv2) {
          field.Name = "argv2";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Argv2);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AbilityConfig(");
      bool __first = true;
      if (__isset.argv1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Argv1: ");
        __sb.Append(Argv1);
      }
      if (__isset.argv2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Argv2: ");
        __sb.Append(Argv2);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
