/*
 * Loads dialogue groups from DialogureGroupConfig.dk into the static dic and arr. Load clears both
 * tables and registers OnLoaded with ConfFact.ReqConf. OnLoaded turns each decrypted row into an
 * id, an array of dialogue ids and a description, then signals ConfFact.OnConfLoaded once every
 * row has parsed.
 */
using System ;
using System . Collections . Generic ;
using System . Text ;
using System . IO ;
using System . Reflection ;
using System . Linq ;
using UnityEngine ;
using UnityFramework ;
using UnityFramework . Resource ;

[System.Serializable]
public class DialogureGroupConfig
{
    public int id;
    public int[] dialogues;
    public string desc;

    public static System.Collections.Generic.Dictionary<int, DialogureGroupConfig> dic = new System.Collections.Generic.Dictionary<int, DialogureGroupConfig>();
    public static System.Collections.Generic.List<DialogureGroupConfig> arr = new System.Collections.Generic.List<DialogureGroupConfig>();

    /// <summary>
    /// Tables are cleared before the request, so only rows from the next delivery remain.
    /// </summary>
    public static void Load()
    {
        dic.Clear();
        arr.Clear();
        ConfFact.ReqConf("DialogureGroupConfig.dk", OnLoaded);
    }

    /// <summary>
    /// dic must be empty first, since OnLoaded already adds every row there and duplicates make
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
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                line = lines[i];
                if (line.Length <= 0)
                {
                    continue;
                }

                sp = DesUtil.Decrypt(line).Split(',');
                // Rows whose last cell starts with "1" are skipped.
                if (sp.Length > 0 && sp[sp.Length - 1].StartsWith("1"))
                {
                    continue;
                }

                for (int j = 0; j < sp.Length; ++j)
                {
                    sp[j] = sp[j].Replace("\\u2c", ",");
                }
                
                DialogureGroupConfig v = new DialogureGroupConfig();
                v.id = Convert.ToInt32(sp[0] == string.Empty ? "0" : sp[0].Trim());
                if (sp[1] == string.Empty)
			    {
				    spstr = new string[0];
			    }
			    else
			    {
				    spstr = sp[1].Split(',');
			    }
                v.dialogues = new int[spstr.Length];
			    for (int j = 0; j < spstr.Length; j++)
			    {
				    if (spstr[j] == string.Empty) continue;
				    // Empty elements stay 0.
				    v.dialogues[j] = Convert.ToInt32(spstr[j].Trim());
			    }
                v.desc = sp[2];
                
                // A duplicate id throws here, so that row never reaches arr.
                dic.Add(v.id, v);
                arr.Add(v);
            }

            ConfFact.OnConfLoaded();
        }
        catch (Exception ex)
        {
            // Any parse error ends the load here; OnConfLoaded is not called.
            Logger.LogException(ex);
        }
    }





}
