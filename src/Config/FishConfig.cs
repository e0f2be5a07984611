namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class FishConfig : Thrift.Protocol.TBase
  {

    private string _model;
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
    private int _minMana;
    private int _maxMana;
    private int _weakMana;
    private int _lossMana;
    private int _exp;
    private int _cameraSize;
    private int _sightRadius;
    private int _nightVisionRadius;
    private int _speedupMana;
    private double _speedTime;
    private double _speedRatio;
    private int _speedCD;

    public string Model
    {
      get
      {
        return _model;
      }
      set
      {
        __isset.model = true;
        this._model = value;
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

    public int MinMana
    {
      get
      {
        return _minMana;
      }
      set
      {
        __isset.minMana = true;
        this._minMana = value;
      }
    }

    public int MaxMana
    {
      get
      {
        return _maxMana;
      }
      set
      {
        __isset.maxMana = true;
        this._maxMana = value;
      }
    }

    public int WeakMana
    {
      get
      {
        return _weakMana;
      }
      set
      {
        __isset.weakMana = true;
        this._weakMana = value;
      }
    }

    public int LossMana
    {
      get
      {
        return _lossMana;
      }
      set
      {
        __isset.lossMana = true;
        this._lossMana = value;
      }
    }

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int CameraSize
    {
      get
      {
        return _cameraSize;
      }
      set
      {
        __isset.cameraSize = true;
        this._cameraSize = value;
      }
    }

    public int SightRadius
    {
      get
      {
        return _sightRadius;
      }
      set
      {
        __isset.sightRadius = true;
        this._sightRadius = value;
      }
    }

    public int NightVisionRadius
    {
      get
      {
        return _nightVisionRadius;
      }
      set
      {
        __isset.nightVisionRadius = true;
        this._nightVisionRadius = value;
      }
    }

    public int SpeedupMana
    {
      get
      {
        return _speedupMana;
      }
      set
      {
        __isset.speedupMana = true;
        this._speedupMana = value;
      }
    }

    public double SpeedTime
    {
      get
      {
        return _speedTime;
      }
      set
      {
        __isset.speedTime = true;
        this._speedTime = value;
      }
    }

    public double SpeedRatio
    {
      get
      {
        return _speedRatio;
      }
      set
      {
        __isset.speedRatio = true;
        this._speedRatio = value;
      }
    }

    public int SpeedCD
    {
      get
      {
        return _speedCD;
      }
      set
      {
        __isset.speedCD = true;
        this._speedCD = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool model;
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
      public bool minMana;
      public bool maxMana;
      public bool weakMana;
      public bool lossMana;
      public bool exp;
      public bool cameraSize;
      public bool sightRadius;
      public bool nightVisionRadius;
      public bool speedupMana;
      public bool speedTime;
      public bool speedRatio;
      public bool speedCD;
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
                Model = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxSpeed = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == Thrift.Protocol.TType.Double) {
                F = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 40:
              if (field.Type == Thrift.Protocol.TType.Double) {
                A = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 50:
              if (field.Type == Thrift.Protocol.TType.Double) {
                B = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 60:
              if (field.Type == Thrift.Protocol.TType.Double) {
                C = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 70:
              if (field.Type == Thrift.Protocol.TType.Double) {
                P = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 80:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MinSpeedFactor = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 90:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MinTurnRate = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 100:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxTurnRate = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 110:
              if (field.Type == Thrift.Protocol.TType.I32) {
                ReduceMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 120:
              if (field.Type == Thrift.Protocol.TType.I32) {
                MinMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 130:
              if (field.Type == Thrift.Protocol.TType.I32) {
                MaxMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 140:
              if (field.Type == Thrift.Protocol.TType.I32) {
                WeakMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 150:
              if (field.Type == Thrift.Protocol.TType.I32) {
                LossMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 160:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Exp = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 170:
              if (field.Type == Thrift.Protocol.TType.I32) {
                CameraSize = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 180:
              if (field.Type == Thrift.Protocol.TType.I32) {
                SightRadius = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 190:
              if (field.Type == Thrift.Protocol.TType.I32) {
                NightVisionRadius = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 200:
              if (field.Type == Thrift.Protocol.TType.I32) {
                SpeedupMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 210:
              if (field.Type == Thrift.Protocol.TType.Double) {
                SpeedTime = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 220:
              if (field.Type == Thrift.Protocol.TType.Double) {
                SpeedRatio = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 230:
              if (field.Type == Thrift.Protocol.TType.I32) {
                SpeedCD = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FishConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (Model != null && __isset.model) {
          field.Name = "model";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Model);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxSpeed) {
          field.Name = "maxSpeed";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.f) {
          field.Name = "f";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(F);
          oprot.WriteFieldEnd();
        }
        if (__isset.a) {
          field.Name = "a";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 40;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(A);
          oprot.WriteFieldEnd();
        }
        if (__isset.b) {
          field.Name = "b";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 50;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(B);
          oprot.WriteFieldEnd();
        }
        if (__isset.c) {
          field.Name = "c";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 60;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(C);
          oprot.WriteFieldEnd();
        }
        if (__isset.p) {
          field.Name = "p";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 70;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(P);
          oprot.WriteFieldEnd();
        }
        if (__isset.minSpeedFactor) {
          field.Name = "minSpeedFactor";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 80;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MinSpeedFactor);
          oprot.WriteFieldEnd();
        }
        if (__isset.minTurnRate) {
          field.Name = "minTurnRate";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 90;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MinTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxTurnRate) {
          field.Name = "maxTurnRate";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 100;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.reduceMana) {
          field.Name = "reduceMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 110;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ReduceMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.minMana) {
          field.Name = "minMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 120;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MinMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxMana) {
          field.Name = "maxMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 130;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MaxMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.weakMana) {
          field.Name = "weakMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 140;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(WeakMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.lossMana) {
          field.Name = "lossMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 150;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(LossMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.exp) {
          field.Name = "exp";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 160;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Exp);
          oprot.WriteFieldEnd();
        }
        if (__isset.cameraSize) {
          field.Name = "cameraSize";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 170;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(CameraSize);
          oprot.WriteFieldEnd();
        }
        if (__isset.sightRadius) {
          field.Name = "sightRadius";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 180;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SightRadius);
          oprot.WriteFieldEnd();
        }
        if (__isset.nightVisionRadius) {
          field.Name = "nightVisionRadius";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 190;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(NightVisionRadius);
          oprot.WriteFieldEnd();
        }
        if (__isset.speedupMana) {
          field.Name = "speedupMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 200;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SpeedupMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.speedTime) {
          field.Name = "speedTime";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 210;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(SpeedTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.speedRatio) {
          field.Name = "speedRatio";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 220;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(SpeedRatio);
          oprot.WriteFieldEnd();
        }
        if (__isset.speedCD) {
          field.Name = "speedCD";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 230;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SpeedCD);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FishConfig(");
      bool __first = true;
      if (Model != null && __isset.model) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Model: ");
        __sb.Append(Model);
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
      if (__isset.minMana) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MinMana: ");
        __sb.Append(MinMana);
      }
      if (__isset.maxMana) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxMana: ");
        __sb.Append(MaxMana);
      }
      if (__isset.weakMana) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WeakMana: ");
        __sb.Append(WeakMana);
      }
      if (__isset.lossMana) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LossMana: ");
        __sb.Append(LossMana);
      }
      if (__isset.exp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Exp: ");
        __sb.Append(Exp);
      }
      if (__isset.cameraSize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CameraSize: ");
        __sb.Append(CameraSize);
      }
      if (__isset.sightRadius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SightRadius: ");
        __sb.Append(SightRadius);
      }
      if (__isset.nightVisionRadius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NightVisionRadius: ");
        __sb.Append(NightVisionRadius);
      }
      if (__isset.speedupMana) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpeedupMana: ");
        __sb.Append(SpeedupMana);
      }
      if (__isset.speedTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpeedTime: ");
        __sb.Append(SpeedTime);
      }
      if (__isset.speedRatio) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpeedRatio: ");
        __sb.Append(SpeedRatio);
      }
      if (__isset.speedCD) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpeedCD: ");
        __sb.Append(SpeedCD);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
