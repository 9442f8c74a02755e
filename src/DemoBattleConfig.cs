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
public class DemoBattleConfig
{
    public int id;
    public int leftRobotTeam;
    public int RightRobotTeam;
    public string scene;
    public int[] tutorialID;
    public int endBattleTutorialID;
    public float[] epAddTicks;
    public int[] epAddPoints;
    public int[] epAddHeroIDs;

    /// <summary>
    /// Static and shared; dic is keyed by id, and arr keeps the order of the file.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, DemoBattleConfig> dic = new System.Collections.Generic.Dictionary<int, DemoBattleConfig>();
    public static System.Collections.Generic.List<DemoBattleConfig> arr = new System.Collections.Generic.List<DemoBattleConfig>();

    /// <summary>
    /// Clears first, so the tables hold only rows from the next delivery of the file.
    /// </summary>
    public static void Load()
    {
        dic.Clear();
        arr.Clear();
        ConfFact.ReqConf("DemoBattleConfig.dk", OnLoaded);
    }

    /// <summary>
    /// Adds every arr entry to dic by id; dic must be empty beforehand, or dic.Add throws on an id
    /// already present.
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
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                line = lines[i];
                if (line.Length <= 0)
                {
                    continue;
                }

                // Each line is decrypted separately before splitting, so a blank line never
                // reaches the decryptor.
                sp = DesUtil.Decrypt(line).Split(',');
                // Rows whose final cell starts with "1" are skipped before any column is read.
                if (sp.Length > 0 && sp[sp.Length - 1].StartsWith("1"))
                {
                    continue;
                }

                for (int j = 0; j < sp.Length; ++j)
                {
                    sp[j] = sp[j].Replace("\\u2c", ",");
                }
                
                DemoBattleConfig v = new DemoBattleConfig();
                v.id = Convert.ToInt32(sp[0] == string.Empty ? "0" : sp[0].Trim());
                v.leftRobotTeam = Convert.ToInt32(sp[1] == string.Empty ? "0" : sp[1].Trim());
                v.RightRobotTeam = Convert.ToInt32(sp[2] == string.Empty ? "0" : sp[2].Trim());
                // The scene name is kept untrimmed, with escaped commas restored.
                v.scene = sp[3];
                if (sp[4] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    // An empty cell gives a zero-length array; "5,,7" gives [5, 0, 7].
				    spstr = sp[4].Split(',');
			    }
                v.tutorialID = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.tutorialID[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                v.endBattleTutorialID = Convert.ToInt32(sp[5] == string.Empty ? "0" : sp[5].Trim());
                if (sp[6] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[6].Split(',');
			    }
                // The three ep arrays are parsed separately, and their lengths are not compared
                // here.
                v.epAddTicks = new float[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    // An empty element leaves 0 at that index, so "1.5,,3" gives [1.5, 0, 3].
				    // Values are parsed with the invariant culture.
				    if (spstr[j] == string.Empty) continue;
				    v.epAddTicks[j] = Convert.ToSingle(spstr[j].Trim(), CultureInfo.InvariantCulture);
			    }
                if (sp[7] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[7].Split(',');
			    }
                v.epAddPoints = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.epAddPoints[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[8] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[8].Split(',');
			    }
                v.epAddHeroIDs = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.epAddHeroIDs[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                
                // A repeated id throws in dic.Add, and the catch ends the load at this row.
                dic.Add(v.id, v);
                arr.Add(v);
            }

            ConfFact.OnConfLoaded();
        }
        catch (Exception ex)
        {
            // On any exception OnConfLoaded is not called, and earlier rows stay loaded.
            Logger.LogException(ex);
        }
    }





}
