/*
 * Serialises a battle report header: a uid, left and right ArenaWrap teams encoded inline, a bool
 * for whether the left side won, and a time value.
 */
using System;
using UnityEngine;
using Object = System.Object;

class BattleReportInfo : Wrapper
{
    public long uid;
    public ArenaWrap leftTeam;
    public ArenaWrap rightTeam;
    public bool isLeftWin;
    public long sysTime;

    public BattleReportInfo()
    {
    }

    public override void Encode(Packet pack)
    {
        pack.PutLong(uid);
        // Both teams must be non-null before Encode; Decode always creates them.
        leftTeam.Encode(pack);
        rightTeam.Encode(pack);
        pack.PutBool(isLeftWin);
        pack.PutLong(sysTime);
    }

    public override void Decode(Packet pack)
    {
        uid = pack.GetLong();
        leftTeam = new ArenaWrap();
        leftTeam.Decode(pack);
        rightTeam = new ArenaWrap();
        rightTeam.Decode(pack);
        isLeftWin = pack.GetBool();
        sysTime = pack.GetLong();
    }
}
