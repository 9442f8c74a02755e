/*
 * Records one effect entry of a battle report: a timestamp, three ids, four HP/EP doubles, two
 * ints and a short-counted array of buff ids. BattleReport writes a list of these after its skill
 * entries.
 */
using System;
using UnityEngine;
using Object = System.Object;

class BattleReportEffect : Wrapper
{
    public long timestamp;
    public long uid;
    public long srcUID;
    public int srcSkillImplID;
    public double curHP;
    public double curEP;
    public double srcCurHP;
    public double srcCurEP;
    public int srcBuffID;
    public int effectState;
    public int[] buffIDs;

    public BattleReportEffect()
    {
    }

    public override void Encode(Packet pack)
    {
        pack.PutLong(timestamp);
        pack.PutLong(uid);
        pack.PutLong(srcUID);
        pack.PutInt(srcSkillImplID);
        pack.PutDouble(curHP);
        pack.PutDouble(curEP);
        pack.PutDouble(srcCurHP);
        pack.PutDouble(srcCurEP);
        pack.PutInt(srcBuffID);
        pack.PutInt(effectState);
        // A null buffIDs is written as count 0 and therefore decodes as an empty array.
        if (buffIDs == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)buffIDs.Length);
            for (int i = 0; i < buffIDs.Length; ++i)
            {
                pack.PutInt(buffIDs[i]);
            }
        }
    }

    public override void Decode(Packet pack)
    {
        timestamp = pack.GetLong();
        uid = pack.GetLong();
        srcUID = pack.GetLong();
        srcSkillImplID = pack.GetInt();
        curHP = pack.GetDouble();
        curEP = pack.GetDouble();
        srcCurHP = pack.GetDouble();
        srcCurEP = pack.GetDouble();
        srcBuffID = pack.GetInt();
        effectState = pack.GetInt();
        // buffIDs comes last in both methods, so its count is the final short this record reads
        // before the next effect entry starts.
        buffIDs = new int[pack.GetShort()];
        for (int i = 0; i < buffIDs.Length; ++i)
        {
            buffIDs[i] = pack.GetInt();
        }
    }
}
