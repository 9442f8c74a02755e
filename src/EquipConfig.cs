using System ;
using System . Globalization ;
using System . Collections . Generic ;
using System . Text ;
using System . IO ;
using System . Reflection ;
using System . Linq ;
using UnityEngine ;
using UnityFramework ;
using UnityFramework . Resource ;

[System.Serializable]
public class EquipConfig
{
    public int id;
    public string name;
    public int lvRequred;
    public int[] heroIDs;
    public int[] heroGrades;
    public int[] propIDs;
    public float[] propValues;
    public float[] enchantValues;
    public int[] enchantExps;
    public int[] enchantRetItemIDs;
    public int[] enchantRetItemCounts;
    public int enchantCoinCost;
    public int enchantGoldCost;

    /// <summary>
    /// Shared static tables holding the same row objects.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, EquipConfig> dic = new System.Collections.Generic.Dictionary<int, EquipConfig>();
    public static System.Collections.Generic.List<EquipConfig> arr = new System.Collections.Generic.List<EquipConfig>();

    /// <summary>
    /// Clears first, because OnLoaded only ever adds rows.
    /// </summary>
    public static void Load()
    {
        dic.Clear();
        arr.Clear();
        ConfFact.ReqConf("EquipConfig.dk", OnLoaded);
    }

    /// <summary>
    /// Requires dic to be empty, since OnLoaded already fills it; any id already present makes
    /// dic.Add throw.
    /// </summary>
    public static void PostInitDic()
    {
        foreach (var v in arr)
        {
            dic.Add(v.id, v);
        }
    }

    private static void OnLoaded(string text)
    {
        try
        {
            string line = null;
            
            string[] sp;
			string[] spstr;
            // One row per '\n'-separated line, with empty lines skipped.
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                line = lines[i];
                if (line.Length <= 0)
                {
                    continue;
                }

                sp = DesUtil.Decrypt(line).Split(',');
                // The trailing skip flag drops any row whose last cell starts with "1".
                if (sp.Length > 0 && sp[sp.Length - 1].StartsWith("1"))
                {
                    continue;
                }

                for (int j = 0; j < sp.Length; ++j)
                {
                    sp[j] = sp[j].Replace("\\u2c", ",");
                }
                
                EquipConfig v = new EquipConfig();
                v.id = Convert.ToInt32(sp[0] == string.Empty ? "0" : sp[0].Trim());
                // The name is kept untrimmed.
                v.name = sp[1];
                v.lvRequred = Convert.ToInt32(sp[2] == string.Empty ? "0" : sp[2].Trim());
                if (sp[3] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    // heroIDs and heroGrades are parsed independently; "3,4" gives two entries,
				    // and an empty cell gives none.
				    spstr = sp[3].Split(',');
			    }
                v.heroIDs = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.heroIDs[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[4] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[4].Split(',');
			    }
                v.heroGrades = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.heroGrades[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[5] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[5].Split(',');
			    }
                // propIDs and propValues are each sized by their own cell, and nothing here checks
                // that they match.
                v.propIDs = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.propIDs[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[6] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[6].Split(',');
			    }
                v.propValues = new float[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    // Parsed with the invariant culture: the decimal separator is a dot.
				    v.propValues[j] = Convert.ToSingle(spstr[j].Trim(), CultureInfo.InvariantCulture);
			    }
                if (sp[7] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[7].Split(',');
			    }
                v.enchantValues = new float[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    // As with propValues, empty elements stay 0.
				    v.enchantValues[j] = Convert.ToSingle(spstr[j].Trim(), CultureInfo.InvariantCulture);
			    }
                if (sp[8] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[8].Split(',');
			    }
                v.enchantExps = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.enchantExps[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[9] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[9].Split(',');
			    }
                // The enchant return item ids and counts come from separate cells and are not
                // compared here.
                v.enchantRetItemIDs = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.enchantRetItemIDs[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[10] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[10].Split(',');
			    }
                v.enchantRetItemCounts = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.enchantRetItemCounts[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                // An empty cost cell gives 0.
                v.enchantCoinCost = Convert.ToInt32(sp[11] == string.Empty ? "0" : sp[11].Trim());
                v.enchantGoldCost = Convert.ToInt32(sp[12] == string.Empty ? "0" : sp[12].Trim());
                
                // A duplicate id throws before arr.Add and ends the load.
                dic.Add(v.id, v);
                arr.Add(v);
            }

            ConfFact.OnConfLoaded();
        }
        catch (Exception ex)
        {
            // Rows read before the failure stay in the tables, and OnConfLoaded is skipped.
            Logger.LogException(ex);
        }
    }





}
