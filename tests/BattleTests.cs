using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

public class BattleTests
{
	// From the menu into the first open map's battle (the tutorial already seen).
	public const string Enter = "wait 2.2\nclick 开始\nwait 0.4\nclick game_进入战场按钮\nwait 0.4\nclick enter\nwait 0.5\n";

	/// <summary>
	/// Returns x, y, z and the fifth token of the tank line, which the tests read as the heading;
	/// the fourth token is skipped. Commas and ')' are dropped before splitting on single spaces,
	/// so a change in the line's spacing shifts these indices.
	/// </summary>
	static float[] Tank(string show)
	{
		string l = Game.Line(show, "tank ");
		string[] n = l.Substring(l.IndexOf('(') + 1).Replace(")", "").Replace(",", "").Split(' ');
		return new[] { float.Parse(n[0], CultureInfo.InvariantCulture), float.Parse(n[1], CultureInfo.InvariantCulture), float.Parse(n[2], CultureInfo.InvariantCulture), float.Parse(n[4], CultureInfo.InvariantCulture) };
	}
	/// <summary>
	/// Substring(7) skips the seven characters of "health ".
	/// </summary>
	static float Health(string show) { return float.Parse(Game.Line(show, "health ").Substring(7), CultureInfo.InvariantCulture); }

	[Fact]
	public void BattleStartsWithTheChosenTankTaskCountsAndTimer()
	{
		// T_02 can be picked only because 选车卡开启1=1 marks it open. The support and repair counts of
		// 3 and 1 come straight from the prefs.
		string[] s = Game.Shows(Game.Play("wait 2.2\nclick 开始\nwait 0.4\nclick T_02\nwait 0.2\nclick game_进入战场按钮\nwait 0.4\nclick enter\nwait 0.5\nshow\nwait 10\nshow\n",
			Game.Prefs("非第一次=1", "选车卡开启1=1", "支援=3", "修理=1")));
		Assert.StartsWith("1", s[0]);
		Assert.Contains("text text_任务提示: 任务：消灭10辆敌方坦克。", s[0]);
		Assert.Contains("text text_弹药数: 40", s[0]);
		Assert.Contains("text text_支援数: 3", s[0]);
		Assert.Contains("text text_修复数: 1", s[0]);
		// The 10 s wait takes the timer from 299s to 289s, and the task hint is gone by then.
		Assert.Contains("text timeshow: 299s", s[0]);
		Assert.Contains("text text_歼敌数: 歼敌：0/10", s[1]);
		Assert.DoesNotContain("任务提示", s[1]);
		Assert.Contains("text timeshow: 289s", s[1]);
		Assert.Equal(3, Game.Count(s[0], "enemy "));

		// With 关卡开启4=1 the map opened is level 5, which has a single enemy instead of three.
		string boss = Game.Shows(Game.Play(Enter + "show\n", Game.Prefs("非第一次=1", "关卡开启4=1")))[0];
		Assert.StartsWith("5", boss);
		Assert.Contains("text text_任务提示: 任务：消灭敌人的特殊机甲。", boss);
		Assert.Single(boss.Split('\n'), l => l.StartsWith("enemy "));
	}

	[Fact]
	public void KeysDriveAndTurnTheTankWallsStopItButNotCanMove()
	{
		string[] s = Game.Shows(Game.Play(Enter + "show\nhold w 1\nshow\nhold d 1.5\nshow\nhold w 14\nshow\n", Game.Prefs("非第一次=1")));
		float[] start = Tank(s[0]), ahead = Tank(s[1]), turned = Tank(s[2]), end = Tank(s[3]);
		// One second of w moves the tank 7 to 9 units along z. Then 1.5 s of d turns it to about
		// 90.
		Assert.InRange(ahead[2] - start[2], 7, 9);
		Assert.InRange(turned[3], 85, 95);
		// After 14 s heading about 90, x stays within 100 to 109, where a wall holds the tank.
		Assert.InRange(end[0], 100, 109);
	}

