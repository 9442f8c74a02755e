/// <summary>
/// Writes and reads a shop entry as five fields in a fixed order: a long uid, then four ints for
/// the item, award type, count and price, with no arrays or strings.
/// </summary>
internal class CommodityWrap : Wrapper
{
	public long uid;

	public int item_id;

	public int award_type;

	public int counts;

	public int price;

	public CommodityWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.uid);
		pack.PutInt(this.item_id);
		pack.PutInt(this.award_type);
		pack.PutInt(this.counts);
		pack.PutInt(this.price);
	}

	public override void Decode(Packet pack)
	{
		this.uid = pack.GetLong();
		this.item_id = pack.GetInt();
		this.award_type = pack.GetInt();
		this.counts = pack.GetInt();
		this.price = pack.GetInt();
	}
}
