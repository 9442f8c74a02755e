/*
 * Serialises one grade of an activity: five int arrays, then a title string, two ints and a bool.
 * Each array is written as a short count followed by that many ints. ActivityWrap encodes an array
 * of these, and ClientInvoker unpacks a single one for opcode 992.
 */
using System;
using UnityEngine;
using Object = System.Object;

class ActivityGradeWrap : Wrapper
{
    public int[] bonusTypes;
    public int[] bonusCounts;
    public int[] itemIDs;
    public int[] itemCounts;
    public int[] heroIDs;
    public string title = String.Empty;
    public int condition;
    public int progress;
    public bool finished;

    public ActivityGradeWrap()
    {
    }

    public override void Encode(Packet pack)
    {
        // A null array is written as count 0, so after a round trip it comes back as an empty
        // array, never null.
        if (bonusTypes == null)
            pack.PutShort(0);
        else
        {
            // The count goes out as a short before the elements, and Decode reads that short to
            // size the array it then fills.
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
        if (itemIDs == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)itemIDs.Length);
            for (int i = 0; i < itemIDs.Length; ++i)
            {
                pack.PutInt(itemIDs[i]);
            }
        }
        if (itemCounts == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)itemCounts.Length);
            for (int i = 0; i < itemCounts.Length; ++i)
            {
                pack.PutInt(itemCounts[i]);
            }
        }
        if (heroIDs == null)
            pack.PutShort(0);
        else
        {
            pack.PutShort((short)heroIDs.Length);
            for (int i = 0; i < heroIDs.Length; ++i)
            {
                pack.PutInt(heroIDs[i]);
            }
        }
        pack.PutString(title);
        pack.PutInt(condition);
        pack.PutInt(progress);
        pack.PutBool(finished);
    }

    public override void Decode(Packet pack)
    {
        // Each array is allocated from the count just read, and a count of 0 skips the loop. For
        // example, short 2, int, int, short 0 gives bonusTypes two entries and bonusCounts none,
        // and the next read is itemIDs' count.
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
        itemIDs = new int[pack.GetShort()];
        for (int i = 0; i < itemIDs.Length; ++i)
        {
            itemIDs[i] = pack.GetInt();
        }
        itemCounts = new int[pack.GetShort()];
        for (int i = 0; i < itemCounts.Length; ++i)
        {
            itemCounts[i] = pack.GetInt();
        }
        heroIDs = new int[pack.GetShort()];
        for (int i = 0; i < heroIDs.Length; ++i)
        {
            heroIDs[i] = pack.GetInt();
        }
        // The scalars follow all five arrays in both methods, so every array must be fully
        // consumed before title is read.
        title = pack.GetString();
        condition = pack.GetInt();
        progress = pack.GetInt();
        finished = pack.GetBool();
    }
}
