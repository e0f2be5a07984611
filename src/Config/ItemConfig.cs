namespace Config {
  /**
   * 导弹配置，根据不同的导弹来设置不同的属性
   */
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class ItemConfig : Thrift.Protocol.TBase
  {

    private int _id;
    private string _name;
    private string _assetName;
    private string _modelName;
    private int _itemType;
    private int _respawnTime;
    private int _respawnCount;
    private int _lifeTime;
    private int _level;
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
    private int _flashTime;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public string AssetName
    {
      get
      {
        return _assetName;
      }
      set
      {
        __isset.assetName = true;
        this._assetName = value;
      }
    }

    public string ModelName
    {
      get
      {
        return _modelName;
      }
      set
      {
        __isset.modelName = true;
        this._modelName = value;
      }
    }

    public int ItemType
    {
      get
      {
        return _itemType;
      }
      set
      {
        __isset.itemType = true;
        this._itemType = value;
      }
    }

    public int RespawnTime
    {
      get
      {
        return _respawnTime;
      }
      set
      {
        __isset.respawnTime = true;
        this._respawnTime = value;
      }
    }

    public int RespawnCount
    {
      get
      {
        return _respawnCount;
      }
      set
      {
        __isset.respawnCount = true;
        this._respawnCount = value;
      }
    }

    public int LifeTime
    {
      get
      {
        return _lifeTime;
      }
      set
      {
        __isset.lifeTime = true;
        this._lifeTime = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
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

    public int FlashTime
    {
      get
      {
        return _flashTime;
      }
      set
      {
        __isset.flashTime = true;
        this._flashTime = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool id;
      public bool name;
      public bool assetName;
      public bool modelName;
      public bool itemType;
      public bool respawnTime;
      public bool respawnCount;
      public bool lifeTime;
      public bool level;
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
      public bool flashTime;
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
                Id = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.String) {
                Name = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 21:
              if (field.Type == Thrift.Protocol.TType.String) {
                AssetName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == Thrift.Protocol.TType.String) {
                ModelName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 40:
              if (field.Type == Thrift.Protocol.TType.I32) {
                ItemType = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 50:
              if (field.Type == Thrift.Protocol.TType.I32) {
                RespawnTime = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 60:
              if (field.Type == Thrift.Protocol.TType.I32) {
                RespawnCount = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 70:
              if (field.Type == Thrift.Protocol.TType.I32) {
                LifeTime = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 80:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Level = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 90:
              if (field.Type == Thrift.Protocol.TType.I32) {
                BuffId = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 100:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxSpeed = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 110:
              if (field.Type == Thrift.Protocol.TType.Double) {
                F = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 120:
              if (field.Type == Thrift.Protocol.TType.Double) {
                A = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 130:
              if (field.Type == Thrift.Protocol.TType.Double) {
                B = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 140:
              if (field.Type == Thrift.Protocol.TType.Double) {
                C = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 150:
              if (field.Type == Thrift.Protocol.TType.Double) {
                P = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 160:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MinSpeedFactor = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 170:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MinTurnRate = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 180:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxTurnRate = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 190:
              if (field.Type == Thrift.Protocol.TType.I32) {
                ReduceMana = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 200:
              if (field.Type == Thrift.Protocol.TType.I32) {
                FlashTime = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ItemConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (__isset.id) {
          field.Name = "id";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Id);
          oprot.WriteFieldEnd();
        }
        if (Name != null && __isset.name) {
          field.Name = "name";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Name);
          oprot.WriteFieldEnd();
        }
        if (AssetName != null && __isset.assetName) {
          field.Name = "assetName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 21;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AssetName);
          oprot.WriteFieldEnd();
        }
        if (ModelName != null && __isset.modelName) {
          field.Name = "modelName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ModelName);
          oprot.WriteFieldEnd();
        }
        if (__isset.itemType) {
          field.Name = "itemType";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 40;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ItemType);
          oprot.WriteFieldEnd();
        }
        if (__isset.respawnTime) {
          field.Name = "respawnTime";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 50;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RespawnTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.respawnCount) {
          field.Name = "respawnCount";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 60;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RespawnCount);
          oprot.WriteFieldEnd();
        }
        if (__isset.lifeTime) {
          field.Name = "lifeTime";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 70;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(LifeTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.level) {
          field.Name = "level";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 80;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Level);
          oprot.WriteFieldEnd();
        }
        if (__isset.buffId) {
          field.Name = "buffId";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 90;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(BuffId);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxSpeed) {
          field.Name = "maxSpeed";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 100;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.f) {
          field.Name = "f";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 110;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(F);
          oprot.WriteFieldEnd();
        }
        if (__isset.a) {
          field.Name = "a";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 120;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(A);
          oprot.WriteFieldEnd();
        }
        if (__isset.b) {
          field.Name = "b";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 130;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(B);
          oprot.WriteFieldEnd();
        }
        if (__isset.c) {
          field.Name = "c";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 140;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(C);
          oprot.WriteFieldEnd();
        }
        if (__isset.p) {
          field.Name = "p";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 150;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(P);
          oprot.WriteFieldEnd();
        }
        if (__isset.minSpeedFactor) {
          field.Name = "minSpeedFactor";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 160;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MinSpeedFactor);
          oprot.WriteFieldEnd();
        }
        if (__isset.minTurnRate) {
          field.Name = "minTurnRate";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 170;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MinTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxTurnRate) {
          field.Name = "maxTurnRate";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 180;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.reduceMana) {
          field.Name = "reduceMana";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 190;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ReduceMana);
          oprot.WriteFieldEnd();
        }
        if (__isset.flashTime) {
          field.Name = "flashTime";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 200;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(FlashTime);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemConfig(");
      bool __first = true;
      if (__isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Name: ");
        __sb.Append(Name);
      }
      if (AssetName != null && __isset.assetName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AssetName: ");
        __sb.Append(AssetName);
      }
      if (ModelName != null && __isset.modelName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ModelName: ");
        __sb.Append(ModelName);
      }
      if (__isset.itemType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ItemType: ");
        __sb.Append(ItemType);
      }
      if (__isset.respawnTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RespawnTime: ");
        __sb.Append(RespawnTime);
      }
      if (__isset.respawnCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RespawnCount: ");
        __sb.Append(RespawnCount);
      }
      if (__isset.lifeTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LifeTime: ");
        __sb.Append(LifeTime);
      }
      if (__isset.level) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Level: ");
        __sb.Append(Level);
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
      if (__isset.flashTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlashTime: ");
        __sb.Append(FlashTime);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
