/*
 * Plays menu and battle scripts through Game.Play and checks what each purchase grants, shows and
 * saves. A fourth argument of true makes the charges come back paid; without it, as in the first
 * test, they answer unpaid. Results are read both from the snapshots and from the prefs file the
 * run writes.
 */
using System.IO;
using System.Linq;
using Xunit;

// Each answer of the billing SDK's callback, with the stand-in set paid by the test itself.
public class PurchaseTests
{
	const string Menu = "wait 2.2\n";
	/// <summary>
	/// Shares the battle-entry script of BattleTests so the battle purchases below start from the
	/// same point.
	/// </summary>
	const string Enter = BattleTests.Enter;

	/// <summary>
	/// Re-reads the file on each call, so asserts see what the run last wrote.
	/// </summary>
	static string Saved(string prefs) { return File.ReadAllText(prefs); }

	[Fact]
	public void UnpaidPurchasesChangeNothing()
	{
		string prefs = Game.Prefs("非第一次=1");
		string output = Game.Play(Menu + "click button_lift\nwait 0.4\nclick 领取礼包\nclick 关闭礼包\nwait 0.4\nclick 军工厂\nwait 0.4\n"
			+ "click 购买支援\nclick 购买修理\nclick 购买无限火力\nclick 购买杀戮礼包\nclick 返回\nwait 0.4\nclick 开始\nwait 0.4\nclick buyall\nwait 0.4\nshow\n", prefs);
		// Six charges: 领取礼包, the four shop buttons and buyall, counted by splitting the output on
		// unpaid.
		Assert.Equal(6, output.Split("unpaid").Length - 1);
		Assert.Contains("T_02 未解锁", Game.Shows(output)[0]);
		Assert.Contains("gif", Game.Clickable(Game.Shows(output)[0]));
		// With unpaid answers none of the keys the paid tests below find set is saved.
		foreach (string key in new[] { "支援", "修理", "无限火力", "第一次新兵礼包", "杀戮礼包", "选车卡开启1" })
			Assert.DoesNotContain(key + "=1", Saved(prefs));
	}

	[Fact]
	public void RecruitPackOpensTankTwoGivesSupportAndRepairAndHidesTheGifts()
	{
		string prefs = Game.Prefs("非第一次=1");
		// A paid 领取礼包 opens T_02 through card key 1, removes the gif and 领取礼包 buttons, and also
		// hides lift on the map screen.
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick gif\nwait 0.4\nclick 领取礼包\nwait 0.4\nshow\nclick game_进入战场按钮\nwait 0.4\nshow\n", prefs, false, true));
		Assert.DoesNotContain("T_02 未解锁", s[0]);
		Assert.DoesNotContain("领取礼包", Game.Clickable(s[0]));
		Assert.DoesNotContain("gif", Game.Clickable(s[0]));
		Assert.Contains("T_01", Game.Clickable(s[0]));
		Assert.DoesNotContain("lift", Game.Clickable(s[1]));
		foreach (string v in new[] { "选车卡开启1=1", "支援=2", "修理=2", "第一次新兵礼包=1" }) Assert.Contains(v, Saved(prefs));
	}

	[Fact]
	public void ShopPacksGrantSupportRepairAndTheKillPack()
	{
		string prefs = Game.Prefs();
		// Starting from empty prefs, support and repair each end at 12, and the kill pack opens
		// T_05 through card key 4.
		string[] s = Game.Shows(Game.Play(Menu + "click 军工厂\nwait 0.4\nclick 购买支援\nclick 购买修理\nclick 购买杀戮礼包\nwait 0.1\nshow\nclick 返回\nwait 0.4\nclick 开始\nwait 0.4\nshow\n", prefs, false, true));
		Assert.Contains("text buy2: 杀戮礼包：已购买", s[0]);
		Assert.DoesNotContain("T_05 未解锁", s[1]);
		foreach (string v in new[] { "支援=12", "修理=12", "杀戮礼包=1", "选车卡开启4=1" }) Assert.Contains(v, Saved(prefs));
	}

	[Fact]
	public void PaidMapOpensAndShowsOpen()
	{
		string prefs = Game.Prefs();
		// next reaches a locked map; paying saves 关卡开启1, the key that opens map 2 in MenuTests.
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\nclick next\nwait 0.1\nclick game_加锁\nwait 0.4\nshow\n", prefs, false, true));
		Assert.Contains("enter", Game.Clickable(s[0]));
		Assert.DoesNotContain("game_加锁", Game.Clickable(s[0]));
		Assert.Contains("关卡开启1=1", Saved(prefs));
	}

