/*
 * Serialises an arena entry: eight scalar fields followed by a short-counted array of HeroWrap,
 * each encoded by HeroWrap itself. BattleReportInfo embeds two of these, and ClientInvoker unpacks
 * single ones and arrays for the arena opcodes.
 */
using System;
using UnityEngine;
using Object = System.Object;

class ArenaWrap : Wrapper
{
    public long uid;
    public string name = String.Empty;
    public string icon = String.Empty;
    public int level;
    public int rank;
    public int maxRank;
    public int win;
    public int total;
    public HeroWrap[] heros;

    public ArenaWrap()
    {
    }

    public override void Encode(Packet pack)
    {
        pack.PutLong(uid);
        pack.PutString(name);
        pack.PutString(icon);
        pack.PutInt(level);
        pack.PutInt(rank);
        pack.PutInt(maxRank);
        pack.PutInt(win);
        pack.PutInt(total);
        if (heros == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)heros.Length);
            for (int i = 0; i < heros.Length; ++i)
            {
                heros[i].Encode(pack);
            }
        }
    }

    public override void Decode(Packet pack)
    {
        uid = pack.GetLong();
        name = pack.GetString();
        icon = pack.GetString();
        level = pack.GetInt();
        rank = pack.GetInt();
        maxRank = pack.GetInt();
        win = pack.GetInt();
        total = pack.GetInt();
        // The hero count is read right after total. Each HeroWrap then decodes its own bytes, so
        // HeroWrap's layout decides where the next value in the packet begins.
        heros = new HeroWrap[pack.GetShort()];
        for (int i = 0; i < heros.Length; ++i)
        {
            heros[i] = new HeroWrap();
            heros[i].Decode(pack);
        }
    }
}
