/*
 * Wraps a single BonusWrap. It must be set before Encode, while Decode always creates a fresh one
 * and fills it from the packet.
 */
using System;
using UnityEngine;
using Object = System.Object;

class BattleStartWrap : Wrapper
{
    public BonusWrap bonusWrap;

    public BattleStartWrap()
    {
    }

    public override void Encode(Packet pack)
    {
        bonusWrap.Encode(pack);
    }

    public override void Decode(Packet pack)
    {
        bonusWrap = new BonusWrap();
        bonusWrap.Decode(pack);
    }
}
