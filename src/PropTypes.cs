using System;
using System.Collections.Generic;

/// <summary>
/// One row of PropTypes.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class PropTypes
{
	public int id;
	
	public static Dictionary<int, PropTypes> dic = new Dictionary<int, PropTypes>();
	
	public static List<PropTypes> arr = new List<PropTypes>();
	
	public static void Load()
	{
		PropTypes.dic.Clear();
		PropTypes.arr.Clear();
		ConfFact.ReqConf("PropTypes.dk", OnLoaded);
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

				PropTypes me= new PropTypes();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				PropTypes.dic.Add(me.id, me);
				PropTypes.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
