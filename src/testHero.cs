using System;
using System.Collections.Generic;

/// <summary>
/// One row of testHero.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class testHero
{
	public int id;
	
	public static Dictionary<int, testHero> dic = new Dictionary<int, testHero>();
	
	public static List<testHero> arr = new List<testHero>();
	
	public static void Load()
	{
		testHero.dic.Clear();
		testHero.arr.Clear();
		ConfFact.ReqConf("testHero.dk", OnLoaded);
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

				testHero me= new testHero();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				testHero.dic.Add(me.id, me);
				testHero.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
