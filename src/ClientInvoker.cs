/*
 * Dispatches an incoming Command to a handler by its opcode. The switch picks one case, reads that
 * case's arguments from the command's Packet, and calls one method on either the game handler
 * cmdImpl or the platform handler platImpl. Primitive arguments come straight from Packet getters.
 * Structured ones go through PackUtil.Unpack with the expected type and are cast back. No state is
 * kept between calls.
 */
using UnityEngine;

class ClientInvoker
{
    /// <summary>
    /// cmdImpl receives every opcode below 2000 except 1000, and platImpl receives 1000 and 2000 to
    /// 3200 in steps of 100. Each handler is dereferenced only inside its own cases, so opcodes for
    /// one never touch the other object.
    /// </summary>
    static public void Invoke(Command cmd,ClientInterface cmdImpl,ClientPlatInterface platImpl)
    {
        // All reads in a case come from this one packet in sequence, so each getter or Unpack call
        // continues where the previous one stopped.
        Packet arg = cmd.Pack;
        // There is no default branch: an opcode without a case makes no call, raises no error and
        // leaves the packet unread.
        switch (cmd.Opcode)
        {
        case 1:
            cmdImpl.PlayerAuth(arg.GetString());
            break;
        case 2:
            // Unpack returns an untyped object, so the cast must name the same type passed to
            // typeof. Opcodes 2, 4 and 6 all read one FullPlayerWrap and differ only in the
            // handler they call.
            cmdImpl.PlayerLogin((FullPlayerWrap)PackUtil.Unpack(typeof(FullPlayerWrap), arg));
            break;
        case 3:
            cmdImpl.PlayerAuthError(arg.GetInt());
            break;
        case 4:
            cmdImpl.PlayerEnterCreate((FullPlayerWrap)PackUtil.Unpack(typeof(FullPlayerWrap), arg));
            break;
        case 5:
            cmdImpl.PlayerError(arg.GetString());
            break;
        case 6:
            cmdImpl.PlayerReconnect((FullPlayerWrap)PackUtil.Unpack(typeof(FullPlayerWrap), arg));
            break;
        case 10:
            cmdImpl.PlayerUpdateGold(arg.GetLong());
            break;
        case 11:
            cmdImpl.PlayerUpdateCoin(arg.GetLong());
            break;
        case 12:
            // C# evaluates arguments left to right, so the first GetInt becomes the first
            // parameter. With ints 5 then 300 in the packet, opcode 12 calls
            // PlayerUpdateLevelExp(5, 300). Because both are ints, a writer that swapped them
            // would go unnoticed here.
            cmdImpl.PlayerUpdateLevelExp(arg.GetInt(),arg.GetInt());
            break;
        case 15:
            cmdImpl.PlayerUpdateVIP(arg.GetInt(),arg.GetInt());
            break;
        case 20:
            // Opcodes 20 to 35 mostly read an int followed by a long. Opcode 25 reads two ints
            // then a long, and 28, 29 and 34 read a single int.
            cmdImpl.PlayerUpdateVigor(arg.GetInt(),arg.GetLong());
            break;
        case 21:
            cmdImpl.PlayerUpdateSP(arg.GetInt(),arg.GetLong());
            break;
        case 22:
            cmdImpl.PlayerDailyVigor(arg.GetInt(),arg.GetLong());
            break;
        case 23:
            cmdImpl.PlayerDailyRaid(arg.GetInt(),arg.GetLong());
            break;
        case 24:
            cmdImpl.PlayerDailyCoin(arg.GetInt(),arg.GetLong());
            break;
        case 25:
            cmdImpl.PlayerDailyPVE1(arg.GetInt(),arg.GetInt(),arg.GetLong());
            break;
        case 26:
            cmdImpl.PlayerDailyPVE2(arg.GetInt(),arg.GetLong());
            break;
        case 27:
            cmdImpl.PlayerDailyArena(arg.GetInt(),arg.GetLong());
            break;
        case 28:
            cmdImpl.PlayerUpdatePvpScore(arg.GetInt());
            break;
        case 29:
            cmdImpl.PlayerUpdateCampScore(arg.GetInt());
            break;
		case 30:
			cmdImpl.PlayerUpdatePVPCount(arg.GetInt(),arg.GetLong());
			break;
        case 31:
            cmdImpl.PlayerDailySP(arg.GetInt(),arg.GetLong());
            break;
        case 32:
            cmdImpl.PlayerDailyArenaCD(arg.GetInt(),arg.GetLong());
            break;
        case 33:
            cmdImpl.PlayerDailyRaidReset(arg.GetInt(),arg.GetLong());
            break;
        case 34:
            cmdImpl.PlayerUpdateMonthCard(arg.GetInt());
            break;
        case 35:
            cmdImpl.PlayerUpdateChatCount(arg.GetInt(),arg.GetLong());
            break;
        case 36:
            // Opcode 36 starts with a bool rather than an int, so a writer using the int-then-long
            // shape of its neighbours would misalign both reads.
            cmdImpl.PlayerUpdateGuildStatus(arg.GetBool(),arg.GetLong());
            break;
        case 37:
            cmdImpl.PlayerUpdateGuildMoney(arg.GetInt());
            break;
        case 38:
            cmdImpl.PlayerUpdateGuildInTime(arg.GetInt(),arg.GetLong(),arg.GetLong());
            break;
        case 39:
            cmdImpl.PlayerUpdateGuildOutTime(arg.GetInt(),arg.GetLong(),arg.GetLong());
            break;
        case 40:
            cmdImpl.PlayerUpdateGuildApply((long[])PackUtil.Unpack(typeof(long[]), arg));
            break;
        case 41:
            // Primitive reads and Unpack can mix in one call: opcode 41 reads an int, a long, then
            // a long array, each starting where the last ended.
            cmdImpl.PlayerUpdateWorship(arg.GetInt(),arg.GetLong(),(long[])PackUtil.Unpack(typeof(long[]), arg));
            break;
        case 42:
            cmdImpl.PlayerUpdateHirePlayerUids((long[])PackUtil.Unpack(typeof(long[]), arg));
            break;
        case 50:
            cmdImpl.PlayerSyncTime(arg.GetLong());
            break;
        case 51:
            cmdImpl.PlayerResetName(arg.GetString());
            break;
        case 52:
            cmdImpl.PlayerAttachAccount(arg.GetString());
            break;
        case 53:
            cmdImpl.PlayerRechargeResp(arg.GetInt(),arg.GetInt(),arg.GetInt());
            break;
        case 54:
            cmdImpl.PlayerResetIcon(arg.GetString());
            break;
        case 55:
            // Opcode 55 reads nothing from the packet; any payload it carries is ignored.
            cmdImpl.PlayerResetDaily();
            break;
        case 80:
            cmdImpl.BuyCoinSuc(arg.GetInt(),arg.GetInt());
            break;
        case 90:
            cmdImpl.PlayerResetSigns((SignedWrap[])PackUtil.Unpack(typeof(SignedWrap[]), arg));
            break;
        case 91:
            cmdImpl.PlayerSign(arg.GetInt(),arg.GetInt());
            break;
        case 100:
            // Opcodes 100 to 105 each pass one decoded array straight to the handler. Opcode 105
            // carries ids as a long array rather than wrapper records.
            cmdImpl.HeroAddOrUpdate((HeroWrap[])PackUtil.Unpack(typeof(HeroWrap[]), arg));
            break;
        case 101:
            cmdImpl.ItemAddOrUpdate((ItemWrap[])PackUtil.Unpack(typeof(ItemWrap[]), arg));
            break;
        case 102:
            cmdImpl.PVEAddOrUpdate((PVEGroupWrap[])PackUtil.Unpack(typeof(PVEGroupWrap[]), arg));
            break;
        case 103:
            cmdImpl.TeamAddOrUpdate((TeamWrap[])PackUtil.Unpack(typeof(TeamWrap[]), arg));
            break;
        case 104:
            cmdImpl.MailAdd((MailWrap[])PackUtil.Unpack(typeof(MailWrap[]), arg));
            break;
        case 105:
            cmdImpl.MailRemove((long[])PackUtil.Unpack(typeof(long[]), arg));
            break;
        case 200:
            // Opcode 200 reads four values in sequence: an int, a HeroWrap array, a
            // BattleBonusWrap and a HireHeroWrap. If any earlier record decodes more or fewer
            // bytes than were written, every later argument is read from the wrong position.
            cmdImpl.BattleStart(arg.GetInt(),(HeroWrap[])PackUtil.Unpack(typeof(HeroWrap[]), arg),(BattleBonusWrap)PackUtil.Unpack(typeof(BattleBonusWrap), arg),(HireHeroWrap)PackUtil.Unpack(typeof(HireHeroWrap), arg));
            break;
        case 201:
            cmdImpl.BattleWin(arg.GetInt(),(BattleBonusWrap)PackUtil.Unpack(typeof(BattleBonusWrap), arg));
            break;
        case 300:
            // Both arguments are HeroWrap, so only their position in the packet tells the handler
            // which is which. The same holds for opcodes 301 and 302.
            cmdImpl.HeroEquipSuc((HeroWrap)PackUtil.Unpack(typeof(HeroWrap), arg),(HeroWrap)PackUtil.Unpack(typeof(HeroWrap), arg));
            break;
        case 301:
            cmdImpl.HeroGradeUpSuc((HeroWrap)PackUtil.Unpack(typeof(HeroWrap), arg),(HeroWrap)PackUtil.Unpack(typeof(HeroWrap), arg),(BonusWrap)PackUtil.Unpack(typeof(BonusWrap), arg));
            break;
        case 302:
            cmdImpl.HeroStarUpSuc((HeroWrap)PackUtil.Unpack(typeof(HeroWrap), arg),(HeroWrap)PackUtil.Unpack(typeof(HeroWrap), arg));
            break;
        case 303:
            cmdImpl.HeroSkillUpSuc(arg.GetLong(),arg.GetInt());
            break;
        case 400:
            cmdImpl.ArenaTeamCreate((ArenaWrap)PackUtil.Unpack(typeof(ArenaWrap), arg));
            break;
        case 401:
            cmdImpl.ArenaChallengeTeams((ArenaWrap[])PackUtil.Unpack(typeof(ArenaWrap[]), arg));
            break;
        case 402:
            // The BattleReport is decoded first, including its header, both arena teams and all
            // skill and effect entries. Only then are the long and the bool read.
            cmdImpl.ArenaPlayBattle((BattleReport)PackUtil.Unpack(typeof(BattleReport), arg),arg.GetLong(),arg.GetBool());
            break;
        case 403:
            // Opcode 403 reads only the BattleReportInfo header, not a whole BattleReport, and
            // then a long.
            cmdImpl.ArenaAddReport((BattleReportInfo)PackUtil.Unpack(typeof(BattleReportInfo), arg),arg.GetLong());
            break;
        case 404:
            cmdImpl.ArenaTops((ArenaWrap[])PackUtil.Unpack(typeof(ArenaWrap[]), arg));
            break;
        case 405:
            cmdImpl.TaskAddOrUpdate((TaskWrap[])PackUtil.Unpack(typeof(TaskWrap[]), arg));
            break;
        case 406:
            cmdImpl.RemoveTask((int[])PackUtil.Unpack(typeof(int[]), arg));
            break;
        case 410:
            cmdImpl.ArenaRankTopup(arg.GetInt(),arg.GetInt(),arg.GetInt());
            break;
        case 411:
            cmdImpl.ArenaRankUpdate(arg.GetInt());
            break;
        case 420:
            cmdImpl.ArenaTeamNotifyIdChange(arg.GetInt());
            break;
        case 500:
            cmdImpl.EquipEnhanceSucc(arg.GetInt());
            break;
        case 600:
            cmdImpl.GachaResult((GachaResultWrap)PackUtil.Unpack(typeof(GachaResultWrap), arg));
            break;
        case 601:
            cmdImpl.GachaStateUpdate((GachaWrap)PackUtil.Unpack(typeof(GachaWrap), arg));
            break;
        case 602:
            cmdImpl.GachaUpdateHot((int[])PackUtil.Unpack(typeof(int[]), arg));
            break;
        case 700:
            // Opcodes 700 and 701 read the same three types in the same order and differ only in
            // the handler called.
            cmdImpl.CampBattleStart((HeroWrap[])PackUtil.Unpack(typeof(HeroWrap[]), arg),(CampTeamWrap)PackUtil.Unpack(typeof(CampTeamWrap), arg),(HireHeroWrap)PackUtil.Unpack(typeof(HireHeroWrap), arg));
            break;
        case 701:
            cmdImpl.CampBattleEnd((HeroWrap[])PackUtil.Unpack(typeof(HeroWrap[]), arg),(CampTeamWrap)PackUtil.Unpack(typeof(CampTeamWrap), arg),(HireHeroWrap)PackUtil.Unpack(typeof(HireHeroWrap), arg));
            break;
        case 702:
            cmdImpl.CampReset((CampTeamWrap[])PackUtil.Unpack(typeof(CampTeamWrap[]), arg));
            break;
        case 703:
            cmdImpl.CampGetBonus(arg.GetInt(),(BonusWrap)PackUtil.Unpack(typeof(BonusWrap), arg));
            break;
        case 800:
            cmdImpl.ShopUpdate((ShopWrap[])PackUtil.Unpack(typeof(ShopWrap[]), arg));
            break;
        case 900:
            cmdImpl.MopupComplete((MopupWrap[])PackUtil.Unpack(typeof(MopupWrap[]), arg));
            break;
        case 910:
            cmdImpl.PostChatMessage((MessageWrap[])PackUtil.Unpack(typeof(MessageWrap[]), arg));
            break;
        case 911:
            cmdImpl.PostNewsTickerMsg((NewsTickerMsgWrap[])PackUtil.Unpack(typeof(NewsTickerMsgWrap[]), arg));
            break;
        case 950:
            cmdImpl.UpdateRuneFragPower(arg.GetInt(),arg.GetInt());
            break;
        case 951:
            // Opcodes 951 and 953 each read a RuneWrap array followed by an int array.
            cmdImpl.RuneCastAdd((RuneWrap[])PackUtil.Unpack(typeof(RuneWrap[]), arg),(int[])PackUtil.Unpack(typeof(int[]), arg));
            break;
        case 953:
            cmdImpl.RunBagAdd((RuneWrap[])PackUtil.Unpack(typeof(RuneWrap[]), arg),(int[])PackUtil.Unpack(typeof(int[]), arg));
            break;
        case 980:
            cmdImpl.BossUpdateHp(arg.GetDouble(),(BossDamWrap)PackUtil.Unpack(typeof(BossDamWrap), arg));
            break;
        case 981:
            cmdImpl.BossPlayBattle((BossBattleReport)PackUtil.Unpack(typeof(BossBattleReport), arg));
            break;
        case 982:
            cmdImpl.BossBoost(arg.GetInt(),arg.GetLong(),arg.GetInt());
            break;
        case 983:
            // Opcodes 983 and 986 read nothing from the packet and only signal the handler.
            cmdImpl.BossRevive();
            break;
        case 984:
            cmdImpl.BossUpdateInfo((BossWrap)PackUtil.Unpack(typeof(BossWrap), arg));
            break;
        case 985:
            cmdImpl.BossBonus((BossBonusWrap)PackUtil.Unpack(typeof(BossBonusWrap), arg));
            break;
        case 986:
            cmdImpl.BossStart();
            break;
        case 991:
            cmdImpl.ActivityAddOrUpdate((ActivityWrap[])PackUtil.Unpack(typeof(ActivityWrap[]), arg));
            break;
        case 992:
            // Opcode 992 reads a long and an int before a single ActivityGradeWrap, whose layout
            // is five counted int arrays then four scalars.
            cmdImpl.ActivityRecvAward(arg.GetLong(),arg.GetInt(),(ActivityGradeWrap)PackUtil.Unpack(typeof(ActivityGradeWrap), arg));
            break;
		case 1301:
			// The list elements decode through ActSystemWrap, ten scalar fields each.
			cmdImpl.ActiveSystemList((ActSystemWrap[])PackUtil.Unpack(typeof(ActSystemWrap[]), arg));
				break;
        case 1400:
            cmdImpl.createGuild(arg.GetInt(),(GuildWrap)PackUtil.Unpack(typeof(GuildWrap), arg));
            break;
        case 1401:
            cmdImpl.getGuildList((GuildWrap[])PackUtil.Unpack(typeof(GuildWrap[]), arg),(long[])PackUtil.Unpack(typeof(long[]), arg));
            break;
        case 1402:
            cmdImpl.updateGuildMember((GuildMemberWrap[])PackUtil.Unpack(typeof(GuildMemberWrap[]), arg));
            break;
        case 1403:
            cmdImpl.updateGuild((GuildWrap[])PackUtil.Unpack(typeof(GuildWrap[]), arg));
            break;
        case 1404:
            cmdImpl.findGuild((GuildWrap[])PackUtil.Unpack(typeof(GuildWrap[]), arg));
            break;
        case 1405:
            // Two int arrays are read one after the other. The first array's count and elements
            // are consumed before the second count is read.
            cmdImpl.worshipAward((int[])PackUtil.Unpack(typeof(int[]), arg),(int[])PackUtil.Unpack(typeof(int[]), arg));
            break;
        case 1406:
             cmdImpl.mercenaryReward(arg.GetLong(),arg.GetLong());
            break;
        case 1407:
            cmdImpl.updateHireHeros((HireHeroWrap[])PackUtil.Unpack(typeof(HireHeroWrap[]), arg));
            break;
        case 1408:
            cmdImpl.hireHeroGoBattle();
            break;
        case 1500:
            cmdImpl.teamBtReport((GuildReportAll)PackUtil.Unpack(typeof(GuildReportAll), arg));
            break;
        case 1501:
            cmdImpl.updateTeamBtRecord((GuildBtRecordWrap[])PackUtil.Unpack(typeof(GuildBtRecordWrap[]), arg));
            break;
        case 1502:
            cmdImpl.updateGuildPVEGroupId((int[])PackUtil.Unpack(typeof(int[]), arg));
            break;
        case 1503:
            // Opcode 1503 reads a bool then a long, the same shape as opcode 36.
            cmdImpl.guildBtStartCheck(arg.GetBool(),arg.GetLong());
            break;
        case 1504:
            cmdImpl.updateGuildDropItem((GuildDropItemWrap[])PackUtil.Unpack(typeof(GuildDropItemWrap[]), arg));
            break;
        case 1505:
            cmdImpl.getGuildRank((GuildRankWrap[])PackUtil.Unpack(typeof(GuildRankWrap[]), arg));
            break;
        case 1506:
            cmdImpl.getGuildApplyRecord((GuildApplyRecordWrap[])PackUtil.Unpack(typeof(GuildApplyRecordWrap[]), arg));
            break;
        case 1507:
            cmdImpl.updateGuildPVETimes((TeamPveWrap[])PackUtil.Unpack(typeof(TeamPveWrap[]), arg));
            break;
        case 2000:
            // From here on the cases call platImpl. Opcode 2000 reads two strings, and the others
            // read one string or one bool.
            platImpl.Login360Resp(arg.GetString(),arg.GetString());
            break;
		case 2100:
			platImpl.LoginWanResp(arg.GetString());
			break;
		case 2200:
			platImpl.LoginZQResp(arg.GetString());
			break;
		case 2300:
			platImpl.LoginDKResp(arg.GetString());
			break;
		case 2400:
			// Opcodes 2400, 2800, 2900, 3000 and 3100 read a bool, and the remaining platform
			// cases read a string.
			platImpl.LoginWDResp(arg.GetBool());
			break;
		case 2500:
			platImpl.LoginUCResp(arg.GetString());
			break;
		case 2600:
			platImpl.LoginOPPOResp(arg.GetString());
			break;
		// Although 1000 falls numerically among the game opcodes, it is routed to platImpl. C#
		// matches case values regardless of where a label appears, so its place in the list has no
		// effect.
		case 1000:
			platImpl.BuyGoodsMResp(arg.GetString());
			break;
		case 2700:
			platImpl.LoginDLResp(arg.GetString());
			break;
		case 2800:
			platImpl.Login91Resp(arg.GetBool());
			break;
		case 2900:
			platImpl.LoginAZResp(arg.GetBool());
			break;
		case 3000:
			platImpl.LoginLDResp(arg.GetBool());
			break;
		case 3100:
			platImpl.LoginMiResp(arg.GetBool());
			break;
		case 3200:
			// Opcode 3200 is the highest case; any larger value leaves the switch without a call.
			platImpl.LoginKSResp(arg.GetString());
			break;
        }
    }
}
