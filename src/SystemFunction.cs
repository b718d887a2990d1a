/*
 * The base config's system funcs: the func groups SystemFunc runs for a course scene (login).
 */
using System.Collections.Generic;
using Thrift.Protocol;

[System.Serializable]
public class SystemFunction : TBase
{
    /// <summary>
    /// Null until it is assigned or until Read meets field 1.
    /// </summary>
    private List<FuncGroupData> _loginFuncGroup;

    public Isset __isset;

    /// <summary>
    /// Assigning null still raises the flag, but Write skips a null list.
    /// </summary>
    public List<FuncGroupData> LoginFuncGroup
    {
        get { return _loginFuncGroup; }
        set
        {
            __isset.loginFuncGroup = true;
            _loginFuncGroup = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool loginFuncGroup;
    }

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
                    // Each time field 1 arrives as a list, a new list is built. Its elements are
                    // read one after another by FuncGroupData.Read, so a header count of 3 yields
                    // exactly three new elements in stream order.
                    if (field.Type == TType.List)
                    {
                        // Assigning through the property raises the flag, and any earlier list is
                        // dropped, not appended to.
                        LoginFuncGroup = new List<FuncGroupData>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            FuncGroupData elem = new FuncGroupData();
                            elem.Read(iprot);
                            LoginFuncGroup.Add(elem);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        // A field 1 that is not a list is skipped, and the current list stays as
                        // it was.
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
        oprot.WriteStructBegin(new TStruct("SystemFunction"));
        TField field = new TField();
        if (LoginFuncGroup != null && __isset.loginFuncGroup)
        {
            field.Name = "loginFuncGroup";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header states the element type, Struct, and the count. The reader relies on that
            // count, so it must equal the number of elements written below.
            oprot.WriteListBegin(new TList(TType.Struct, LoginFuncGroup.Count));
            foreach (FuncGroupData elem in LoginFuncGroup)
            {
                // Each element writes its own full struct, including its own Stop marker.
                elem.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("SystemFunction(");
        sb.Append("LoginFuncGroup: ");
        // Only the element count is shown, or "<null>" when no list is set, never the groups
        // themselves.
        sb.Append((LoginFuncGroup == null ? "<null>" : LoginFuncGroup.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
