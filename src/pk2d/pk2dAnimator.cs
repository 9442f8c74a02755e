namespace pk2d
{
	/// <summary>
	/// Names the play modes of Ipk2dAnimator. Only named by this code, so it has no members.
	/// </summary>
	public class pk2dAnimator
	{
		public enum WrapMode
		{
		}
	}
}
