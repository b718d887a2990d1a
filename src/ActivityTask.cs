/*
 * One activity (liveness) task: its counters, how many completions it takes, the points it gives a
 * day and its description message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct for one task row. Every field is a 32-bit integer with field ids 1 to 8 in
/// declaration order, and Read and Write use the same ids. Renaming a property does not change the
/// encoding; changing an id or a type does.
/// </summary>
[Serializable]
public class ActivityTask : TBase
{
    /// <summary>
    /// Backing fields start at 0. A field that is absent from the input keeps 0 and stays unset in
    /// __isset.
    /// </summary>
    private int _ID;
    private int _TaskType;
    private int _CountID;
    private int _RewardCountID;
    private int _CompleteCount;
    private int _ActivityPreDay;
    private int _Desc;
    private int _IsReward;

    /// <summary>
    /// Holds one presence flag per field. The property setters raise the flags and Write consults
    /// them, so only values that were assigned, by code or by Read, are written. Assigning 0 still
    /// counts as set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool TaskType;
        public bool CountID;
        public bool RewardCountID;
        public bool CompleteCount;
        public bool ActivityPreDay;
        public bool Desc;
        public bool IsReward;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public int TaskType
    {
        get { return _TaskType; }
        set { __isset.TaskType = true; _TaskType = value; }
    }

    public int CountID
    {
        get { return _CountID; }
        set { __isset.CountID = true; _CountID = value; }
    }

    public int RewardCountID
    {
        get { return _RewardCountID; }
        set { __isset.RewardCountID = true; _RewardCountID = value; }
    }

    public int CompleteCount
    {
        get { return _CompleteCount; }
        set { __isset.CompleteCount = true; _CompleteCount = value; }
    }

    public int ActivityPreDay
    {
        get { return _ActivityPreDay; }
        set { __isset.ActivityPreDay = true; _ActivityPreDay = value; }
    }

    public int Desc
    {
        get { return _Desc; }
        set { __isset.Desc = true; _Desc = value; }
    }

    public int IsReward
    {
        get { return _IsReward; }
        set { __isset.IsReward = true; _IsReward = value; }
    }

    /// <summary>
    /// Reads fields until the Stop marker, in whatever order they arrive. A known id with the I32
    /// type goes through its setter and marks it set. A known id with another type, or an unknown
    /// id, is skipped whole, so the property keeps its previous value and flag. A repeated id
    /// overwrites the earlier value.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    // The type is checked before reading because reading an I32 from a field
                    // encoded as another type would misalign the stream.
                    if (field.Type == TType.I32)
                    {
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        TaskType = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        CountID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        RewardCountID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        CompleteCount = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        ActivityPreDay = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        Desc = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        IsReward = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Skip consumes the whole value of the field, nested containers included, so the
                // next ReadFieldBegin starts at a field header.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields, in id order 1 to 8, then Stop. A new object with nothing set
    /// writes an empty struct. An object filled by Read writes back exactly the fields it read with
    /// a valid type.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ActivityTask"));
        // One TField is reused; each block resets its name, type and id before WriteFieldBegin.
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        if (__isset.TaskType)
        {
            field.Name = "TaskType";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(TaskType);
            oprot.WriteFieldEnd();
        }
        if (__isset.CountID)
        {
            field.Name = "CountID";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CountID);
            oprot.WriteFieldEnd();
        }
        if (__isset.RewardCountID)
        {
            field.Name = "RewardCountID";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RewardCountID);
            oprot.WriteFieldEnd();
        }
        if (__isset.CompleteCount)
        {
            field.Name = "CompleteCount";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CompleteCount);
            oprot.WriteFieldEnd();
        }
        if (__isset.ActivityPreDay)
        {
            field.Name = "ActivityPreDay";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActivityPreDay);
            oprot.WriteFieldEnd();
        }
        if (__isset.Desc)
        {
            field.Name = "Desc";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Desc);
            oprot.WriteFieldEnd();
        }
        if (__isset.IsReward)
        {
            field.Name = "IsReward";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IsReward);
            oprot.WriteFieldEnd();
        }
        // Stop is what ends the loop in Read; without it, a reader would take whatever follows as
        // more fields.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all eight values whether or not they are set, so an unset field shows as 0 and cannot
    /// be told from a real 0; check __isset for that. Example: a new object with only ID = 3 prints
    /// "ActivityTask(ID: 3,TaskType: 0,CountID: 0,...".
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ActivityTask(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",TaskType: ");
        sb.Append(TaskType);
        sb.Append(",CountID: ");
        sb.Append(CountID);
        sb.Append(",RewardCountID: ");
        sb.Append(RewardCountID);
        sb.Append(",CompleteCount: ");
        sb.Append(CompleteCount);
        sb.Append(",ActivityPreDay: ");
        sb.Append(ActivityPreDay);
        sb.Append(",Desc: ");
        sb.Append(Desc);
        sb.Append(",IsReward: ");
        sb.Append(IsReward);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class ActivityTaskArray : TableArray<ActivityTask>
{
    /// <summary>
    /// Reads and writes the base class's Rows; no rows are stored in this class.
    /// </summary>
    public List<ActivityTask> VActivityTask
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ActivityTaskReader
{
    /// <summary>
    /// Indexes rows by ID into the caller's table. The table, the array and its row list must all
    /// be non-null, or this throws. An ID already present, from before the call or from an earlier
    /// row, keeps its first value, and later rows with that ID are dropped silently. Example: rows
    /// with IDs 5, 7, 5 give two entries, with 5 mapping to the first row.
    /// </summary>
    public static void Array2Hash(ActivityTaskArray vActivityTask, ref Hashtable mapActivityTask)
    {
        foreach (ActivityTask row in vActivityTask.VActivityTask)
        {
            // Keys are boxed ints, so lookups must pass an int; a boxed short or long with the
            // same value is a different key.
            if (!mapActivityTask.Contains(row.ID))
            {
                mapActivityTask.Add(row.ID, row);
            }
        }
    }
}
