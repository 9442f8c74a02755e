/*
 * Tests for the client's reply dispatch, its wire records and its packets. ClientInvoker is given
 * a Command built from a packet, and ClientInterface and ClientPlatInterface are replaced by
 * DispatchProxy recorders. Each test can then check which handler was called, with which arguments
 * in which order, and that the other interface was untouched. RoundTrip encodes a Wrapper, decodes
 * it into a fresh instance and compares fields. Array fields left null before encoding come back
 * as empty arrays. The last test writes non-ASCII and empty strings and checks that the packet
 * still reads back in step.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

/// <summary>
/// Handlers that record each call and its arguments.
/// </summary>
public class Recorder : DispatchProxy
{
    /// <summary>
    /// Each handler call is stored as its method name and raw argument array, in call order. Each
    /// proxy has its own Recorder, so game and platform calls are kept apart.
    /// </summary>
    public List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        Calls.Add(new KeyValuePair<string, object[]>(targetMethod.Name, args));
        return null;
    }
}

public class ClientInvokerTests
{
    /// <summary>
    /// DispatchProxy.Create returns an object that implements the interface and derives from
    /// Recorder. That is why GameCalls and PlatCalls can cast it through object. xUnit builds a new
    /// test-class instance for each test, so each test starts with empty call lists.
    /// </summary>
    private readonly ClientInterface game = DispatchProxy.Create<ClientInterface, Recorder>();
    private readonly ClientPlatInterface plat = DispatchProxy.Create<ClientPlatInterface, Recorder>();

    private List<KeyValuePair<string, object[]>> GameCalls
    {
        get { return ((Recorder)(object)game).Calls; }
    }

    private List<KeyValuePair<string, object[]>> PlatCalls
    {
        get { return ((Recorder)(object)plat).Calls; }
    }

    /// <summary>
    /// Hands a reply written as the server would to ClientInvoker and returns the one call it made.
    /// </summary>
    private KeyValuePair<string, object[]> Reply(int opcode, Action<Packet> write, bool platform = false)
    {
        Packet pack = new Packet();
        write(pack);
        ClientInvoker.Invoke(new Command(opcode, pack), game, plat);
        List<KeyValuePair<string, object[]>> calls = platform ? PlatCalls : GameCalls;
        // Exactly one call on the expected interface and none on the other. A reply routed to the
        // wrong interface, or to two handlers, fails here.
        Assert.Single(calls);
        Assert.Empty(platform ? GameCalls : PlatCalls);
        KeyValuePair<string, object[]> call = calls[0];
        // Clearing lets the next Reply in the same test see only its own call.
        calls.Clear();
        return call;
    }

    [Fact]
    public void RepliesReachTheirHandlersWithArgumentsInWireOrder()
    {
        // Opcode 12 with two ints must arrive as PlayerUpdateLevelExp(30, 4500). Argument arrays
        // are compared element by element with Equals, so a long 30L would not match the int 30.
        var call = Reply(12, p => { p.PutInt(30); p.PutInt(4500); });
        Assert.Equal("PlayerUpdateLevelExp", call.Key);
        Assert.Equal(new object[] { 30, 4500 }, call.Value);

        call = Reply(20, p => { p.PutInt(60); p.PutLong(1700000000000L); });
        Assert.Equal("PlayerUpdateVigor", call.Key);
        Assert.Equal(new object[] { 60, 1700000000000L }, call.Value);

        call = Reply(36, p => { p.PutBool(true); p.PutLong(77L); });
        Assert.Equal("PlayerUpdateGuildStatus", call.Key);
        Assert.Equal(new object[] { true, 77L }, call.Value);

        call = Reply(980, p =>
        {
            p.PutDouble(12345.5);
            // The record is written with its own Encode. This holds only if the invoker decodes
            // the same fields in the same order after the leading double.
            new BossDamWrap { rank = 2, playerName = "boss slayer", damage = 99.25 }.Encode(p);
        });
        Assert.Equal("BossUpdateHp", call.Key);
        Assert.Equal(12345.5, call.Value[0]);
        BossDamWrap dam = (BossDamWrap)call.Value[1];
        Assert.Equal(2, dam.rank);
        Assert.Equal("boss slayer", dam.playerName);
        Assert.Equal(99.25, dam.damage);

        // A short count comes before each array's elements. Here there are 2 GuildWraps, then 3
        // longs, and the handler must receive arrays of exactly those lengths.
        call = Reply(1401, p =>
        {
            p.PutShort(2);
            new GuildWrap().Encode(p);
            new GuildWrap().Encode(p);
            p.PutShort(3);
            p.PutLong(5L);
            p.PutLong(6L);
            p.PutLong(7L);
        });
        Assert.Equal("getGuildList", call.Key);
        Assert.Equal(2, ((GuildWrap[])call.Value[0]).Length);
        Assert.Equal(new[] { 5L, 6L, 7L }, call.Value[1]);

        call = Reply(200, p =>
        {
            p.PutInt(101);
            p.PutShort(1);
            new HeroWrap().Encode(p);
            // bonusCounts is shorter than bonusTypes, and each keeps its own length. monsterBonus
            // is left null and is expected to decode as an empty array.
            new BattleBonusWrap { bonusTypes = new[] { 1, 2 }, bonusCounts = new[] { 50 } }.Encode(p);
            new HireHeroWrap().Encode(p);
        });
        Assert.Equal("BattleStart", call.Key);
        Assert.Equal(101, call.Value[0]);
        Assert.Single((HeroWrap[])call.Value[1]);
        BattleBonusWrap bonus = (BattleBonusWrap)call.Value[2];
        Assert.Equal(new[] { 1, 2 }, bonus.bonusTypes);
        Assert.Equal(new[] { 50 }, bonus.bonusCounts);
        Assert.Empty(bonus.monsterBonus);
        Assert.IsType<HireHeroWrap>(call.Value[3]);

        // A reply with no payload still reaches its handler.
        call = Reply(55, p => { });
        Assert.Equal("PlayerResetDaily", call.Key);

        // With platform set, the call must go to ClientPlatInterface and the game recorder must
        // stay empty.
        call = Reply(1000, p => p.PutString("pay-1"), true);
        Assert.Equal("BuyGoodsMResp", call.Key);
        Assert.Equal(new object[] { "pay-1" }, call.Value);

        call = Reply(2000, p => { p.PutString("id-9"); p.PutString("token-9"); }, true);
        Assert.Equal("Login360Resp", call.Key);
        Assert.Equal(new object[] { "id-9", "token-9" }, call.Value);

        // Opcode 999 maps to no handler. Invoke must return without calling either interface and
        // without throwing.
        ClientInvoker.Invoke(new Command(999, new Packet()), game, plat);
        Assert.Empty(GameCalls);
        Assert.Empty(PlatCalls);
    }

    /// <summary>
    /// Encodes a record followed by a marker, decodes it, and checks the marker comes next.
    /// </summary>
    private static T RoundTrip<T>(T record) where T : Wrapper, new()
    {
        Packet pack = new Packet();
        record.Encode(pack);
        // The marker proves Decode consumed exactly what Encode wrote. If Decode reads too few or
        // too many bytes, GetInt would not return 0x7e57.
        pack.PutInt(0x7e57);
        // The new() constraint supplies an empty record to decode into, so the original is never
        // reused.
        T copy = new T();
        copy.Decode(pack);
        Assert.Equal(0x7e57, pack.GetInt());
        return copy;
    }

    private static ArenaWrap Team(long uid, string name)
    {
        // This helper builds a team with one default hero for the battle reports. Only uid and
        // name differ between sides, so the test can tell left from right.
        return new ArenaWrap { uid = uid, name = name, rank = 3, heros = new[] { new HeroWrap() } };
    }

    [Fact]
    public void FullPlayerWrapRoundTripsAndNullListsComeBackEmpty()
    {
        FullPlayerWrap copy = RoundTrip(new FullPlayerWrap
        {
            sysTime = 1700000000123L,
            account = new AccountWrap { uid = 8L, name = "hero", platform = "store" },
            player = new PlayerWrap(),
            heros = new[] { new HeroWrap(), new HeroWrap() },
            gachas = new[] { new GachaWrap { gachaID = 4, dailyCount = 2, lastTime = 9L, isFirst = true } },
            pvpReports = new[] { new BattleReportInfo { uid = 1L, leftTeam = Team(10L, "left"), rightTeam = Team(20L, "right"), isLeftWin = true, sysTime = 5L } },
            campTeams = new[] { new CampTeamWrap { campID = 6, name = "camp", cleared = true, awardIDs = new[] { 1, 2 } } },
            rechargedIDs = new[] { 11, 12 },
            hireHeros = new[] { new HireHeroWrap() },
        });

        Assert.Equal(1700000000123L, copy.sysTime);
        Assert.Equal("hero", copy.account.name);
        Assert.Equal("store", copy.account.platform);
        Assert.Equal(2, copy.heros.Length);
        Assert.True(copy.gachas[0].isFirst);
        Assert.Equal(9L, copy.gachas[0].lastTime);
        Assert.Equal("right", copy.pvpReports[0].rightTeam.name);
        Assert.Single(copy.pvpReports[0].leftTeam.heros);
        Assert.True(copy.pvpReports[0].isLeftWin);
        Assert.Equal(new[] { 1, 2 }, copy.campTeams[0].awardIDs);
        Assert.Empty(copy.campTeams[0].awardCounts);
        Assert.Equal(new[] { 11, 12 }, copy.rechargedIDs);
        Assert.Single(copy.hireHeros);
        // items, mails, rechargedAmounts, runes and castingRunes were never set. They decode as
        // empty arrays, not null.
        Assert.Empty(copy.items);
        Assert.Empty(copy.mails);
        Assert.Empty(copy.rechargedAmounts);
        Assert.Empty(copy.runes);
        Assert.Empty(copy.castingRunes);
    }

    [Fact]
    public void BattleReportAndBossWrapRoundTrip()
    {
        BattleReport report = RoundTrip(new BattleReport
        {
            info = new BattleReportInfo { uid = 3L, leftTeam = Team(1L, "a"), rightTeam = Team(2L, "b") },
            reportSkills = new[] { new BattleReportSkill { timestamp = 100L, targetUIDs = new[] { 5L, 6L }, skillID = 7, callUnitUID = 8L } },
            reportEffect = new[] { new BattleReportEffect { uid = 9L, curHP = 10.5, srcCurEP = 0.25, srcBuffID = 4, buffIDs = new[] { 1 } } },
        });
        Assert.Equal("b", report.info.rightTeam.name);
        Assert.Equal(new[] { 5L, 6L }, report.reportSkills[0].targetUIDs);
        Assert.Equal(7, report.reportSkills[0].skillID);
        Assert.Equal(8L, report.reportSkills[0].callUnitUID);
        Assert.Equal(10.5, report.reportEffect[0].curHP);
        Assert.Equal(0.25, report.reportEffect[0].srcCurEP);
        Assert.Equal(new[] { 1 }, report.reportEffect[0].buffIDs);

        BossWrap boss = RoundTrip(new BossWrap
        {
            bossLv = 12,
            bossHP = 5000.5,
            bossStarted = true,
            killer = new BossDamWrap { playerName = "killer" },
            topTen = new[] { new BossDamWrap { rank = 1, playerUID = 55L } },
            boostLv = 3,
            lastBattleTime = 44L,
            damage = 1.5,
            attackCount = 9,
        });
        Assert.Equal(5000.5, boss.bossHP);
        Assert.True(boss.bossStarted);
        Assert.Equal("killer", boss.killer.playerName);
        // Assert.Single returns the only element, so its playerUID can be checked in the same
        // line.
        Assert.Equal(55L, Assert.Single(boss.topTen).playerUID);
        Assert.Equal(3, boss.boostLv);
        Assert.Equal(44L, boss.lastBattleTime);
        Assert.Equal(1.5, boss.damage);
        Assert.Equal(9, boss.attackCount);
    }

    [Fact]
    public void PacketStringsKeepNonAsciiText()
    {
        Packet pack = new Packet();
        pack.PutString("勇者の剣 ⚔ Ünïcödé");
        pack.PutString(string.Empty);
        pack.PutInt(42);

        // Reading the empty string and the trailing 42 correctly shows that each string's written
        // length matches what GetString consumes, including for characters outside ASCII.
        Assert.Equal("勇者の剣 ⚔ Ünïcödé", pack.GetString());
        Assert.Equal(string.Empty, pack.GetString());
        Assert.Equal(42, pack.GetInt());
    }
}
