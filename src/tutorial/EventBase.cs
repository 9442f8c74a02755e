namespace tutorial
{
    /// <summary>
    /// The event handed to IDisplay.Init. Only named by this code, so it has no members.
    /// </summary>
    public class EventBase
    {
    }
}
