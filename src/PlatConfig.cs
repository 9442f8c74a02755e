/// <summary>
/// Names the pay result handed to IPlatFuncs' pay callback. Only named by this code, so it has no
/// members.
/// </summary>
internal class PlatConfig
{
    public class PayResult
    {
    }
}
