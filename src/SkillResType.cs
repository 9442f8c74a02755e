/// <summary>
/// Values start at 1 and pick the loader for a skill resource.
/// </summary>
internal enum SkillResType
{
    FxAni = 1,   // fx资源，特效
    Tk2dAni = 2,  // tk2d动画资源
    Tk2dColl = 3,  // 碰撞盒子资源
}
