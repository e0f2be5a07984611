/*
 * Holds one player input command and moves it to and from a Thrift protocol. Each public property
 * writes a private backing field and raises the matching flag in __isset. Write emits only flagged
 * fields, each under a fixed field ID from 10 to 60. Read parses fields by ID and type and stores
 * them through the same properties, so a decoded command carries the same flags it was sent with.
 * ToString lists the flagged fields in the same order, and implementing LockStep.ICommand lets the
 * command sit in ICommand lists such as BattleInput's queue.
 */
using Communication;
using LockStep;

namespace AutoGen
{
    [System.Serializable]
    public class FrameCommand : global::Thrift.Protocol.TBase , LockStep.ICommand
    {
    /// <summary>
    /// These backing fields should change only through the properties below, because writing them
    /// directly leaves the __isset flag false and Write then skips the value.
    /// </summary>
    private int _operateId;
    private int _type;
    private TVector3 _dir;
    private int _argv1;
    private int _argv2;
    private int _argv3;

    public int OperateId
    {
      get
      {
        return this._operateId;
      }
      set
      {
        // Any assignment marks the field present, even 0, so an explicitly set 0 is serialized
        // while a never-assigned field is left out. The other five setters follow the same rule.
        this.__isset.operateId = true;
        this._operateId = value;
      }
    }

    public int Type
    {
      get
      {
        return this._type;
      }
      set
      {
        this.__isset.type = true;
        this._type = value;
      }
    }

    public TVector3 Dir
    {
      get
      {
        return this._dir;
      }
      set
      {
        this.__isset.dir = true;
        this._dir = value;
      }
    }

    public int Argv1
    {
      get
      {
        return this._argv1;
      }
      set
      {
        this.__isset.argv1 = true;
        this._argv1 = value;
      }
    }

    public int Argv2
    {
      get
      {
        return this._argv2;
      }
      set
      {
        this.__isset.argv2 = true;
        this._argv2 = value;
      }
    }

    public int Argv3
    {
      get
      {
        return this._argv3;
      }
      set
      {
        this.__isset.argv3 = true;
        this._argv3 = value;
      }
    }

    /// <summary>
    /// These per-field presence flags are read by Write and ToString. As a struct its default has
    /// every flag false, so a freshly constructed command writes an empty struct.
    /// </summary>
    public FrameCommand.Isset __isset;

    public FrameCommand()
      : base()
    {
    }

