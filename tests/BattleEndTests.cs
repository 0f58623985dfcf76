using System.IO;
using System.Linq;
using Xunit;

public class BattleEndTests
{
	const string Enter = BattleTests.Enter;


	[Fact]
	public void DefeatOffersAFreeReviveThenAPaidOneThenTheDefeatPanel()
	{
		string prefs = Game.Prefs("非第一次=1");
		string[] s = Game.Shows(Game.Play(Enter + "hold w 5\nwait 150\nshow\nclick 免费复活\nwait 1\nshow\nwait 150\nshow\n"
			+ "click 付费复活\nwait 0.5\nclick 放弃\nwait 0.5\nshow\nclick 再挑战\nwait 0.5\nshow\n", prefs));
		Assert.Contains("health 0.00", s[0]);
		Assert.Contains("免费复活, 放弃", Game.Clickable(s[0]));
		Assert.Contains("health 1.00", s[1]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[1]));
		Assert.Contains("首次免费=1", File.ReadAllText(prefs));
		Assert.Contains("付费复活, 放弃", Game.Clickable(s[2]));
		Assert.Contains("PaymentJoy.doCharge 13: unpaid", s[2]);
		Assert.Contains("text text_杀敌数_: 0", s[3]);
		Assert.Contains("text text_获得命中率_: 0%", s[3]);
		Assert.Contains("再挑战, 主菜单", Game.Clickable(s[3]));
		Assert.Contains("text timeshow: 299s", s[4]);
		Assert.Contains("text text_任务提示", s[4]);
	}

	[Fact]
	public void TimeRunningOutPromptsAndRevivingRestartsTheTimer()
	{
		string[] s = Game.Shows(Game.Play("wait 2.2\nclick 开始\nwait 0.4\nclick T_05\nwait 0.2\nclick game_进入战场按钮\nwait 0.4\nclick enter\nwait 304\nshow\nclick 免费复活\nwait 1\nshow\n",
			Game.Prefs("非第一次=1", "选车卡开启4=1")));
		Assert.Contains("text timeshow: 0", s[0]);
		Assert.Contains("免费复活, 放弃", Game.Clickable(s[0]));
		Assert.Contains("text timeshow: 299s", s[1]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[1]));
	}

	[Fact]
	public void VictoryGivesStarsAndCoinsThenRecommendsALockedTank()
	{
		string prefs = Game.Prefs("非第一次=1", "关卡开启4=1");
		string script = Enter + "hold w 7\n" + string.Concat(Enumerable.Repeat("click game_炮弹按钮\nwait 1.5\n", 18))
			+ "show\nclick 继续\nwait 0.5\nshow\nclick 购买推荐坦克\nclick 跳过\nwait 0.5\nshow\n";
		string[] s = Game.Shows(Game.Play(script, prefs));
		Assert.Contains("text text_杀敌数: 1", s[0]);
		Assert.Contains("text text_获得金币: 100", s[0]);
		Assert.Contains("text text_获得命中率: 100%", s[0]);
		Assert.Contains("text 星级指示3: ★", s[0]);
		Assert.Contains("text Tanks1: 推荐 T_02", s[1]);
		Assert.Equal(3, Game.Count(s[1], "text 杀伤星"));
		Assert.Contains("PaymentJoy.doCharge 7: unpaid", s[1]);
		Assert.StartsWith("6", s[2]);
		Assert.Contains("text map_text5: 战场5", s[2]);
		Assert.Equal(3, Game.Count(s[2], "text game_star"));
		Assert.Contains("玩家拥有金币=100", File.ReadAllText(prefs));
		Assert.Contains("level5=3", File.ReadAllText(prefs));
	}

	[Fact]
	public void PauseStopsTimeAndEscapeOrGoOnResumesAgainReloadsMenuLeaves()
	{
		string[] s = Game.Shows(Game.Play(Enter + "key escape\nwait 1\nshow\nhold w 1\nkey escape\nwait 1\nshow\nclick game_暂停按钮\nwait 0.5\nclick 重力\nwait 0.1\nshow\n"
			+ "click 继续\nwait 0.5\nshow\nclick game_暂停按钮\nwait 0.5\nclick 再挑战\nwait 0.5\nshow\nclick game_暂停按钮\nwait 0.5\nclick 主菜单\nwait 0.5\nshow\n", Game.Prefs("非第一次=1")));
		Assert.Contains("继续, 再挑战, 主菜单, 重力", Game.Clickable(s[0]));
		Assert.Contains("text G: 重力：关", s[0]);
		Assert.Contains("text timeshow: 299s", s[0]);
		Assert.Contains("tank 我方坦克 at (0.0, 1.0, -60.0)", s[0]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[1]));
		Assert.DoesNotContain("text G:", s[2]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[3]));
		Assert.StartsWith("1", s[4]);
		Assert.Contains("text timeshow: 299s", s[4]);
		Assert.StartsWith("6", s[5]);
		Assert.Contains("T_01", Game.Clickable(s[5]));
	}

	[Fact]
	public void InBattleShopsStopTheTankReachTheSdkAndGiveControlBack()
	{
		string[] s = Game.Shows(Game.Play(Enter + "click game_导弹按钮\nwait 0.5\nhold w 1\nshow\nclick 购买支援\nclick 取消\nwait 0.5\nhold w 1\nshow\n"
			+ "click 修理\nwait 0.5\nclick 购买修理\nclick 关闭\nwait 0.5\nclick game_liftanniu\nwait 0.5\nshow\nclick 领取礼包\nclick 关闭\nwait 0.5\nhold w 1\nshow\n",
			Game.Prefs("非第一次=1")));
		Assert.Contains("tank 我方坦克 at (0.0, 1.0, -60.0)", s[0]);
		Assert.Contains("购买支援, 取消", Game.Clickable(s[0]));
		Assert.Contains("PaymentJoy.doCharge 3: unpaid", s[0]);
		Assert.Contains("tank 我方坦克 at (0.0, 1.0, -52.0)", s[1]);
		Assert.Contains("PaymentJoy.doCharge 4: unpaid", s[1]);
		Assert.Contains("领取礼包, 关闭", Game.Clickable(s[2]));
		Assert.Contains("PaymentJoy.doCharge 1: unpaid", s[2]);
		Assert.Contains("tank 我方坦克 at (0.0, 1.0, -44.0)", s[3]);
	}

	[Fact]
	public void AmmoShopOffersRefillAndInfiniteFireAndCancelGivesControlBack()
	{
		string script = Enter + string.Concat(Enumerable.Repeat("wait 1.5\nclick game_炮弹按钮\n", 22));
		string[] s = Game.Shows(Game.Play(script + "show\nclick 补充弹药\nclick 无限火力\nclick 取消\nwait 0.5\nshow\n", Game.Prefs("非第一次=1")));
		Assert.Contains("补充弹药, 无限火力, 取消", Game.Clickable(s[0]));
		Assert.Contains("PaymentJoy.doCharge 12: unpaid", s[0]);
		Assert.Contains("PaymentJoy.doCharge 2: unpaid", s[0]);
		Assert.Contains("text text_弹药数: 0", s[1]);
		Assert.DoesNotContain("补充弹药", Game.Clickable(s[1]));
	}
}
