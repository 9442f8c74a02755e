/*
 * Declares incoming notifications as void methods that carry state to an implementation. They
 * cover account login and errors, currencies, level and VIP, daily counters and guild status. They
 * also deliver batches of heroes, items, PVE groups, teams, mail, tasks, shops, runes and guild
 * records. Batches arrive as arrays, so one call can carry many records or none. Many counters
 * come as an int count paired with a long time. Every member returns void, so nothing flows back
 * through these calls.
 */
using System;

internal interface ClientInterface
{
    void PlayerAuth(String account);


    /// <summary>
    /// PlayerLogin, PlayerEnterCreate and PlayerReconnect all receive a FullPlayerWrap. PlayerAuth
    /// gets only the account string, and PlayerAuthError only an int status.
    /// </summary>
    void PlayerLogin(FullPlayerWrap wrap);

    void PlayerAuthError(int status);

    void PlayerEnterCreate(FullPlayerWrap wrap);

    void PlayerError(String errorMsg);

    void PlayerReconnect(FullPlayerWrap wrap);

    /// <summary>
    /// Gold and coin are long, while level, experience and VIP values are int.
    /// </summary>
    void PlayerUpdateGold(long gold);

    void PlayerUpdateCoin(long coin);

    void PlayerUpdateLevelExp(int level, int exp);

    void PlayerUpdateVIP(int vip, int exp);
    /// <summary>
    /// 更新玩家体力值
    /// </summary>
    /// <param name="count">玩家体力值</param>
    /// <param name="lastTime">下次体力回复时间</param>
    void PlayerUpdateVigor(int count, long lastTime);
    /// <summary>
    /// Each of these takes an int count and then a long time. An int can go into the long slot
    /// silently, but a long value needs a cast to fit count, which catches many swapped arguments.
    /// </summary>
    void PlayerUpdateSP(int count, long lastTime);
    void PlayerDailyVigor(int count, long lastTime);
    void PlayerDailyRaid(int count, long lastTime);
    void PlayerDailyCoin(int count, long lastTime);
    /// <summary>
    /// PlayerDailyPVE1 adds a leading int pveID, so pveID and count are adjacent ints and swapping
    /// them would compile.
    /// </summary>
    void PlayerDailyPVE1(int pveID, int count, long lastTime);
    void PlayerDailyPVE2(int count, long lastTime);
    void PlayerDailyArena(int count, long lastTime);
	/// <summary>
	/// 更新pvp积分
	/// </summary>
	/// <param name="pvpScore"></param>
	void PlayerUpdatePvpScore(int pvpScore);

	/// <summary>
	/// 更新裁判积分
	/// </summary>
	/// <param name="campScore"></param>
	void PlayerUpdateCampScore(int campScore);
	//挑战的次数和改变时间
	void PlayerUpdatePVPCount(int count, long lastTime);
	void PlayerDailySP(int count, long lastTime);
	void PlayerDailyArenaCD(int count, long lastTime);
	void PlayerDailyRaidReset(int count, long lastTime);
	/// <summary>
	/// 更新VIP(月卡)
	/// </summary>
	/// <param name="monthCard"></param>
	void PlayerUpdateMonthCard(int monthCard);

    /// <summary>
    /// 更新玩家聊天次数和时间
    /// </summary>
    /// <param name="count"></param>
    /// <param name="lastTime"></param>
    void PlayerUpdateChatCount(int count, long lastTime);
    void PlayerUpdateGuildStatus(bool guildStatus, long guildUID);
    void PlayerUpdateGuildMoney(int guildMoney);
    /// <summary>
    /// The two trailing longs are a last time and a reset time of the same type, so their order
    /// rests on the caller alone.
    /// </summary>
    void PlayerUpdateGuildInTime(int inGuildTimes, long lastInGuildTime, long inGuildTimesResetTime);
    void PlayerUpdateGuildOutTime(int outGuildTimes, long lastOutGuildTime, long outGuildTimesResetTime);
    void PlayerUpdateGuildApply(long[] applyForGuildUids);
    
	//膜拜
    void PlayerUpdateWorship(int worshipTimes, long worshipTime, long[] worshipPayerUids);
    
	//佣兵
    void PlayerUpdateHirePlayerUids(long[] hirePlayerUids);
    void PlayerSyncTime(long utcMillis);
    void PlayerResetName(String name);

    void PlayerAttachAccount(String attachAccount);

    /// <summary>
    /// goldStoreID, resCode and amount are three ints in a row and must be passed in that order.
    /// </summary>
    void PlayerRechargeResp(int goldStoreID, int resCode, int amount);
    void PlayerResetIcon(String icon);
    void PlayerResetDaily();
    void BuyCoinSuc(int coin, int crit);
    void PlayerResetSigns(SignedWrap[] signs);
    void PlayerSign(int days, int signCount);
    void HeroAddOrUpdate(HeroWrap[] heroWraps);
    void ItemAddOrUpdate(ItemWrap[] itemWraps);

    void PVEAddOrUpdate(PVEGroupWrap[] pveGroupWraps);
    void TeamAddOrUpdate(TeamWrap[] teamWraps);

    void MailAdd(MailWrap[] mailWraps);

