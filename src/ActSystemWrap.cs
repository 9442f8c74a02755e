/*
 * Carries one element of the list that ClientInvoker unpacks for opcode 1301. Its ten scalar
 * fields are serialised in a fixed order: long, int, double, two ints, three longs, a string, a
 * long.
 */
using System;
using UnityEngine;
using Object = System.Object;

class ActSystemWrap : Wrapper
{
	public long uid;

	public int actId;

	public double dropRate;

	public int heroId;

	public int itemId;

	public long startTime;

	public long endTime;

	public long systime;

	public string gmName = String.Empty;

	public long gmUid;

	public ActSystemWrap ()
	{
	}

	public override void Encode (Packet pack)
	{
		pack.PutLong (uid);
		pack.PutInt (actId);
		pack.PutDouble (dropRate);
		pack.PutInt (heroId);
		pack.PutInt (itemId);
		pack.PutLong (startTime);
		pack.PutLong (endTime);
		pack.PutLong (systime);
		pack.PutString (gmName);
		pack.PutLong (gmUid);
	}

	/// <summary>
	/// Decode mirrors Encode field for field, so the order of the calls alone maps the values to
	/// the fields.
	/// </summary>
	public override void Decode (Packet pack)
	{
		uid = pack.GetLong ();
		actId = pack.GetInt ();
		dropRate = pack.GetDouble ();
		heroId = pack.GetInt ();
		itemId = pack.GetInt ();
		startTime = pack.GetLong ();
		endTime = pack.GetLong ();
		systime = pack.GetLong ();
		gmName = pack.GetString ();
		gmUid = pack.GetLong ();
	}
}