    /// <summary>
    /// Fills this instance from the protocol. It reads field headers until a Stop field and accepts
    /// each known ID only with its expected wire type, skipping anything else, so unknown or
    /// mistyped fields are dropped rather than failing the read. A field seen twice keeps the last
    /// value.
    /// </summary>
    public void Read(global::Thrift.Protocol.TProtocol iprot)
    {
      // The depth counter is raised here and lowered in finally, so it is restored even when a
      // read throws partway through.
      iprot.IncrementRecursionDepth();
      try
      {
        iprot.ReadStructBegin();
        while (true)
        {
          global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == global::Thrift.Protocol.TType.Stop)
            break;
          switch (field.ID)
          {
            case (short)10:
              if (field.Type == global::Thrift.Protocol.TType.I32)
              {
                // Assigning through the property rather than the field sets __isset.operateId, so
                // the value survives a later Write.
                this.OperateId = iprot.ReadI32();
                break;
              }
              else
              {
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
              }
            case (short)20:
              if (field.Type == global::Thrift.Protocol.TType.I32)
              {
                this.Type = iprot.ReadI32();
                break;
              }
              else
              {
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
              }
            case (short)30:
              if (field.Type == global::Thrift.Protocol.TType.Struct)
              {
                // A new TVector3 is created before the nested struct is read, replacing any
                // earlier Dir.
                this.Dir = new TVector3();
                this.Dir.Read(iprot);
                break;
              }
              else
              {
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
              }
            case (short)40:
              if (field.Type == global::Thrift.Protocol.TType.I32)
              {
                this.Argv1 = iprot.ReadI32();
                break;
              }
              else
              {
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
              }
            case (short)50:
              if (field.Type == global::Thrift.Protocol.TType.I32)
              {
                this.Argv2 = iprot.ReadI32();
                break;
              }
              else
              {
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
              }
            case (short)60:
              if (field.Type == global::Thrift.Protocol.TType.I32)
              {
                this.Argv3 = iprot.ReadI32();
                break;
              }
              else
              {
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
              }
            default:
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    /// <summary>
    /// Writes the struct header, then each flagged field in ID order, then the Stop marker and the
    /// struct end. Read depends on that Stop marker to end its loop.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("FrameCommand");
        oprot.WriteStructBegin(struc);
        // One TField object is reused for every field, and each block overwrites its Name, Type
        // and ID before calling WriteFieldBegin.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (this.__isset.operateId)
        {
          field.Name = "operateId";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = (short)10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(this.OperateId);
          oprot.WriteFieldEnd();
        }
        if (this.__isset.type)
        {
          field.Name = "type";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = (short)20;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(this.Type);
          oprot.WriteFieldEnd();
        }
        // Dir is written only when it is both non-null and flagged, so setting Dir to null keeps
        // it off the wire despite the flag.
        if (this.Dir != null)
        {
          if (this.__isset.dir)
          {
            field.Name = "dir";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = (short)30;
            oprot.WriteFieldBegin(field);
            this.Dir.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        if (this.__isset.argv1)
        {
          field.Name = "argv1";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = (short)40;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(this.Argv1);
          oprot.WriteFieldEnd();
        }
        if (this.__isset.argv2)
        {
          field.Name = "argv2";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = (short)50;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(this.Argv2);
          oprot.WriteFieldEnd();
        }
        if (this.__isset.argv3)
        {
          field.Name = "argv3";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = (short)60;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(this.Argv3);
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

    /// <summary>
    /// Builds, for example, "FrameCommand(OperateId: 7, Type: 3)" for a command with only those two
    /// flags set; unflagged fields are left out.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("FrameCommand(");
      // Stays true until the first field is appended, so a ", " separator goes before every field
      // except the first.
      bool flag = true;
      if (this.__isset.operateId)
      {
        if (!flag)
          stringBuilder.Append(", ");
        flag = false;
        stringBuilder.Append("OperateId: ");
        stringBuilder.Append((object)this.OperateId);
      }
      if (this.__isset.type)
      {
        if (!flag)
          stringBuilder.Append(", ");
        flag = false;
        stringBuilder.Append("Type: ");
        stringBuilder.Append((object)this.Type);
      }
      if (this.Dir != null)
      {
        if (this.__isset.dir)
        {
          if (!flag)
            stringBuilder.Append(", ");
          flag = false;
          stringBuilder.Append("Dir: ");
          stringBuilder.Append(this.Dir == null ? (object)"<null>" : (object)this.Dir.ToString());
        }
      }
      if (this.__isset.argv1)
      {
        if (!flag)
          stringBuilder.Append(", ");
        flag = false;
        stringBuilder.Append("Argv1: ");
        stringBuilder.Append((object)this.Argv1);
      }
      if (this.__isset.argv2)
      {
        if (!flag)
          stringBuilder.Append(", ");
        flag = false;
        stringBuilder.Append("Argv2: ");
        stringBuilder.Append((object)this.Argv2);
      }
      if (this.__isset.argv3)
      {
        if (!flag)
          stringBuilder.Append(", ");
        flag = false;
        stringBuilder.Append("Argv3: ");
        stringBuilder.Append((object)this.Argv3);
      }
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Holds one bool per serializable field, named to match the Thrift field names used in Write.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool operateId;
      public bool type;
      public bool dir;
      public bool argv1;
      public bool argv2;
      public bool argv3;
    }
  }
}
