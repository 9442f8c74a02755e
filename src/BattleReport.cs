/*
 * Serialises a full battle report: a BattleReportInfo header, then short-counted arrays of
 * BattleReportSkill and BattleReportEffect entries, each nested type writing its own bytes.
 * ClientInvoker unpacks one for opcode 402 and reads a long and a bool right after it. This Decode
 * must therefore consume exactly what Encode wrote.
 */
using System;
using UnityEngine;
using Object = System.Object;

class BattleReport : Wrapper
{
    public BattleReportInfo info;
    public BattleReportSkill[] reportSkills;
    public BattleReportEffect[] reportEffect;

    public BattleReport()
    {
    }

    public override void Encode(Packet pack)
    {
        // info has no null check, so it must be set before Encode runs; Decode always creates it.
        info.Encode(pack);
        if (reportSkills == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)reportSkills.Length);
            for (int i = 0; i < reportSkills.Length; ++i)
            {
                reportSkills[i].Encode(pack);
            }
        }
        if (reportEffect == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)reportEffect.Length);
            for (int i = 0; i < reportEffect.Length; ++i)
            {
                reportEffect[i].Encode(pack);
            }
        }
    }

    public override void Decode(Packet pack)
    {
        info = new BattleReportInfo();
        info.Decode(pack);
        reportSkills = new BattleReportSkill[pack.GetShort()];
        for (int i = 0; i < reportSkills.Length; ++i)
        {
            reportSkills[i] = new BattleReportSkill();
            reportSkills[i].Decode(pack);
        }
        reportEffect = new BattleReportEffect[pack.GetShort()];
        for (int i = 0; i < reportEffect.Length; ++i)
        {
            reportEffect[i] = new BattleReportEffect();
            reportEffect[i].Decode(pack);
        }
    }
}
