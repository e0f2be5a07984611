using System.Collections.Generic;

namespace Config {
  #if !SILVERLIGHT && !NETCF
  [global::System.Serializable]
  #endif
  public class ShapechangerBornConfig : Thrift.Protocol.TBase
  {

    private List<int> _bornPos;
    private int _deformId;

    public List<int> BornPos
    {
      get
      {
        return _bornPos;
      }
      set
      {
        __isset.bornPos = true;
        this._bornPos = value;
      }
    }

    public int DeformId
    {
      get
      {
        return _deformId;
      }
      set
      {
        __isset.deformId = true;
        this._deformId = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !NETCF
    [global::System.Serializable]
    #endif
    public struct Isset {
      public bool bornPos;
      public bool deformId;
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  BornPos = new List<int>();
                  Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                  for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                  {
                    int _elem7;
                    _elem7 = iprot.ReadI32();
                    BornPos.Add(_elem7);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == Thrift.Protocol.TType.I32) {
                DeformId = iprot.ReadI32();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShapechangerBornConfig");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (BornPos != null && __isset.bornPos) {
          field.Name = "bornPos";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, BornPos.Count));
            foreach (int _iter8 in BornPos)
            {
              oprot.WriteI32(_iter8);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.deformId) {
          field.Name = "deformId";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DeformId);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShapechangerBornConfig(");
      bool __first = true;
      if (BornPos != null && __isset.bornPos) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BornPos: ");
        __sb.Append(BornPos);
      }
      if (__isset.deformId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeformId: ");
        __sb.Append(DeformId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