	[Fact]
	public void OnAndroidTheDiscDrivesAndTiltDrivesWithGravityOn()
	{
		string[] s = Game.Shows(Game.Play(Enter + "show\ntouch 120 180 1\nshow\ntouch 185 120 1\nshow\n", Game.Prefs("非第一次=1"), true));
		Assert.InRange(Tank(s[1])[2] - Tank(s[0])[2], 7, 9);
		Assert.InRange(Tank(s[2])[3], 50, 70);
		// The disc is drawn 192 px wide from the corner: its centre (96,96) holds still, straight above it drives ahead.
		s = Game.Shows(Game.Play(Enter + "show\ntouch 96 96 1\nshow\ntouch 96 150 1\nshow\n", Game.Prefs("非第一次=1"), true));
		// A touch at the disc's centre leaves the tank line unchanged. A touch straight above it
		// drives without turning, so the heading stays 0.
		Assert.Equal(Game.Line(s[0], "tank "), Game.Line(s[1], "tank "));
		Assert.InRange(Tank(s[2])[2] - Tank(s[1])[2], 7, 9);
		Assert.Equal(0, Tank(s[2])[3]);
		// Substring(9) drops the leading "wait 2.2\n", since the menu is already up after the
		// settings screen.
		s = Game.Shows(Game.Play("wait 2.2\nclick 设置\nwait 0.4\nclick 重力勾选\nclick 返回\nwait 0.4\n" + Enter.Substring(9) + "show\ntilt 0.5 1 0\nwait 1\nshow\n", Game.Prefs("非第一次=1"), true));
		Assert.InRange(Tank(s[1])[2] - Tank(s[0])[2], 7, 9);
		Assert.InRange(Tank(s[1])[3], 25, 35);
	}

	[Fact]
	public void FiringSpendsAmmoHitsEnemiesAndOpensTheShopWhenEmpty()
	{
		string script = Enter + "wait 1.5\nclick game_炮弹按钮\nclick game_炮弹按钮\nshow\n";
		// Shots 1.5 s apart each spend one round: 19 - 8 = 11. The next 14 clicks exceed the 11
		// left, so the empty-ammo shop is up by the last show.
		for (int i = 0; i < 8; i++) script += "wait 1.5\nclick game_炮弹按钮\n";
		script += "wait 10\nshow\n";
		for (int i = 0; i < 14; i++) script += "wait 1.5\nclick game_炮弹按钮\n";
		script += "show\n";
		string[] s = Game.Shows(Game.Play(script, Game.Prefs("非第一次=1")));
		Assert.Contains("text text_弹药数: 19", s[0]);
		Assert.Contains("text text_弹药数: 11", s[1]);
		Assert.Matches("歼敌：[1-9]/10", s[1]);
		Assert.Contains("补充弹药, 无限火力, 取消", Game.Clickable(s[2]));
	}

	[Fact]
	public void EnemiesPatrolAndShootThePlayer()
	{
		string[] s = Game.Shows(Game.Play(Enter + "show\nwait 40\nshow\n", Game.Prefs("非第一次=1")));
		string[] before = s[0].Split('\n').Where(l => l.StartsWith("enemy ")).ToArray();
		// After 40 s no enemy line is the same as at the start.
		foreach (string e in before) Assert.DoesNotContain(e, s[1]);
		Assert.True(Health(s[1]) < 1);
	}

	[Fact]
	public void DestroyingTheBossWinsTheLevel()
	{
		// Seven seconds of w brings the boss into range. Eighteen shots 1.5 s apart destroy it.
		string script = Enter + "hold w 7\n";
		for (int i = 0; i < 18; i++) script += "click game_炮弹按钮\nwait 1.5\n";
		string show = Game.Shows(Game.Play(script + "show\n", Game.Prefs("非第一次=1", "关卡开启4=1")))[0];
		Assert.Contains("text text_歼敌数: 歼敌：1/1", show);
		Assert.Contains("继续, 再挑战, 主菜单", Game.Clickable(show));
		Assert.Null(Game.Line(show, "enemy "));
	}

	[Fact]
	public void AirSupportIsSpentAndSavedThenOpensTheSkillShop()
	{
		string prefs = Game.Prefs("非第一次=1", "支援=1");
		// The one support is spent and saved as 0. A second click with none left opens the shop.
		string[] s = Game.Shows(Game.Play(Enter + "wait 1\nclick game_导弹按钮\nwait 4\nshow\nclick game_导弹按钮\nwait 0.5\nshow\n", prefs));
		Assert.Contains("text text_支援数: 0", s[0]);
		Assert.Contains("支援=0", File.ReadAllText(prefs));
		Assert.Contains("购买支援, 取消", Game.Clickable(s[1]));
	}

	[Fact]
	public void RepairGivesHealthBackUpToFullThenOpensTheTemporaryShop()
	{
		// After 40 s of enemy fire health is below 1. One repair restores it to exactly 1, and a
		// second click with none left opens the shop.
		string[] s = Game.Shows(Game.Play(Enter + "wait 40\nshow\nclick 修理\nwait 3\nshow\nclick 修理\nwait 0.5\nshow\n", Game.Prefs("非第一次=1", "修理=1")));
		Assert.True(Health(s[0]) < 1);
		Assert.Equal(1, Health(s[1]));
		Assert.Contains("text text_修复数: 0", s[1]);
		Assert.Contains("购买修理, 关闭", Game.Clickable(s[2]));
	}
}
