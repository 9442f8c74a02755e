/*
 * Loads dialogue lines from DialogueConfig.dk into the static dic (by id) and arr (file order).
 * Load clears both tables and registers OnLoaded with ConfFact.ReqConf. OnLoaded parses one row
 * per decrypted line and signals ConfFact.OnConfLoaded only if no exception occurred.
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
public class DialogueConfig
{
    public int id;
    public string desc;
    public bool isHero;
    public bool bRight;
    public int unitID;
    public string text;

    public static System.Collections.Generic.Dictionary<int, DialogueConfig> dic = new System.Collections.Generic.Dictionary<int, DialogueConfig>();
    public static System.Collections.Generic.List<DialogueConfig> arr = new System.Collections.Generic.List<DialogueConfig>();

    /// <summary>
    /// Clearing before the request keeps a reload from mixing rows.
    /// </summary>
    public static void Load()
    {
        dic.Clear();
        arr.Clear();
        ConfFact.ReqConf("DialogueConfig.dk", OnLoaded);
    }

    /// <summary>
    /// Expects dic to be empty; any id already present makes dic.Add throw.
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
                // A row whose last cell starts with "1" is skipped.
                if (sp.Length > 0 && sp[sp.Length - 1].StartsWith("1"))
                {
                    continue;
                }

                for (int j = 0; j < sp.Length; ++j)
                {
                    sp[j] = sp[j].Replace("\\u2c", ",");
                }
                
                DialogueConfig v = new DialogueConfig();
                v.id = Convert.ToInt32(sp[0] == string.Empty ? "0" : sp[0].Trim());
                v.desc = sp[1];
                // True only for a trimmed "1"; all other values are false.
                v.isHero = (sp[2] == string.Empty ? 0 : (sp[2].Trim() == "1" ? 1 : 0)) == 1;
                v.bRight = (sp[3] == string.Empty ? 0 : (sp[3].Trim() == "1" ? 1 : 0)) == 1;
                v.unitID = Convert.ToInt32(sp[4] == string.Empty ? "0" : sp[4].Trim());
                // The spoken text is kept exactly as decoded, without trimming.
                v.text = sp[5];
                
                // A duplicate id throws, ending the load with the earlier rows kept.
                dic.Add(v.id, v);
                arr.Add(v);
            }

            ConfFact.OnConfLoaded();
        }
        catch (Exception ex)
        {
            // Errors are logged, and OnConfLoaded is then not signalled.
            Logger.LogException(ex);
        }
    }





}
