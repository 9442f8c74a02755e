// Stand-in for the tk2d sprite library, which cannot be had here. The code only names this type;
// nothing calls into it.
public class tk2dSpriteCollectionData
{
}
