/*
 * Fifteen tutorial event kinds numbered 0 to 14 in declaration order, so inserting one renumbers
 * every member after it.
 */
namespace tutorial
{
    public enum EventType
    {
        Default,
        NextWave,
        HeroSkillActive,
        HeroCanEquip,
        HeroCanGradeUP,
        MissionFinish,
        PrevioutTutorialFinish,
        BattleStart,
        BattleEnd,
        WaveStart,
        HeroCanCall,
        EquipCanEnhance,
        FBEnable,
        HeroCanStarUP,
        ValidEquipForHero
    }
}
