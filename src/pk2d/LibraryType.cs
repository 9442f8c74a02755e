/*
 * Three library kinds numbered 0 to 2, with TK2D as the default.
 */
namespace pk2d
{
    public enum LibraryType
    {
        TK2D,
        Native2D,
        SmoothMove2D,
    }
}
