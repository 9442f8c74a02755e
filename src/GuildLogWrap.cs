/// <summary>
/// Writes and reads one guild log entry in a fixed order, with no arrays or nesting: a uid, a guild
/// uid, an int log type, a long time and a text string.
/// </summary>
internal class GuildLogWrap : Wrapper
{
	public long uid;

	public long guildUID;

	public int logType;

	public long systime;

	public string logInfo = string.Empty;

	public GuildLogWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.uid);
		pack.PutLong(this.guildUID);
		pack.PutInt(this.logType);
		pack.PutLong(this.systime);
		pack.PutString(this.logInfo);
	}

	public override void Decode(Packet pack)
	{
		this.uid = pack.GetLong();
		this.guildUID = pack.GetLong();
		this.logType = pack.GetInt();
		this.systime = pack.GetLong();
		this.logInfo = pack.GetString();
	}
}