	[Fact]
	public void CashTankAndAllTanksOpenInTheTankChoice()
	{
		string prefs = Game.Prefs();
		// The cash buy opens only the selected T_03, leaving T_02 locked; buyall then opens the
		// rest, key 4 among them.
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick T_03\nwait 0.2\nclick game_现金买\nwait 0.4\nshow\nclick buyall\nwait 0.4\nshow\n", prefs, false, true));
		Assert.DoesNotContain("T_03 未解锁", s[0]);
		Assert.Contains("T_02 未解锁", s[0]);
		Assert.Contains("game_进入战场按钮", Game.Clickable(s[0]));
		Assert.DoesNotContain("未解锁", s[1]);
		Assert.DoesNotContain("buyall", Game.Clickable(s[1]));
		Assert.Contains("选车卡开启4=1", Saved(prefs));
	}

	[Fact]
	public void BattlePurchasesRefillAmmoGiveInfiniteFireAndRevive()
	{
		// Twenty-two shots 1.5 s apart bring up the 补充弹药 offer; the paid refill sets the counter
		// to 20.
		string script = Enter + string.Concat(Enumerable.Repeat("wait 1.5\nclick game_炮弹按钮\n", 22))
			+ "show\nclick 补充弹药\nwait 0.2\nshow\n";
		string[] s = Game.Shows(Game.Play(script, Game.Prefs("非第一次=1"), false, true));
		Assert.Contains("补充弹药", Game.Clickable(s[0]));
		Assert.Contains("text text_弹药数: 20", s[1]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[1]));
		Assert.DoesNotContain("补充弹药", Game.Clickable(s[1]));

		// Holding w then waiting 150 s leads to the 付费复活 offer with 首次免费=1 set; paying restores
		// health to 1.00 and the fire button.
		s = Game.Shows(Game.Play(Enter + "hold w 5\nwait 150\nshow\nclick 付费复活\nwait 1\nshow\n", Game.Prefs("非第一次=1", "首次免费=1"), false, true));
		Assert.Contains("付费复活", Game.Clickable(s[0]));
		Assert.Contains("health 1.00", s[1]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[1]));

		string prefs = Game.Prefs("非第一次=1");
		// Buying 无限火力 instead of a refill removes the ammo counter altogether and is saved.
		s = Game.Shows(Game.Play(Enter + string.Concat(Enumerable.Repeat("wait 1.5\nclick game_炮弹按钮\n", 22)) + "click 无限火力\nwait 0.2\nshow\n", prefs, false, true));
		Assert.DoesNotContain("text_弹药数", s[0]);
		Assert.Contains("game_炮弹按钮", Game.Clickable(s[0]));
		Assert.DoesNotContain("补充弹药", Game.Clickable(s[0]));
		Assert.Contains("无限火力=1", Saved(prefs));
	}

	[Fact]
	public void RecommendedTankBoughtAfterVictoryGoesOn()
	{
		string prefs = Game.Prefs("非第一次=1", "关卡开启4=1");
		// After this drive and 18 shots the script clicks 继续 and then 购买推荐坦克; the run ends on a
		// snapshot beginning with 6, the menu's number, with T_02 open through card key 1.
		string script = Enter + "hold w 7\n" + string.Concat(Enumerable.Repeat("click game_炮弹按钮\nwait 1.5\n", 18))
			+ "click 继续\nwait 0.5\nclick 购买推荐坦克\nwait 0.5\nshow\n";
		string[] s = Game.Shows(Game.Play(script, prefs, false, true));
		Assert.StartsWith("6", s[0]);
		Assert.Contains("选车卡开启1=1", Saved(prefs));
	}

	[Fact]
	public void ValuePackGivesSupportAndRepair()
	{
		// Worked numbers: both counts go from 1 to 3, so the value pack adds 2 of each.
		string prefs = Game.Prefs("支援=1", "修理=1");
		Game.Play(Menu + "click 开始\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\nclick lift\nwait 0.4\nclick 超值礼包\nwait 0.1\n", prefs, false, true);
		Assert.Contains("支援=3", Saved(prefs));
		Assert.Contains("修理=3", Saved(prefs));
	}
}
