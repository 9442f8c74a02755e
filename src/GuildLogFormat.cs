using System;
using System.Collections.Generic;

[System.Serializable]
public class GuildLogFormat
{
	public int id;
	public string logInfo;
	
	public static Dictionary<int, GuildLogFormat> dic = new Dictionary<int, GuildLogFormat>();
	
	public static List<GuildLogFormat> arr = new List<GuildLogFormat>();
	
	public static void Load()
	{
		GuildLogFormat.dic.Clear();
		GuildLogFormat.arr.Clear();
		ConfFact.ReqConf("GuildLogFormat.dk", OnLoaded);
	}

	/// <summary>
	/// Dictionary.Add throws on an id already present, so dic must not hold these ids yet.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (GuildLogFormat me in GuildLogFormat.arr)
		{
			GuildLogFormat.dic.Add(me.id, me);
		}
	}

	private static void OnLoaded(string text)
	{	
		try{
			string line = null;
			string[] fields;
			string[] strs;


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

				for(int localIndex = 0; localIndex < fields.Length; localIndex++)
				{
					fields[localIndex] = fields[localIndex].Replace("\\u2c", ",");
				}

				GuildLogFormat me= new GuildLogFormat();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				// The text is stored untrimmed, unlike the id, so surrounding spaces survive.
				me.logInfo = fields[1];
				GuildLogFormat.dic.Add(me.id, me);
				GuildLogFormat.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
