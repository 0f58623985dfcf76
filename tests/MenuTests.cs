/*
 * Drives the game with scripted command strings passed to Game.Play (clicks, keys, waits and
 * shows) and checks the main menu, settings, tank choice, map choice, shop and gift popups.
 * Game.Shows gives one snapshot per show command in script order, and Game.Clickable pulls out the
 * list of clickable names, so each s[i] below is the i-th show. Some tests also pass a prefs file
 * made by Game.Prefs or Game.NewPrefs and read it back afterwards to see what the run saved.
 */
using System.IO;
using System.Linq;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Every script starts with this wait so that the loading screen has passed and later commands
	/// act on the menu; StartTests finds the menu up after 2.3 s of waits.
	/// </summary>
	const string Menu = "wait 2.2\n";


	[Fact]
	public void MenuButtonsOpenTheirScreensAndBackAndEscapeGoBack()
	{
		// Snapshots in order: menu, settings, menu after escape, menu after 关于 then 返回, tank
		// choice, map choice, tank choice after one escape, menu after a second escape.
		string[] s = Game.Shows(Game.Play(Menu + "show\nclick 设置\nwait 0.4\nshow\nkey escape\nwait 0.1\nshow\n"
			+ "click 关于\nwait 0.4\nclick 返回\nwait 0.4\nshow\nclick 开始\nwait 0.4\nshow\nclick game_进入战场按钮\nwait 0.4\nshow\n"
			+ "key escape\nwait 0.1\nshow\nkey escape\nwait 0.1\nshow\n"));
		// The exact match pins both the set and the order of the menu's buttons.
		Assert.Equal("clickable: 开始, 设置, 帮助, 关于, 军工厂, button_lift, 退出", Game.Clickable(s[0]));
		Assert.Contains("声音勾选", Game.Clickable(s[1]));
		Assert.Contains("开始", Game.Clickable(s[2]));
		Assert.Contains("开始", Game.Clickable(s[3]));
		Assert.Contains("T_01", Game.Clickable(s[4]));
		Assert.Contains("enter", Game.Clickable(s[5]));
		Assert.Contains("T_01", Game.Clickable(s[6]));
		Assert.Contains("开始", Game.Clickable(s[7]));
	}

	[Fact]
	public void QuitAndEscapeOnTheMenuSaveAndEnd()
	{
		// Both ways off the menu must end the run: the trailing show never prints, so Shows is
		// empty, and a fresh prefs file gets the coin count written as 0.
		foreach (string quit in new[] { "click 退出\nwait 0.5\n", "key escape\nwait 0.1\n" })
		{
			string prefs = Game.NewPrefs();
			string output = Game.Play(Menu + quit + "show\n", prefs);
			Assert.Empty(Game.Shows(output));
			Assert.Contains("玩家拥有金币=0", File.ReadAllText(prefs));
		}
	}

	[Fact]
	public void SettingsTicksFlipSoundAndGravity()
	{
		string[] s = Game.Shows(Game.Play(Menu + "click 设置\nwait 0.4\nshow\nclick 声音勾选\nclick 重力勾选\nwait 0.1\nshow\n"));
		// The labels change text objects on toggling, sound going from game_2 to game_1 and
		// gravity the other way, so these asserts pin which object carries each label as well as
		// its value.
		Assert.Contains("text game_2: 声音：开", s[0]);
		Assert.Contains("text game_1: 重力：关", s[0]);
		Assert.Contains("text game_1: 声音：关", s[1]);
		Assert.Contains("text game_2: 重力：开", s[1]);
	}

	[Fact]
	public void TankCardSelectsItsStarsAndPrices()
	{
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nshow\nclick T_03\nwait 0.2\nshow\n"));
		// With nothing clicked T_01 is selected and offers the enter button.
		Assert.Contains("text black: 选中 T_01", s[0]);
		Assert.Contains("game_进入战场按钮", Game.Clickable(s[0]));
		// T_03 shows five 装甲星 and one 杀伤星, and since it is locked under default prefs the two buy
		// buttons take the place of game_进入战场按钮.
		Assert.Equal(5, Game.Count(s[1], "text 装甲星"));
		Assert.Equal(1, Game.Count(s[1], "text 杀伤星"));
		Assert.Contains("text test_坦克价格金币: 10000", s[1]);
		Assert.Contains("text test_坦克价格现金: 4", s[1]);
		Assert.Contains("text black: 选中 T_03", s[1]);
		Assert.DoesNotContain("text black: 选中 T_01", s[1]);
		Assert.Contains("game_购买战车按钮, game_现金买", Game.Clickable(s[1]));
		Assert.DoesNotContain("game_进入战场按钮", Game.Clickable(s[1]));
	}

	[Fact]
	public void BuyingWithCoinsOpensTheTankOrWarnsAndBlocksClicks()
	{
		// Worked numbers: T_02 costs 6000 - 1000 = 5000 coins, leaving 1000, which is below T_03's
		// price of 10000, so the second buy shows 金币不足.
		string prefs = Game.Prefs("玩家拥有金币=6000");
		// s[2] is taken right after the 金币不足 warning and still shows T_03's price, because the
		// click on T_04 is blocked; after wait 2 the same click goes through and s[3] shows 25000.
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick T_02\nwait 0.2\nclick game_购买战车按钮\nwait 0.4\nshow\n"
			+ "click T_03\nwait 0.2\nclick game_购买战车按钮\nwait 0.4\nshow\nclick T_04\nwait 0.2\nshow\nwait 2\nclick T_04\nwait 0.2\nshow\n", prefs));
		Assert.DoesNotContain("T_02 未解锁", s[0]);
		Assert.Contains("text test_玩家金币: 1000", s[0]);
		Assert.Contains("game_进入战场按钮", Game.Clickable(s[0]));
		// Buying T_02 saves 选车卡开启1, so card key n stands for tank T_(n+1).
		Assert.Contains("选车卡开启1=1", File.ReadAllText(prefs));
		Assert.Contains("玩家拥有金币=1000", File.ReadAllText(prefs));
		Assert.Contains("text coinWare: 金币不足", s[1]);
		Assert.Contains("T_03 未解锁", s[1]);
		Assert.Contains("text test_坦克价格金币: 10000", s[2]);
		Assert.Contains("text test_坦克价格金币: 25000", s[3]);
	}

	[Fact]
	public void CashPurchasesReachTheSdkWhichAnswersUnpaid()
	{
		// The cash charges, 10 after game_现金买 on T_05 and 11 after buyall, come back unpaid, so
		// T_05 stays locked and buyall is still offered.
		string output = Game.Play(Menu + "click 开始\nwait 0.4\nclick T_05\nwait 0.2\nclick game_现金买\nwait 0.4\nclick buyall\nwait 0.4\nshow\n");
		Assert.Contains("PaymentJoy.doCharge 10: unpaid", output);
		Assert.Contains("PaymentJoy.doCharge 11: unpaid", output);
		string show = Game.Shows(output)[0];
		Assert.Contains("T_05 未解锁", show);
		Assert.Contains("buyall", Game.Clickable(show));
	}

	[Fact]
	public void AllTanksOpenHidesBuyAll()
	{
		// Keys 1 to 4 cover T_02 to T_05, so every card is open and buyall is hidden.
		string prefs = Game.Prefs("选车卡开启1=1", "选车卡开启2=1", "选车卡开启3=1", "选车卡开启4=1");
		string show = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nshow\n", prefs))[0];
		Assert.DoesNotContain("buyall", Game.Clickable(show));
		Assert.DoesNotContain("未解锁", show);
	}

	[Fact]
	public void MapChoicePagesWithinBoundsShowingStarsAndLocks()
	{
		// 关卡开启1 opens map 2 and levelN holds the stars of map N; the choice opens on map 2 here,
		// showing 2 stars.
		string prefs = Game.Prefs("关卡开启1=1", "level1=3", "level2=2");
		// Pages: s[0] map 2, s[1] map 1 after pre, s[2] map 3 after two next, s[3] map 5 after two
		// more next.
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\nshow\nclick pre\nwait 0.1\nshow\n"
			+ "click next\nwait 0.1\nclick next\nwait 0.1\nshow\nclick game_加锁\nwait 0.4\nclick next\nwait 0.1\nclick next\nwait 0.1\nshow\n", prefs));
		Assert.Contains("text map_text2: 战场2", s[0]);
		Assert.Equal(2, Game.Count(s[0], "text game_star"));
		Assert.Contains("enter", Game.Clickable(s[0]));
		Assert.DoesNotContain("game_加锁", Game.Clickable(s[0]));
		Assert.Equal(3, Game.Count(s[1], "text game_star"));
		Assert.DoesNotContain("pre", Game.Clickable(s[1]));
		Assert.Contains("text map_text3: 战场3", s[2]);
		Assert.Contains("game_加锁", Game.Clickable(s[2]));
		Assert.DoesNotContain("enter", Game.Clickable(s[2]));
		// The charge from clicking game_加锁 comes after the third show, so it lands in s[2], whose
		// text runs on to the next show.
		Assert.Contains("PaymentJoy.doCharge 6: unpaid", s[2]);
		Assert.Contains("text map_text5: 战场5", s[3]);
		// Map 5 is the last page, so next is hidden there, as pre is on map 1.
		Assert.DoesNotContain("next", Game.Clickable(s[3]));
	}

	[Fact]
	public void FirstEntryShowsTheTutorialAndGrantsSupportThenLoadsTheLevel()
	{
		// Two runs share one prefs file: the first meets the tutorial, the second goes straight
		// into the level.
		string prefs = Game.NewPrefs();
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\nclick enter\nwait 0.4\nshow\nclick 继续\nwait 0.4\nshow\n", prefs));
		Assert.Equal("clickable: 继续", Game.Clickable(s[0]));
		Assert.Contains("支援=2", File.ReadAllText(prefs));
		Assert.Contains("修理=2", File.ReadAllText(prefs));
		// Snapshots begin with a number that StartTests shows as 0 on loading and 6 on the menu; 1
		// marks the level.
		Assert.StartsWith("1", s[1]);
		s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\nclick enter\nwait 0.4\nshow\n", prefs));
		Assert.StartsWith("1", s[0]);
	}

	[Fact]
	public void ShopShowsCoinsAndBoughtItemsAndReachesTheSdk()
	{
		string output = Game.Play(Menu + "click 军工厂\nwait 0.4\nshow\nclick 购买支援\nclick 购买修理\nclick 购买无限火力\nclick 购买杀戮礼包\n",
			Game.Prefs("玩家拥有金币=1234", "无限火力=1"));
		string show = Game.Shows(output)[0];
		Assert.Contains("text playcoin: 1234", show);
		Assert.Contains("text buy1: 无限火力：已购买", show);
		Assert.Contains("text buy22: 杀戮礼包：未购买", show);
		foreach (int i in new[] { 3, 4, 2, 5 }) Assert.Contains("PaymentJoy.doCharge " + i + ": unpaid", output);
	}

	[Fact]
	public void GiftPopupsBlockTheScreenOfferTheGiftAndCloseBack()
	{
		// s[0] is settings under the button_lift popup, s[1] after closing it, s[2] tank choice
		// under the gif popup, s[3] map choice after the lift popup closes.
		string[] s = Game.Shows(Game.Play(Menu + "click button_lift\nwait 0.4\nclick 设置\nwait 0.4\nshow\nclick 领取礼包\nclick 关闭礼包\nwait 0.4\nshow\n"
			+ "click 开始\nwait 0.4\nclick gif\nwait 0.4\nclick T_02\nwait 0.4\nshow\nclick 关闭礼包\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\n"
			+ "click lift\nwait 0.4\nclick 超值礼包\nclick 关闭礼包\nwait 0.4\nshow\n"));
		Assert.Contains("领取礼包, 关闭礼包", Game.Clickable(s[0]));
		// The popup blocks the screen under it: 声音勾选 is not clickable, and in s[2] the click on
		// T_02 leaves T_01 selected.
		Assert.DoesNotContain("声音勾选", Game.Clickable(s[0]));
		// This charge comes from 领取礼包, clicked after the show, so it is found in s[0].
		Assert.Contains("PaymentJoy.doCharge 1: unpaid", s[0]);
		Assert.DoesNotContain("领取礼包", Game.Clickable(s[1]));
		Assert.Contains("领取礼包", Game.Clickable(s[2]));
		Assert.Contains("text black: 选中 T_01", s[2]);
		Assert.Contains("enter", Game.Clickable(s[3]));
		Assert.DoesNotContain("领取礼包", Game.Clickable(s[3]));
	}

	[Fact]
	public void SliderMovesTheGiftPictureByMouseAndTouch()
	{
		// Runs once with mouse input and once with the third argument set for Android touches;
		// only a line ending in 滑条 is checked.
		foreach (bool android in new[] { false, true })
		{
			string output = Game.Play(Menu + "click button_lift\nwait 0.4\nclick 滑条\n", null, android);
			Assert.Contains("滑条\n", output);
		}
	}

	[Fact]
	public void ProgressIsReadBackOnTheNextStart()
	{
		// Worked numbers: 5000 coins buy T_02 for 5000, leaving 0, which the second run on the
		// same prefs file reads back along with map 1's 3 stars.
		string prefs = Game.Prefs("玩家拥有金币=5000", "level1=3", "关卡开启1=1");
		Game.Play(Menu + "click 开始\nwait 0.4\nclick T_02\nwait 0.2\nclick game_购买战车按钮\nwait 0.4\n", prefs);
		string[] s = Game.Shows(Game.Play(Menu + "click 开始\nwait 0.4\nshow\nclick game_进入战场按钮\nwait 0.4\nclick pre\nwait 0.1\nshow\n", prefs));
		Assert.Contains("text test_玩家金币: 0", s[0]);
		Assert.DoesNotContain("T_02 未解锁", s[0]);
		Assert.Equal(3, Game.Count(s[1], "text game_star"));
	}

	[Fact]
	public void TouchesWorkTheMenuOnAndroid()
	{
		Assert.Contains("声音勾选", Game.Clickable(Game.Shows(Game.Play(Menu + "click 设置\nwait 0.4\nshow\n", null, true))[0]));
	}

	[Theory]
	[InlineData(7, 3, "007")]
	[InlineData(12345, 3, "12345")]
	[InlineData(0, 2, "00")]
	public void WriteNumberPadsWithZeros(int num, int digits, string expected)
	{
		// Game.Call runs Xs_写数 on Quan_Ju: the number is padded with leading zeros to the given
		// count, a longer number is kept whole, and zero fills every place.
		Assert.Equal(expected, Game.Call("Quan_Ju", "Xs_写数", num, digits));
	}
}
