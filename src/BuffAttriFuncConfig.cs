using System;
using System.Collections.Generic;

/// <summary>
/// One row of BuffAttriFuncConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BuffAttriFuncConfig
{
	public int id;
	
	public static Dictionary<int, BuffAttriFuncConfig> dic = new Dictionary<int, BuffAttriFuncConfig>();
	
	public static List<BuffAttriFuncConfig> arr = new List<BuffAttriFuncConfig>();
	
	public static void Load()
	{
		BuffAttriFuncConfig.dic.Clear();
		BuffAttriFuncConfig.arr.Clear();
		ConfFact.ReqConf("BuffAttriFuncConfig.dk", OnLoaded);
	}

	private static void OnLoaded(string text)
	{	
		try{
			string line = null;
			string[] fields;


			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++) 
			{
				line = lines[i];
				if(line.Length <= 0)
				{//ignore empty lines
					continue;
				}

				fields = DesUtil.Decrypt(line).Split(',');
				//skip lines whose last item starts with '1'
				if(fields.Length > 0 && fields[fields.Length - 1].StartsWith("1"))
				{
					continue;
				}

				BuffAttriFuncConfig me= new BuffAttriFuncConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BuffAttriFuncConfig.dic.Add(me.id, me);
				BuffAttriFuncConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
