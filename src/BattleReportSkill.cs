/*
 * Serialises one skill entry of a battle report: a timestamp, a uid, a short-counted long array of
 * target uids, a skill id and a caller uid.
 */
using System;
using UnityEngine;
using Object = System.Object;

class BattleReportSkill : Wrapper
{
    public long timestamp;
    public long uid;
    public long[] targetUIDs;
    public int skillID;
    public long callUnitUID;

    public BattleReportSkill()
    {
    }

    public override void Encode(Packet pack)
    {
        pack.PutLong(timestamp);
        pack.PutLong(uid);
        if (targetUIDs == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)targetUIDs.Length);
            for (int i = 0; i < targetUIDs.Length; ++i)
            {
                pack.PutLong(targetUIDs[i]);
            }
        }
        pack.PutInt(skillID);
        pack.PutLong(callUnitUID);
    }

    public override void Decode(Packet pack)
    {
        timestamp = pack.GetLong();
        uid = pack.GetLong();
        // Targets are longs, unlike the int arrays in the other records, so each element is read
        // with GetLong to match PutLong. A count of 0 gives an empty array.
        targetUIDs = new long[pack.GetShort()];
        for (int i = 0; i < targetUIDs.Length; ++i)
        {
            targetUIDs[i] = pack.GetLong();
        }
        skillID = pack.GetInt();
        callUnitUID = pack.GetLong();
    }
}
