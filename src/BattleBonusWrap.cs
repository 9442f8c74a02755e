/*
 * Serialises battle rewards as two short-counted int arrays followed by a short-counted array of
 * MonsterBonusWrap records. ClientInvoker unpacks it for opcodes 200 and 201.
 */
using System;
using UnityEngine;
using Object = System.Object;

class BattleBonusWrap : Wrapper
{
    public int[] bonusTypes;
    public int[] bonusCounts;
    public MonsterBonusWrap[] monsterBonus;

    public BattleBonusWrap()
    {
    }

    public override void Encode(Packet pack)
    {
        // Null arrays are written as count 0, so a decoded instance holds empty arrays rather than
        // null.
        if (bonusTypes == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)bonusTypes.Length);
            for (int i = 0; i < bonusTypes.Length; ++i)
            {
                pack.PutInt(bonusTypes[i]);
            }
        }
        if (bonusCounts == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)bonusCounts.Length);
            for (int i = 0; i < bonusCounts.Length; ++i)
            {
                pack.PutInt(bonusCounts[i]);
            }
        }
        if (monsterBonus == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)monsterBonus.Length);
            for (int i = 0; i < monsterBonus.Length; ++i)
            {
                // Each MonsterBonusWrap writes its own fields inline after the count. Every
                // element must be non-null, because Encode is called on it directly.
                monsterBonus[i].Encode(pack);
            }
        }
    }

    public override void Decode(Packet pack)
    {
        bonusTypes = new int[pack.GetShort()];
        for (int i = 0; i < bonusTypes.Length; ++i)
        {
            bonusTypes[i] = pack.GetInt();
        }
        bonusCounts = new int[pack.GetShort()];
        for (int i = 0; i < bonusCounts.Length; ++i)
        {
            bonusCounts[i] = pack.GetInt();
        }
        // Slots are filled with new instances before decoding, since the freshly created array
        // holds only nulls.
        monsterBonus = new MonsterBonusWrap[pack.GetShort()];
        for (int i = 0; i < monsterBonus.Length; ++i)
        {
            monsterBonus[i] = new MonsterBonusWrap();
            monsterBonus[i].Decode(pack);
        }
    }
}
