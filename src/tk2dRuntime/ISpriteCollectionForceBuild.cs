/*
 * Declares a bool test of whether a given tk2dSpriteCollectionData is used, paired with a
 * parameterless ForceBuild.
 */
namespace tk2dRuntime
{

    /// <summary>
    /// 某些动画需要重新rebuild，在调用AnimatedUISprite的ForceBuild（）前，请核实是否为该spriteCollection。
    /// 因为基本上为是否为该spriteCollection的check.
    /// </summary>
    public interface ISpriteCollectionForceBuild
    {
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();

    }
}
