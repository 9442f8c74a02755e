/*
 * Loads bullet rows from BulletConfig.dk into two static tables. Load empties dic and arr and
 * passes the file name and OnLoaded to ConfFact.ReqConf. OnLoaded receives the file text, decrypts
 * each line, and splits it into cells. It fills one BulletConfig per row and records it both in
 * dic, keyed by id, and in arr, in file order. ConfFact.OnConfLoaded is signalled only after every
 * line parses. Otherwise the exception is logged and the rows parsed before it stay in the tables.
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
public class BulletConfig
{
    public int id;
    public int bulletTypeId;
    public string desc;
    public bool isAdvanceBullet;
    public int targetSelectorId;
    public bool[] passTriggerHurt;
    public int[] trajectoryIds;
    public int bulletTargetType;
    public int triggerBombDis;
    public int beHitId;
    public int resAniId;
    public int[] bulletAttachResAniIds;
    public int[] impSkillIds;
    public bool destroyBullet;
    public bool desBulletInUnitDead;
    public int anchorType;
    public bool traWall;
    public bool forbidShadowY;
    public double triggerTimer;

    /// <summary>
    /// Both tables are static, so every caller shares the same rows; dic gives lookup by id and arr
    /// keeps file order.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, BulletConfig> dic = new System.Collections.Generic.Dictionary<int, BulletConfig>();
    public static System.Collections.Generic.List<BulletConfig> arr = new System.Collections.Generic.List<BulletConfig>();

    /// <summary>
    /// Clearing before the request means a reload never mixes old rows with new ones.
    /// </summary>
    public static void Load()
    {
        dic.Clear();
        arr.Clear();
        ConfFact.ReqConf("BulletConfig.dk", OnLoaded);
    }

    /// <summary>
    /// Adds every arr entry to dic by id. OnLoaded already fills dic, so dic must be empty when
    /// this runs; otherwise dic.Add throws on the first id already present.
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
            // Lines are split on '\n' only; an empty line, such as the one after a trailing
            // newline, is skipped below.
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                line = lines[i];
                if (line.Length <= 0)
                {
                    continue;
                }

                // Each line is decrypted on its own, and its cells are then split on commas.
                sp = DesUtil.Decrypt(line).Split(',');
                // The last cell acts as a skip flag, so any row whose last cell starts with "1"
                // (for example "1" or "10") is dropped unparsed. Split always returns at least one
                // element, so this index is always valid.
                if (sp.Length > 0 && sp[sp.Length - 1].StartsWith("1"))
                {
                    continue;
                }

                for (int j = 0; j < sp.Length; ++j)
                {
                    sp[j] = sp[j].Replace("\\u2c", ",");
                }
                
                BulletConfig v = new BulletConfig();
                v.id = Convert.ToInt32(sp[0] == string.Empty ? "0" : sp[0].Trim());
                v.bulletTypeId = Convert.ToInt32(sp[1] == string.Empty ? "0" : sp[1].Trim());
                v.desc = sp[2];
                // A flag is true only when the trimmed cell is exactly "1"; an empty cell, "0",
                // "true" or anything else gives false.
                v.isAdvanceBullet = (sp[3] == string.Empty ? 0 : (sp[3].Trim() == "1" ? 1 : 0)) == 1;
                v.targetSelectorId = Convert.ToInt32(sp[4] == string.Empty ? "0" : sp[4].Trim());
                if (sp[5] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    // An empty list cell gives a zero-length array, not an array holding one
				    // default value.
				    spstr = sp[5].Split(',');
			    }
                v.passTriggerHurt = new bool[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    // Empty elements keep the default false, so "1,,1" gives [true, false, true].
				    v.passTriggerHurt[j] = spstr[j].Trim() == "1" ? true : false;
			    }
                if (sp[6] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[6].Split(',');
			    }
                v.trajectoryIds = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.trajectoryIds[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                v.bulletTargetType = Convert.ToInt32(sp[7] == string.Empty ? "0" : sp[7].Trim());
                v.triggerBombDis = Convert.ToInt32(sp[8] == string.Empty ? "0" : sp[8].Trim());
                v.beHitId = Convert.ToInt32(sp[9] == string.Empty ? "0" : sp[9].Trim());
                v.resAniId = Convert.ToInt32(sp[10] == string.Empty ? "0" : sp[10].Trim());
                if (sp[11] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[11].Split(',');
			    }
                v.bulletAttachResAniIds = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.bulletAttachResAniIds[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                if (sp[12] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[12].Split(',');
			    }
                v.impSkillIds = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    v.impSkillIds[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                v.destroyBullet = (sp[13] == string.Empty ? 0 : (sp[13].Trim() == "1" ? 1 : 0)) == 1;
                v.desBulletInUnitDead = (sp[14] == string.Empty ? 0 : (sp[14].Trim() == "1" ? 1 : 0)) == 1;
                v.anchorType = Convert.ToInt32(sp[15] == string.Empty ? "0" : sp[15].Trim());
                v.traWall = (sp[16] == string.Empty ? 0 : (sp[16].Trim() == "1" ? 1 : 0)) == 1;
                v.forbidShadowY = (sp[17] == string.Empty ? 0 : (sp[17].Trim() == "1" ? 1 : 0)) == 1;
                // Parsed with the invariant culture, so the decimal separator is a dot; an empty
                // cell gives 0.
                v.triggerTimer = Convert.ToDouble(sp[18] == string.Empty ? "0" : sp[18].Trim(), CultureInfo.InvariantCulture);
                
                // A duplicate id makes dic.Add throw before arr.Add runs, so neither table gets
                // that row and the remaining lines are not read.
                dic.Add(v.id, v);
                arr.Add(v);
            }

            ConfFact.OnConfLoaded();
        }
        catch (Exception ex)
        {
            // Any bad row lands here, whether it has too few cells, non-numeric text or a
            // duplicate id; OnConfLoaded is then not called.
            Logger.LogException(ex);
        }
    }





}