    /// <summary>
    /// Mail is removed by long UIDs, whereas MailAdd receives full MailWrap records.
    /// </summary>
    void MailRemove(long[] uids);

    void BattleStart(int pveID, HeroWrap[] heros, BattleBonusWrap battleBonus, HireHeroWrap hireHeroWrap);

    void BattleWin(int pveID, BattleBonusWrap battleBonus);
    /// <summary>
    /// Each of these passes both the old and the new HeroWrap, and HeroGradeUpSuc also passes a
    /// BonusWrap.
    /// </summary>
    void HeroEquipSuc(HeroWrap oldHero, HeroWrap newHero);
    void HeroGradeUpSuc(HeroWrap oldHero, HeroWrap newHero, BonusWrap retBonus);
    void HeroStarUpSuc(HeroWrap oldHero, HeroWrap newHero);

	void HeroSkillUpSuc(long heroUID, int skillID);

	void ArenaTeamCreate(ArenaWrap wrap);
	void ArenaChallengeTeams(ArenaWrap[] wraps);
    void ArenaPlayBattle(BattleReport wrap, long removeUID, bool isReplay);
    void ArenaAddReport(BattleReportInfo wrap, long removeUID);
    void ArenaTops(ArenaWrap[] wraps);
    void TaskAddOrUpdate(TaskWrap[] wraps);

    void RemoveTask(int[] taskIds);

    void ArenaRankTopup(int oldRank, int newRank, int bonus);
    void ArenaRankUpdate(int rank);
    void ArenaTeamNotifyIdChange(int result);
    void EquipEnhanceSucc(int equipID);

    void GachaResult(GachaResultWrap wrap);
    void GachaStateUpdate(GachaWrap wrap);
    void GachaUpdateHot(int[] heroIds);

	void CampBattleStart(HeroWrap[] heros, CampTeamWrap campTeam, HireHeroWrap hireHero);

	void CampBattleEnd(HeroWrap[] heros, CampTeamWrap campTeam, HireHeroWrap hireHero);

	void CampReset(CampTeamWrap[] campTeams);

	void CampGetBonus(int campID, BonusWrap bonus);

    void ShopUpdate(ShopWrap[] shopWraps);

    void MopupComplete(MopupWrap[] mopupWraps);
    void PostChatMessage(MessageWrap[] messageWraps);
    void PostNewsTickerMsg(NewsTickerMsgWrap[] newsTickerMsgWrap);
    void UpdateRuneFragPower(int fragCount, int power);
    /// <summary>
    /// Each sends a RuneWrap array with a separate int array of uIds, and the signature does not
    /// tie their lengths together.
    /// </summary>
    void RuneCastAdd(RuneWrap[] runeWraps, int[] uIds);
    void RunBagAdd(RuneWrap[] runeWraps, int[] uIds);
    /// <summary>
    /// Boss HP is a double, unlike the integer counters elsewhere.
    /// </summary>
    void BossUpdateHp(double bossHP, BossDamWrap wrap);
    void BossPlayBattle(BossBattleReport wrap);
    void BossBoost(int lv, long lastCoinBoostTime, int goldBoostCount);
    void BossRevive();
    void BossUpdateInfo(BossWrap wrap);
    void BossBonus(BossBonusWrap wrap);
    void BossStart();
    void ActivityAddOrUpdate(ActivityWrap[] activityWraps);
    void ActivityRecvAward(long uid, int gradeId, ActivityGradeWrap wrap);
    void ActiveSystemList(ActSystemWrap[] wraps);
    //军团
    //军团创建
    void createGuild(int status, GuildWrap wrap);
    //军团列表
    void getGuildList(GuildWrap[] warps, long[] applyGuildIDs);
    void updateGuildMember(GuildMemberWrap[] gmws);
    void updateGuild(GuildWrap[] warps);
    void findGuild(GuildWrap[] warps);
    //领取完膜拜奖励服务器返回的信息
    void worshipAward(int[] awardType, int[] awardNum);
    void mercenaryReward(long hireGain, long defGain);	// 佣兵获得钞票
    void updateHireHeros(HireHeroWrap[] hireHeros);	// 军团所有英雄派遣信息
    void hireHeroGoBattle();		// 英雄可以派遣
    //战斗报告
    void teamBtReport(GuildReportAll guildReportAll);	// 军团战斗完成
    void updateTeamBtRecord(GuildBtRecordWrap[] guildBtRecord);	// 军团官方战斗日志
    void updateGuildPVEGroupId(int[] teamPveGroupIds);	// 更新军团工会的发展进度
    void guildBtStartCheck(bool bCanStart,long fightingPlayerUID); // 特殊道具关卡战斗前的检查
    void updateGuildDropItem(GuildDropItemWrap[] guildDropItemWraps);	// 更新掉落的装备道具
    void getGuildRank(GuildRankWrap[] guildRankWraps);		// 获取军团排行榜
    void getGuildApplyRecord(GuildApplyRecordWrap[] guildApplyRecordWraps);	// 获取申请道具掉落记录
    void updateGuildPVETimes(TeamPveWrap[] teamBtPve);									// 灰度数据
}
