/*
 * Declares outgoing requests as void methods. Most are grouped into regions for mail, hero, item,
 * pve, arena, gacha, buy, shop and chat, and camp has one too. Rune, boss, activity, system and
 * guild members sit outside any region. No member returns a value, so an implementation cannot
 * report an outcome through the call itself. Records are picked out by int IDs and long UIDs, and
 * hero selections travel as long[] arrays. The interface is internal, so only its own assembly can
 * implement or call it.
 */
using System;

internal interface AppInterface
{
	/// <summary>
	/// 用于GM命令：通过以cmd开头的字符串方式传入。
	/// </summary>
	/// <param name="cmds"></param>
	void gm(String cmds);

	/// <summary>
	/// Takes ten strings and one bool, all by position. The six retention strings share one type,
	/// so passing two of them in the wrong order still compiles.
	/// </summary>
	void playerAuth(String account, String version, String createDev, bool isAttach, String platfrom, String retention1, String retention2, String retention3, String retention4, String retention5, String retention6);

	void playerCreate(long accountUID, String uname, int createID, int leaderIdx);

	void playerLogout();

	void announcement();

	void playerStatIncrease(int statID, int count);

	void playerStatMax(int statID, int value);

	void playerSyncTime();

	void playerResetName(String name);

	void playerAttachAccount(String attachAccount, String retention1);

	void playerRecharge(RechargeWrap rechargeWrap);

	void playerResetIcon(String icon);

	void playerReconnect(String account, bool isAttach);

	void playerSign(int action);
	#region mail

	//领取邮箱的物品
	void mailGetAwards(long mailUID);
	//移除邮箱
	void mailRemove(long mailUID);
	//清空邮箱
	void mailClear();
	//发送邮箱
	void mailSend(String[] toAccountNames, String title, String content);
	#endregion
	#region hero

	/// <summary>
	/// heroUnlock and heroSkillUp take an int heroID, while the other hero methods take a long
	/// heroUID. An int converts to long implicitly, so the compiler will not flag an ID passed
	/// where a UID belongs.
	/// </summary>
	void heroUnlock(int heroID);

	void heroEvolution(long heroUID);

	void heroEquip(long heroUID, int equipID);

	void heroAdvanced(long heroUID);

	void heroTeams(int teamID, long[] heroUIDs);

	void heroUseItem(long heroUID, int itemID, int count);

	/// <summary>
	/// itemIDs and itemIDCounts are separate arrays, and this signature does not force them to the
	/// same length.
	/// </summary>
	void heroEquipEnch(int[] itemIDs, int[] itemIDCounts, long heroUID, int equipID, int consume);

	void heroSkillUp(int skillID, int heroID);
	#endregion
	#region item

	void itemSynthesis(int itemID);

	void itemSale(int itemID, int count);
	#endregion
	#region pve

	void pveBattleStart(int pveID, long[] heroUIDs);
	void pveBattleWin(int pveID, int appraisal, long hireHeroUID);

	void pveRaids(int pveID, int times);

	#endregion
	#region arena

	void pvpCreateTeam(String name, long[] heroUIDs);

	void pvpBattleStart(long[] heroUIDs, int challengeRank);

	void pvpChallengeTeams();

	void pvpGetTops();

	void pvpReplay(long reportUID);

	#endregion
	#region gacha

	void gachaSingleLoto(int gachaID);

	void gachaTenLoto(int gachaID);

	void gachaGetHot();

	#endregion

	#region buy

	void buyEnergy();

	void buySp();

	void buyCoin();

	void buyPVP();
	/// <summary>
	/// buyRaid and buyPVECount take an int argument, unlike the parameterless buy methods above
	/// them.
	/// </summary>
	void buyRaid(int amount);
	void buyPVECount(int pveID);
	void pvpNotice(String notifyId);
	#endregion

	void taskReward(int taskID);
	#region shop

	void openShop(int shopID);

	void refreshShop(int shopID);

	void buyShopItem(int shopID, long uid);

	void buyShop(int shopID);

	#endregion

	#region camp

	void campReset();

	void campBattleStart(int campID, long[] heroUIDs);

	/// <summary>
	/// Own and enemy state come as six separate arrays, three per side, and nothing in the
	/// signature keeps their lengths equal.
	/// </summary>
	void campBattleEnd(int campID, bool win, long[] heroUIDs, double[] selfHPs, double[] selfEPs, long[] enemyUIDS, double[] enemyHPs, double[] enemyEPs);

	void campGetBonus(int campID);

	#endregion

	void restPveElite(int pveID);
	void getAcAward(String Activation);

	void buyGoodsM(String sessionID, String goodID);
	#region chat
	void GetChatMessages(int channelId);
	void SendChatMessage(int channelId, String content);
	#endregion
	// 符文分解
	void RuneDecompose(int idxBag);
	void RuneMultiDecompose();
	// 符文升级
	void RuneUpgrade(long heroUID, int heroRuneIdx);
	// 符文镶嵌
	void RuneEquip(int idxBag, long heroUID, int heroRuneIdx);
	// 符文抽奖
	void RuneCast();
	void RuneMultiCast();
	void RuneCastReset();

	//boss方法
	void BossStartBattle(long[] heroUIDs);
	void BossBoost(bool useGold);
	void BossRevive();
	void BossInfo();
	//Activity
	void ActivityList();
	void ActivityReceiveAward(long uid, int gradeId);
	//System
	void actSystemList();
	//军团
	void createGuild(String name, String icon);	// 创建军团
	void getGuildList();						// 军团列表
	void joinGuild(long guildUID);					// 加入军团
	void getGuildMember(long guildUID);				// 军团成员列表
	void updateGuild(GuildWrap gdw);				// 军团修改（公告、忠诚度开关）
	void reviewGuildMember(long playerUID, int status);		// 审批加入军团
	void appointGuildElider(long playerUID, int postion);	// 长老任命
	void outGuild();										// 退出军团
	void getGuild(long guildUID);						// 查询单个军团
	void disbandGuild();								// 军团解散
	void cancelJoinGuild(long guildUID);				// 取消申请
	void findGuild(String guildID);						// 军团搜索

	void kickGuild(long playerUID);										// 军团踢人
	void worship(int mtype, long playerUID);									// 膜拜
	void worshipAward();												// 膜拜领奖
	void sendMerc(long heroUID);										// 派遣佣兵
	/// <summary>
	/// heroUID here is a long[] array, unlike the single long taken by sendMerc and callinHero.
	/// </summary>
	void hireHero(long[] heroUID, int pveType);									// 雇佣英雄
	void callinHero(long heroUID);							// 召回佣兵
	void teamBtOpen(int pveGroupId);							// PVE打开界面
	void teamBtStart(int pveID, long[] heroUIDs);	// PVE战斗阵型提交
	void teamBtStartBefore(int pveID);					// PVE战斗前的检查
	void ApplyForItem(long dropItemUID);// 申请战斗道具
	void CanvelApplyForItem(long dropItemUID);// 取消申请战斗道具
	void DumpTheQueueItem(long dropItemUID); //申请挂起
	void ItemBtReset(int pveGroupId);// PVE道具关卡重置操作
	/// <summary>
	/// rankType and pveGroupID are both ints, so swapping them compiles without any error.
	/// </summary>
	void GetGuildRank(int rankType, int pveGroupID); //查询军团PVE排行榜
	void getGuildApplyRecord();		// 查询战利品申请记录
	void ManuallyDropItem(int itemID, long playerUID);	//指定道具分配
}
