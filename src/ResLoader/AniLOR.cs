namespace ResLoader
{
    /// <summary>
    /// Facing and flip combine into four values: 0 and 1 are not flipped, 2 and 3 are flipped.
    /// </summary>
    public enum AniLOR
    {
        /// <summary>
        /// 左朝向，不翻转
        /// </summary>
        LeftRotation=0,
        /// <summary>
        /// 右朝向，不翻转
        /// </summary>
        RightRotation =1,
        /// <summary>
        /// 左朝向，翻转
        /// </summary>
        LeftReflect = 2,
        /// <summary>
        /// 右朝向，翻转
        /// </summary>
        RightReflect = 3
    }
}
