/*
 * Loads a table of numeric constants, each an id, a double value and a text note, into a static
 * lookup keyed by id and a list kept in file order. Load empties both and passes OnLoaded to
 * ConfFact.ReqConf. OnLoaded decrypts and parses the text line by line, and it calls
 * ConfFact.OnConfLoaded only when no line throws.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

[System.Serializable]
public class FightConstParam
{
	public int id;
	public double constparameter;
	public string explanation;
	
	public static Dictionary<int, FightConstParam> dic = new Dictionary<int, FightConstParam>();
	
	public static List<FightConstParam> arr = new List<FightConstParam>();
	
	public static void Load()
	{
		FightConstParam.dic.Clear();
		FightConstParam.arr.Clear();
		ConfFact.ReqConf("FightConstParam.dk", OnLoaded);
	}

	public static void PostInitDic()
	{
		foreach (FightConstParam me in FightConstParam.arr)
		{
			FightConstParam.dic.Add(me.id, me);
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

				// Each stored line is decrypted on its own and then split on commas, so a row
				// needs at least three columns before the index reads below.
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

				FightConstParam me= new FightConstParam();

				//id  常量参数id
				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				//constparameter  常量参数
				me.constparameter = Convert.ToDouble(  (fields[1] == string.Empty) ? "0" : fields[1].Trim(), CultureInfo.InvariantCulture);
				//explanation  说明
				me.explanation = fields[2];
				// Dictionary.Add throws on a repeated id, and the catch then ends the load before
				// this row reaches arr.
				FightConstParam.dic.Add(me.id, me);
				FightConstParam.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
