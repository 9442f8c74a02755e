/*
 * Serialises an activity: a uid, three strings, three ints, a time range and an enabled flag, then
 * a nested array of ActivityGradeWrap. ClientInvoker unpacks an array of these for opcode 991.
 */
using System;
using UnityEngine;
using Object = System.Object;

class ActivityWrap : Wrapper
{
    public long uid;
    public string title = String.Empty;
    public string content = String.Empty;
    public string icon = String.Empty;
    public int hot;
    public int activityType;
    public int type;
    public long startTime;
    public long endTime;
    public bool enabled;
    public ActivityGradeWrap[] activityGrade;

    public ActivityWrap()
    {
    }

    public override void Encode(Packet pack)
    {
        pack.PutLong(uid);
        pack.PutString(title);
        pack.PutString(content);
        pack.PutString(icon);
        pack.PutInt(hot);
        pack.PutInt(activityType);
        pack.PutInt(type);
        pack.PutLong(startTime);
        pack.PutLong(endTime);
        pack.PutBool(enabled);
        // Grades are prefixed by a short count and each writes its own bytes through
        // ActivityGradeWrap.Encode. A null array becomes count 0, but every element of a non-null
        // array must be set, since Encode is called on it directly.
        if (activityGrade == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)activityGrade.Length);
            for (int i = 0; i < activityGrade.Length; ++i)
            {
                activityGrade[i].Encode(pack);
            }
        }
    }

    public override void Decode(Packet pack)
    {
        uid = pack.GetLong();
        title = pack.GetString();
        content = pack.GetString();
        icon = pack.GetString();
        hot = pack.GetInt();
        activityType = pack.GetInt();
        type = pack.GetInt();
        startTime = pack.GetLong();
        endTime = pack.GetLong();
        enabled = pack.GetBool();
        activityGrade = new ActivityGradeWrap[pack.GetShort()];
        for (int i = 0; i < activityGrade.Length; ++i)
        {
            // Each slot gets a fresh instance before Decode, because the new array holds only
            // nulls.
            activityGrade[i] = new ActivityGradeWrap();
            activityGrade[i].Decode(pack);
        }
    }
}
