namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class PlayerAIConfig : Thrift.Protocol.TBase
  {

    private int _sight;
    private int _turboAngle;
    private int _checkHumbelPlayerCD;
    private int _checkNoblePlayerCD;
    private int _checkStarCD;
    private int _moveCD;
    private int _truboCD;

    public int Sight
    {
      get
      {
        return _sight;
      }
      set
      {
        __isset.sight = true;
        this._sight = value;
      }
    }

    public int TurboAngle
    {
      get
      {
        return _turboAngle;
      }
      set
      {
        __isset.turboAngle = true;
        this._turboAngle = value;
      }
    }

    public int CheckHumbelPlayerCD
    {
      get
      {
        return _checkHumbelPlayerCD;
      }
      set
      {
        __isset.checkHumbelPlayerCD = true;
        this._checkHumbelPlayerCD = value;
      }
    }

    public int CheckNoblePlayerCD
    {
      get
      {
        return _checkNoblePlayerCD;
      }
      set
      {
        __isset.checkNoblePlayerCD = true;
        this._checkNoblePlayerCD = value;
      }
    }

    public int CheckStarCD
    {
      get
      {
        return _checkStarCD;
      }
      set
      {
        __isset.checkStarCD = true;
        this._checkStarCD = value;
      }
    }

    public int MoveCD
    {
      get
      {
        return _moveCD;
      }
      set
      {
        __isset.moveCD = true;
        this._moveCD = value;
      }
    }

    public int TruboCD
    {
      get
      {
        return _truboCD;
      }
      set
      {
        __isset.truboCD = true;
        this._truboCD = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool sight;
      public bool turboAngle;
      public bool checkHumbelPlayerCD;
      public bool checkNoblePlayerCD;
      public bool checkStarCD;
      public bool moveCD;
      public bool truboCD;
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
                Sight = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.I32) {
                TurboAngle = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == Thrift.Protocol.TType.I32) {
                CheckHumbelPlayerCD = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 40:
              if (field.Type == Thrift.Protocol.TType.I32) {
                CheckNoblePlayerCD = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 50:
              if (field.Type == Thrift.Protocol.TType.I32) {
                CheckStarCD = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 60:
              if (field.Type == Thrift.Protocol.TType.I32) {
                MoveCD = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 70:
              if (field.Type == Thrift.Protocol.TType.I32) {
                TruboCD = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerAIConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (__isset.sight) {
          field.Name = "sight";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Sight);
          oprot.WriteFieldEnd();
        }
        if (__isset.turboAngle) {
          field.Name = "turboAngle";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(TurboAngle);
          oprot.WriteFieldEnd();
        }
        if (__isset.checkHumbelPlayerCD) {
          field.Name = "checkHumbelPlayerCD";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(CheckHumbelPlayerCD);
          oprot.WriteFieldEnd();
        }
        if (__isset.checkNoblePlayerCD) {
          field.Name = "checkNoblePlayerCD";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 40;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(CheckNoblePlayerCD);
          oprot.WriteFieldEnd();
        }
        if (__isset.checkStarCD) {
          field.Name = "checkStarCD";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 50;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(CheckStarCD);
          oprot.WriteFieldEnd();
        }
        if (__isset.moveCD) {
          field.Name = "moveCD";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 60;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MoveCD);
          oprot.WriteFieldEnd();
        }
        if (__isset.truboCD) {
          field.Name = "truboCD";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 70;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(TruboCD);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerAIConfig(");
      bool __first = true;
      if (__isset.sight) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sight: ");
        __sb.Append(Sight);
      }
      if (__isset.turboAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TurboAngle: ");
        __sb.Append(TurboAngle);
      }
      if (__isset.checkHumbelPlayerCD) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CheckHumbelPlayerCD: ");
        __sb.Append(CheckHumbelPlayerCD);
      }
      if (__isset.checkNoblePlayerCD) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CheckNoblePlayerCD: ");
        __sb.Append(CheckNoblePlayerCD);
      }
      if (__isset.checkStarCD) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CheckStarCD: ");
        __sb.Append(CheckStarCD);
      }
      if (__isset.moveCD) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MoveCD: ");
        __sb.Append(MoveCD);
      }
      if (__isset.truboCD) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TruboCD: ");
        __sb.Append(TruboCD);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
