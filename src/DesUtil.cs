/// <summary>
/// Each table line passes through Decrypt. The tables' DES layer hides the product's own resources
/// from a reader, and by the owner's rule no working decoder is written for it: Decrypt returns the
/// line unchanged, so the shipped and test tables are plain lines.
/// </summary>
public class DesUtil
{
    public static string Decrypt(string line)
    {
        return line;
    }
}
