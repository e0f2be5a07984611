namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class ShapechangerConfig : Thrift.Protocol.TBase
  {

    private string _asssetPath;
    private string _modelPath;
    private int _buffId;
    private double _maxSpeed;
    private double _f;
    private double _a;
    private double _b;
    private double _c;
    private double _p;
    private double _minSpeedFactor;
    private double _minTurnRate;
    private double _maxTurnRate;
    private int _reduceMana;

    public string AsssetPath
    {
      get
      {
        return _asssetPath;
      }
      set
      {
        __isset.asssetPath = true;
        this._asssetPath = value;
      }
    }

    public string ModelPath
    {
      get
      {
        return _modelPath;
      }
      set
      {
        __isset.modelPath = true;
        this._modelPath = value;
      }
    }

    public int BuffId
    {
      get
      {
        return _buffId;
      }
      set
      {
        __isset.buffId = true;
        this._buffId = value;
      }
    }

    public double MaxSpeed
    {
      get
      {
        return _maxSpeed;
      }
      set
      {
        __isset.maxSpeed = true;
        this._maxSpeed = value;
      }
    }

    public double F
    {
      get
      {
        return _f;
      }
      set
      {
        __isset.f = true;
        this._f = value;
      }
    }

    public double A
    {
      get
      {
        return _a;
      }
      set
      {
        __isset.a = true;
        this._a = value;
      }
    }

    public double B
    {
      get
      {
        return _b;
      }
      set
      {
        __isset.b = true;
        this._b = value;
      }
    }

    public double C
    {
      get
      {
        return _c;
      }
      set
      {
        __isset.c = true;
        this._c = value;
      }
    }

    public double P
    {
      get
      {
        return _p;
      }
      set
      {
        __isset.p = true;
        this._p = value;
      }
    }

    public double MinSpeedFactor
    {
      get
      {
        return _minSpeedFactor;
      }
      set
      {
        __isset.minSpeedFactor = true;
        this._minSpeedFactor = value;
      }
    }

    public double MinTurnRate
    {
      get
      {
        return _minTurnRate;
      }
      set
      {
        __isset.minTurnRate = true;
        this._minTurnRate = value;
      }
    }

    public double MaxTurnRate
    {
      get
      {
        return _maxTurnRate;
      }
      set
      {
        __isset.maxTurnRate = true;
        this._maxTurnRate = value;
      }
    }

    public int ReduceMana
    {
      get
      {
        return _reduceMana;
      }
      set
      {
        __isset.reduceMana = true;
        this._reduceMana = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool asssetPath;
      public bool modelPath;
      public bool buffId;
      public bool maxSpeed;
      public bool f;
      public bool a;
      public bool b;
      public bool c;
      public bool p;
      public bool minSpeedFactor;
      public bool minTurnRate;
      public bool maxTurnRate;
      public bool reduceMana;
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
              if (field.Type == Thrift.Protocol.TType.String) {
                AsssetPath = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.String) {
                ModelPath = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == Thrift.Protocol.TType.I32) {
                BuffId = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 40:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxSpeed = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 50:
              if (field.Type == Thrift.Protocol.TType.Double) {
                F = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 60:
              if (field.Type == Thrift.Protocol.TType.Double) {
                A = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 70:
              if (field.Type == Thrift.Protocol.TType.Double) {
                B = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 80:
              if (field.Type == Thrift.Protocol.TType.Double) {
                C = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 90:
              if (field.Type == Thrift.Protocol.TType.Double) {
                P = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 100:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MinSpeedFactor = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 110:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MinTurnRate = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 120:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxTurnRate = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 130:
              if (field.Type == Thrift.Protocol.TType.I32) {
                ReduceMana = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShapechangerConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (AsssetPath != null && __isset.asssetPath) {
          field.Name = "asssetPath";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AsssetPath);
          oprot.WriteFieldEnd();
        }
        if (ModelPath != null && __isset.modelPath) {
          field.Name = "modelPath";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ModelPath);
          oprot.WriteFieldEnd();
        }
        if (__isset.buffId) {
          field.Name = "buffId";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(BuffId);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxSpeed) {
          field.Name = "maxSpeed";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 40;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.f) {
          field.Name = "f";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 50;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(F);
          oprot.WriteFieldEnd();
        }
        if (__isset.a) {
          field.Name = "a";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 60;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(A);
          oprot.WriteFieldEnd();
        }
        if (__isset.b) {
          field.Name = "b";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 70;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(B);
          oprot.WriteFieldEnd();
        }
        if (__isset.c) {
          field.Name = "c";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 80;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(C);
          oprot.WriteFieldEnd();
        }
        if (__isset.p) {
          field.Name = "p";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 90;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(P);
          oprot.WriteFieldEnd();
        }
        if (__isset.minSpeedFactor) {
          field.Name = "minSpeedFactor";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 100;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MinSpeedFactor);
          oprot.WriteFieldEnd();
        }
        if (__isset.minTurnRate) {
          field.Name = "minTurnRate";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 110;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MinTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxTurnRate) {
          field.Name = "maxTurnRate";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 120;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.reduceMana) {
          field.Name = "reduceMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 130;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ReduceMana);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShapechangerConfig(");
      bool __first = true;
      if (AsssetPath != null && __isset.asssetPath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AsssetPath: ");
        __sb.Append(AsssetPath);
      }
      if (ModelPath != null && __isset.modelPath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ModelPath: ");
        __sb.Append(ModelPath);
      }
      if (__isset.buffId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BuffId: ");
        __sb.Append(BuffId);
      }
      if (__isset.maxSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxSpeed: ");
        __sb.Append(MaxSpeed);
      }
      if (__isset.f) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("F: ");
        __sb.Append(F);
      }
      if (__isset.a) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("A: ");
        __sb.Append(A);
      }
      if (__isset.b) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("B: ");
        __sb.Append(B);
      }
      if (__isset.c) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("C: ");
        __sb.Append(C);
      }
      if (__isset.p) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("P: ");
        __sb.Append(P);
      }
      if (__isset.minSpeedFactor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MinSpeedFactor: ");
        __sb.Append(MinSpeedFactor);
      }
      if (__isset.minTurnRate) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MinTurnRate: ");
        __sb.Append(MinTurnRate);
      }
      if (__isset.maxTurnRate) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxTurnRate: ");
        __sb.Append(MaxTurnRate);
      }
      if (__isset.reduceMana) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReduceMana: ");
        __sb.Append(ReduceMana);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
