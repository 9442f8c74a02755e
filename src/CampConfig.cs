/*
 * Loads camp rows from CampConfig.dk into the static dic (by id) and arr (file order). Load clears
 * both tables and registers OnLoaded with ConfFact.ReqConf. OnLoaded decrypts each non-empty line
 * and skips rows whose last cell starts with "1". It then maps the cells in fixed column order
 * onto the fields, and signals ConfFact.OnConfLoaded once every row has parsed. Scalars default to
 * 0 when empty, and list cells become arrays.
 */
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
public class CampConfig
{
    public int id;
    public string desc;
    public double combatParamA;
    public double combatParamB;
    public double combatParamC;
    public int coin;
    public int coinLvEx;
    public int campScore;
    public double heroRate;
    public int[] itemIDs;
    public int[] itemWeigts;
    public int[] heroIDs;
    public int[] heroWeight;
    public string stageIcon;
    public float[] stagePos;
    public string boxIcon;
    public float[] boxPos;
    public int scene;

    /// <summary>
    /// Shared static tables; each row object sits in both dic and arr.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, CampConfig> dic = new System.Collections.Generic.Dictionary<int, CampConfig>();
    public static System.Collections.Generic.List<CampConfig> arr = new System.Collections.Generic.List<CampConfig>();
	

    /// <summary>
    /// Must run before OnLoaded delivers text, because OnLoaded only adds and never clears.
    /// </summary>
    public static void Load()
    {
        dic.Clear();
        arr.Clear();
        ConfFact.ReqConf("CampConfig.dk", OnLoaded);
    }

    /// <summary>
    /// Rebuilds dic from arr; because OnLoaded already filled dic, it has to be cleared first, or
    /// the first repeated id makes dic.Add throw.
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
            // Only '\n' separates rows; blank lines are skipped.
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                line = lines[i];
                if (line.Length <= 0)
                {
                    continue;
                }

                sp = DesUtil.Decrypt(line).Split(',');
                // A row whose last cell begins with "1" is left out entirely, including from arr.
                if (sp.Length > 0 && sp[sp.Length - 1].StartsWith("1"))
                {
                    continue;
                }

                for (int j = 0; j < sp.Length; ++j)
                {
                    sp[j] = sp[j].Replace("\\u2c", ",");
                }
                
                CampConfig v = new CampConfig();
                v.id = Convert.ToInt32(sp[0] == string.Empty ? "0" : sp[0].Trim());
                v.desc = sp[1];
                // The three combat parameters and heroRate use the invariant culture, so "1.25"
                // means one and a quarter on any device locale.
                v.combatParamA = Convert.ToDouble(sp[2] == string.Empty ? "0" : sp[2].Trim(), CultureInfo.InvariantCulture);
                v.combatParamB = Convert.ToDouble(sp[3] == string.Empty ? "0" : sp[3].Trim(), CultureInfo.InvariantCulture);
                v.combatParamC = Convert.ToDouble(sp[4] == string.Empty ? "0" : sp[4].Trim(), CultureInfo.InvariantCulture);
                v.coin = Convert.ToInt32(sp[5] == string.Empty ? "0" : sp[5].Trim());
                v.coinLvEx = Convert.ToInt32(sp[6] == string.Empty ? "0" : sp[6].Trim());
                v.campScore = Convert.ToInt32(sp[7] == string.Empty ? "0" : sp[7].Trim());
                v.heroRate = Convert.ToDouble(sp[8] == string.Empty ? "0" : sp[8].Trim(), CultureInfo.InvariantCulture);
                if (sp[9] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    // Splitting the restored cell: "101,102" gives two ids, while an empty cell
				    // gives a zero-length array.
				    spstr = sp[9].Split(',');
			    }
                v.itemIDs = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.itemIDs[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[10] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[10].Split(',');
			    }
                // itemWeigts is parsed independently of itemIDs; nothing here compares the two
                // lengths.
                v.itemWeigts = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.itemWeigts[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[11] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[11].Split(',');
			    }
                v.heroIDs = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.heroIDs[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[12] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[12].Split(',');
			    }
                // heroWeight likewise is filled separately from heroIDs.
                v.heroWeight = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.heroWeight[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                // Unlike the numeric cells, icon names keep any surrounding spaces.
                v.stageIcon = sp[13];
                if (sp[14] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[14].Split(',');
			    }
                // The array length follows the number of comma-separated parts, so "1.5,2" gives
                // two coordinates and a trailing comma adds a 0.
                v.stagePos = new float[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    // Each coordinate is parsed with the invariant culture, so "0.5" reads the same
				    // whatever the device's locale.
				    v.stagePos[j] = Convert.ToSingle(spstr[j].Trim(), CultureInfo.InvariantCulture);
			    }
                v.boxIcon = sp[15];
                if (sp[16] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[16].Split(',');
			    }
                v.boxPos = new float[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.boxPos[j] = Convert.ToSingle(spstr[j].Trim(), CultureInfo.InvariantCulture);
			    }
                // An empty scene cell gives 0.
                v.scene = Convert.ToInt32(sp[17] == string.Empty ? "0" : sp[17].Trim());
                
                // A duplicate id throws here, before arr.Add, which stops the load at this row.
                dic.Add(v.id, v);
                arr.Add(v);
            }

            ConfFact.OnConfLoaded();
        }
        catch (Exception ex)
        {
            // Logging here replaces the OnConfLoaded signal; the rows added before the failure
            // remain.
            Logger.LogException(ex);
        }
    }





}
