using System.Collections.Generic;

namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class CreepConfig : Thrift.Protocol.TBase
  {

    private int _aIID;
    private string _asssetPath;
    private string _modelPath;
    private int _spottingRadius;
    private int _attackRadius;
    private List<int> _attackRange;
    private List<int> _shootTimes;
    private List<int> _dropList;
    private int _moveTime1;
    private int _moveTime2;
    private int _restTime;
    private int _diedTIme;
    private int _patrolspeed;
    private int _attackSpeed;
    private int _acceleratedSpeed;
    private int _attackReturnSpeed;
    private int _turnSpeed;

    public int AIID
    {
      get
      {
        return _aIID;
      }
      set
      {
        __isset.aIID = true;
        this._aIID = value;
      }
    }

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

    public int SpottingRadius
    {
      get
      {
        return _spottingRadius;
      }
      set
      {
        __isset.spottingRadius = true;
        this._spottingRadius = value;
      }
    }

    public int AttackRadius
    {
      get
      {
        return _attackRadius;
      }
      set
      {
        __isset.attackRadius = true;
        this._attackRadius = value;
      }
    }

    public List<int> AttackRange
    {
      get
      {
        return _attackRange;
      }
      set
      {
        __isset.attackRange = true;
        this._attackRange = value;
      }
    }

    public List<int> ShootTimes
    {
      get
      {
        return _shootTimes;
      }
      set
      {
        __isset.shootTimes = true;
        this._shootTimes = value;
      }
    }

    public List<int> DropList
    {
      get
      {
        return _dropList;
      }
      set
      {
        __isset.dropList = true;
        this._dropList = value;
      }
    }

    public int MoveTime1
    {
      get
      {
        return _moveTime1;
      }
      set
      {
        __isset.moveTime1 = true;
        this._moveTime1 = value;
      }
    }

    public int MoveTime2
    {
      get
      {
        return _moveTime2;
      }
      set
      {
        __isset.moveTime2 = true;
        this._moveTime2 = value;
      }
    }

    public int RestTime
    {
      get
      {
        return _restTime;
      }
      set
      {
        __isset.restTime = true;
        this._restTime = value;
      }
    }

    public int DiedTIme
    {
      get
      {
        return _diedTIme;
      }
      set
      {
        __isset.diedTIme = true;
        this._diedTIme = value;
      }
    }

    public int Patrolspeed
    {
      get
      {
        return _patrolspeed;
      }
      set
      {
        __isset.patrolspeed = true;
        this._patrolspeed = value;
      }
    }

    public int AttackSpeed
    {
      get
      {
        return _attackSpeed;
      }
      set
      {
        __isset.attackSpeed = true;
        this._attackSpeed = value;
      }
    }

    public int AcceleratedSpeed
    {
      get
      {
        return _acceleratedSpeed;
      }
      set
      {
        __isset.acceleratedSpeed = true;
        this._acceleratedSpeed = value;
      }
    }

    public int AttackReturnSpeed
    {
      get
      {
        return _attackReturnSpeed;
      }
      set
      {
        __isset.attackReturnSpeed = true;
        this._attackReturnSpeed = value;
      }
    }

    public int TurnSpeed
    {
      get
      {
        return _turnSpeed;
      }
      set
      {
        __isset.turnSpeed = true;
        this._turnSpeed = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool aIID;
      public bool asssetPath;
      public bool modelPath;
      public bool spottingRadius;
      public bool attackRadius;
      public bool attackRange;
      public bool shootTimes;
      public bool dropList;
      public bool moveTime1;
      public bool moveTime2;
      public bool restTime;
      public bool diedTIme;
      public bool patrolspeed;
      public bool attackSpeed;
      public bool acceleratedSpeed;
      public bool attackReturnSpeed;
      public bool turnSpeed;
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
                AIID = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.String) {
                AsssetPath = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == Thrift.Protocol.TType.String) {
                ModelPath = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 40:
              if (field.Type == Thrift.Protocol.TType.I32) {
                SpottingRadius = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 50:
              if (field.Type == Thrift.Protocol.TType.I32) {
                AttackRadius = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 60:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  AttackRange = new List<int>();
                  Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                  for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                  {
                    int _elem7;
                    _elem7 = iprot.ReadI32();
                    AttackRange.Add(_elem7);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 70:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  ShootTimes = new List<int>();
                  Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                  for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                  {
                    int _elem10;
                    _elem10 = iprot.ReadI32();
                    ShootTimes.Add(_elem10);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 80:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  DropList = new List<int>();
                  Thrift.Protocol.TList _list11 = iprot.ReadListBegin();
                  for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                  {
                    int _elem13;
                    _elem13 = iprot.ReadI32();
                    DropList.Add(_elem13);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 90:
              if (field.Type == Thrift.Protocol.TType.I32) {
                MoveTime1 = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 100:
              if (field.Type == Thrift.Protocol.TType.I32) {
                MoveTime2 = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 110:
              if (field.Type == Thrift.Protocol.TType.I32) {
                RestTime = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 120:
              if (field.Type == Thrift.Protocol.TType.I32) {
                DiedTIme = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 130:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Patrolspeed = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 140:
              if (field.Type == Thrift.Protocol.TType.I32) {
                AttackSpeed = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 150:
              if (field.Type == Thrift.Protocol.TType.I32) {
                AcceleratedSpeed = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 160:
              if (field.Type == Thrift.Protocol.TType.I32) {
                AttackReturnSpeed = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 170:
              if (field.Type == Thrift.Protocol.TType.I32) {
                TurnSpeed = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CreepConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (__isset.aIID) {
          field.Name = "aIID";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AIID);
          oprot.WriteFieldEnd();
        }
        if (AsssetPath != null && __isset.asssetPath) {
          field.Name = "asssetPath";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AsssetPath);
          oprot.WriteFieldEnd();
        }
        if (ModelPath != null && __isset.modelPath) {
          field.Name = "modelPath";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ModelPath);
          oprot.WriteFieldEnd();
        }
        if (__isset.spottingRadius) {
          field.Name = "spottingRadius";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 40;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SpottingRadius);
          oprot.WriteFieldEnd();
        }
        if (__isset.attackRadius) {
          field.Name = "attackRadius";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 50;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AttackRadius);
          oprot.WriteFieldEnd();
        }
        if (AttackRange != null && __isset.attackRange) {
          field.Name = "attackRange";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 60;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, AttackRange.Count));
            foreach (int _iter14 in AttackRange)
            {
              oprot.WriteI32(_iter14);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (ShootTimes != null && __isset.shootTimes) {
          field.Name = "shootTimes";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 70;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, ShootTimes.Count));
            foreach (int _iter15 in ShootTimes)
            {
              oprot.WriteI32(_iter15);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (DropList != null && __isset.dropList) {
          field.Name = "dropList";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 80;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, DropList.Count));
            foreach (int _iter16 in DropList)
            {
              oprot.WriteI32(_iter16);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.moveTime1) {
          field.Name = "moveTime1";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 90;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MoveTime1);
          oprot.WriteFieldEnd();
        }
        if (__isset.moveTime2) {
          field.Name = "moveTime2";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 100;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MoveTime2);
          oprot.WriteFieldEnd();
        }
        if (__isset.restTime) {
          field.Name = "restTime";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 110;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RestTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.diedTIme) {
          field.Name = "diedTIme";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 120;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DiedTIme);
          oprot.WriteFieldEnd();
        }
        if (__isset.patrolspeed) {
          field.Name = "patrolspeed";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 130;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Patrolspeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.attackSpeed) {
          field.Name = "attackSpeed";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 140;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AttackSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.acceleratedSpeed) {
          field.Name = "acceleratedSpeed";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 150;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AcceleratedSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.attackReturnSpeed) {
          field.Name = "attackReturnSpeed";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 160;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AttackReturnSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.turnSpeed) {
          field.Name = "turnSpeed";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 170;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(TurnSpeed);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CreepConfig(");
      bool __first = true;
      if (__isset.aIID) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AIID: ");
        __sb.Append(AIID);
      }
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
      if (__isset.spottingRadius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpottingRadius: ");
        __sb.Append(SpottingRadius);
      }
      if (__isset.attackRadius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AttackRadius: ");
        __sb.Append(AttackRadius);
      }
      if (AttackRange != null && __isset.attackRange) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AttackRange: ");
        __sb.Append(AttackRange);
      }
      if (ShootTimes != null && __isset.shootTimes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ShootTimes: ");
        __sb.Append(ShootTimes);
      }
      if (DropList != null && __isset.dropList) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DropList: ");
        __sb.Append(DropList);
      }
      if (__isset.moveTime1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MoveTime1: ");
        __sb.Append(MoveTime1);
      }
      if (__isset.moveTime2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MoveTime2: ");
        __sb.Append(MoveTime2);
      }
      if (__isset.restTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RestTime: ");
        __sb.Append(RestTime);
      }
      if (__isset.diedTIme) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DiedTIme: ");
        __sb.Append(DiedTIme);
      }
      if (__isset.patrolspeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Patrolspeed: ");
        __sb.Append(Patrolspeed);
      }
      if (__isset.attackSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AttackSpeed: ");
        __sb.Append(AttackSpeed);
      }
      if (__isset.acceleratedSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AcceleratedSpeed: ");
        __sb.Append(AcceleratedSpeed);
      }
      if (__isset.attackReturnSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AttackReturnSpeed: ");
        __sb.Append(AttackReturnSpeed);
      }
      if (__isset.turnSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TurnSpeed: ");
        __sb.Append(TurnSpeed);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
