/*
 * Client config: the three robot dancer strengths.
 */
using Thrift.Protocol;

[System.Serializable]
public class OfflineRobot : TBase
{
    /// <summary>
    /// Nested RobotRatio structs, sent as fields 1, 2 and 3.
    /// </summary>
    private RobotRatio _robotGenius;
    private RobotRatio _robotEveryman;
    private RobotRatio _robotFoolish;

    /// <summary>
    /// Presence flags; since these fields hold objects, a flag here can be set while the field is
    /// null.
    /// </summary>
    public Isset __isset;

    public RobotRatio robotGenius
    {
        get { return _robotGenius; }
        // Flags the field on any assignment, null included.
        set
        {
            __isset.robotGenius = true;
            _robotGenius = value;
        }
    }

    public RobotRatio robotEveryman
    {
        get { return _robotEveryman; }
        set
        {
            __isset.robotEveryman = true;
            _robotEveryman = value;
        }
    }

    public RobotRatio robotFoolish
    {
        get { return _robotFoolish; }
        set
        {
            __isset.robotFoolish = true;
            _robotFoolish = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool robotGenius;
        public bool robotEveryman;
        public bool robotFoolish;
    }

    /// <summary>
    /// Each of fields 1 to 3, if it is a struct, gets a fresh RobotRatio that reads itself from the
    /// same protocol, and a repeated ID replaces the earlier object. Other types and IDs are
    /// skipped.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.Struct)
                    {
                        // The new object is assigned before its Read runs, so the flag is set even
                        // if reading it then fails.
                        robotGenius = new RobotRatio();
                        robotGenius.Read(iprot);
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.Struct)
                    {
                        robotEveryman = new RobotRatio();
                        robotEveryman.Read(iprot);
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.Struct)
                    {
                        robotFoolish = new RobotRatio();
                        robotFoolish.Read(iprot);
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("OfflineRobot"));
        TField field = new TField();
        // Only the flag is checked, not null, so a flagged field must hold an object when Write
        // runs, or the nested Write call has nothing to call on.
        if (__isset.robotGenius)
        {
            field.Name = "robotGenius";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The nested struct writes its own begin, fields and stop inside this field's begin
            // and end.
            robotGenius.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (__isset.robotEveryman)
        {
            field.Name = "robotEveryman";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            robotEveryman.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (__isset.robotFoolish)
        {
            field.Name = "robotFoolish";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            robotFoolish.Write(oprot);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Nested values are appended through their own ToString; a null one adds nothing after its
    /// label.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("OfflineRobot(");
        sb.Append("robotGenius: ");
        sb.Append(robotGenius);
        sb.Append(",robotEveryman: ");
        sb.Append(robotEveryman);
        sb.Append(",robotFoolish: ");
        sb.Append(robotFoolish);
        sb.Append(")");
        return sb.ToString();
    }
}
