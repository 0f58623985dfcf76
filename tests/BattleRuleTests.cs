using System.IO;
using UnityEngine;
using Xunit;

// The rules the battles rest on, reached directly in a level that the start program built (see Game.Isolate).
public class BattleRuleTests
{
	static WF_Tan_Ke Tank { get { return WF_Tan_Ke.this_我方坦克; } }
	static Zhan_Chang_Guan_Li Field { get { return Zhan_Chang_Guan_Li.this_战场管理器; } }

	static void Load(int level, params string[] prefs)
	{
		Engine.Out = TextWriter.Null;
		PlayerPrefs.path = Game.Prefs(prefs);
		Quan_Ju.enum_所选坦克 = ENUM_所选坦克.T_01;
		Engine.buildLevel = Program.Build;
		Engine.levelNames = new[] { "加载", "关卡1", "关卡2", "关卡3", "关卡4", "关卡5", "主界面" };
		Engine.LoadLevelNow(level);
		Engine.Frame();
	}

	static void Run(float seconds) { for (float t = 0; t < seconds; t += Engine.step) Engine.Frame(); }

	static Transform Enemy(int i, Vector3 at)
	{
		Transform e = Field.trans_敌方坦克_sz[i];
		e.position = at;
		return e;
	}

	[Fact]
	public void FiringNeedsAFullGaugeAndAmmoThenOpensTheAmmoShop()
	{
		if (Game.Isolate(this)) return;
		Load(1);
		Tank.Kh_开火();
		Assert.Equal(20, Tank.int_弹药数);
		Run(1 / Tank.float_装弹时间 + 0.1f);
		Tank.Kh_开火();
		Assert.Equal(19, Tank.int_弹药数);
		Assert.Equal(1, Tank.int_射出子弹);
		Assert.True(Tank.float_装弹值 < 0.1f);
		Tank.Kh_开火();
		Assert.Equal(19, Tank.int_弹药数);
		Tank.int_弹药数 = 0;
		Tank.Kh_开火();
		Engine.Frame();
		Assert.True(She_Xian_ji.this_主摄像机.game_弹药商店.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void InfiniteFireNeverRunsOut()
	{
		if (Game.Isolate(this)) return;
		Load(1, "无限火力=1");
		Run(2);
		Tank.Kh_开火();
		Assert.Equal(999, Tank.int_弹药数);
		Assert.False(She_Xian_ji.this_主摄像机.text_弹药数.gameObject.activeSelf);
	}

	[Fact]
	public void AutoLockTakesTheNearestEnemyAheadWithinRange()
	{
		if (Game.Isolate(this)) return;
		Load(1);
		Vector3 tank = Tank.transform.position;
		Enemy(0, tank + new Vector3(0, 0, 70));
		Enemy(1, tank + new Vector3(45, 0, 26));
		Enemy(2, tank + new Vector3(0, 0, 500));
		Engine.Frame();
		Assert.Equal(60, Tank.trans_攻击锚点.localPosition.z, 1);
		Transform near = Enemy(0, tank + new Vector3(0, 0, 40));
		Enemy(2, tank + new Vector3(5, 0, 30));
		Engine.Frame();
		Assert.True(Vector3.Distance(Tank.trans_攻击锚点.position, Field.trans_敌方坦克_sz[2].position) < 1);
	}

	[Fact]
	public void TurretTurnsTowardTheTargetOnlyWithinItsLimits()
	{
		if (Game.Isolate(this)) return;
		Load(1);
		foreach (Transform e in Field.trans_敌方坦克_sz) e.GetComponent<DF_Tan_Ke>().enabled = false;
		Enemy(1, new Vector3(90, 1, 90));
		Enemy(2, new Vector3(-90, 1, 90));
		Vector3 tank = Tank.transform.position;
		Transform target = Enemy(0, tank + Quaternion.Euler(0, 20, 0) * new Vector3(0, 0, 40));
		Run(3);
		Assert.Equal(200, Tank.trans_炮塔.localEulerAngles.y, 0);
		target.position = tank + Quaternion.Euler(0, -40, 0) * new Vector3(0, 0, 40);
		Run(3);
		Assert.Equal(150, Tank.trans_炮塔.localEulerAngles.y, 0);
	}

	[Fact]
	public void DestroyedEnemyLeavesAWreckPaysAndComesBackAtARespawnAnchor()
	{
		if (Game.Isolate(this)) return;
		Load(1);
		Transform e = Enemy(0, new Vector3(0, 1, 0));
		e.SendMessage("Bg_被攻击", 60, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(new Vector3(0, 1, 0), e.position);
		e.SendMessage("Bg_被攻击", 60, SendMessageOptions.DontRequireReceiver);
		Assert.Contains(Field.trans_敌方复活锚点_sz, a => a.position == e.position);
		Assert.Equal(9, Field.int_敌人残量);
		Assert.Equal(100, Tank.coins);
		Assert.Equal(1, Tank.int_摧毁坦克);
		Assert.Equal("歼敌：1/10", She_Xian_ji.this_主摄像机.text_歼敌数.text);
		Assert.NotNull(Engine.Find("废墟(Clone)"));
	}

	[Fact]
	public void LevelEndsWhenTheKillsOrTheBossAreDone()
	{
		if (Game.Isolate(this)) return;
		Load(3);
		Assert.Equal(30, Field.int_敌人残量);
		Field.int_敌人残量 = 1;
		Field.trans_敌方坦克_sz[0].SendMessage("Bg_被攻击", 100, SendMessageOptions.DontRequireReceiver);
		Engine.Frame();
		Assert.True(She_Xian_ji.this_主摄像机.game_胜利提示.activeSelf);

		Load(5);
		Assert.Equal(1, Field.int_敌人残量);
		Field.trans_敌方坦克_sz[0].SendMessage("Bg_被攻击", 999, SendMessageOptions.DontRequireReceiver);
		Engine.Frame();
		Assert.False(She_Xian_ji.this_主摄像机.game_胜利提示.activeSelf);
		Field.trans_敌方坦克_sz[0].SendMessage("Bg_被攻击", 1, SendMessageOptions.DontRequireReceiver);
		Engine.Frame();
		Engine.Frame();
		Assert.True(She_Xian_ji.this_主摄像机.game_胜利提示.activeSelf);
		Assert.Equal(100, Tank.coins);
	}

	[Fact]
	public void MissilesHurtEnemiesWithinTen()
	{
		if (Game.Isolate(this)) return;
		Load(1, "支援=1");
		Transform near = Enemy(0, Tank.transform.position + new Vector3(0, 0, 30));
		Transform far = Enemy(1, new Vector3(90, 1, 90));
		Engine.Frame();
		Engine.Find("game_导弹按钮").SendMessage("Jf_击发", SendMessageOptions.DontRequireReceiver);
		Run(5);
		Assert.Equal(0, Quan_Ju.support);
		Assert.True(Field.int_敌人残量 < 10);
		Assert.Equal(10 - Field.int_敌人残量, Tank.int_摧毁坦克);
	}

	static void Key(string key)
	{
		Input.pressed.Add(key);
		Engine.Frame();
		Input.pressed.Clear();
	}

	[Fact]
	public void StarsFollowTheHitRateAndThreeOpenTheNextMap()
	{
		if (Game.Isolate(this)) return;
		Load(2);
		Field.int_敌人残量 = 0;
		foreach (int[] c in new[] { new[] { 70, 0, 2 }, new[] { 50, 2, 2 }, new[] { 10, 0, 1 }, new[] { 71, 1, 3 } })
		{
			Tank.int_命中子弹 = c[0]; Tank.int_射出子弹 = 100;
			Quan_Ju.levelStar[1] = c[1];
			Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.进入游戏中;
			Engine.Frame();
			Assert.Equal(c[2], Quan_Ju.levelStar[1]);
			Assert.Equal(c[2] == 3, Quan_Ju.bool_关卡开启_sz[2]);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("关卡开启2"));
	}

	[Fact]
	public void ConfirmedVictoryGoesOnToTheNextLevelOnlyWithThreeStars()
	{
		if (Game.Isolate(this)) return;
		Load(2);
		Quan_Ju.levelStar[1] = 3;
		Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定胜利;
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);
		Engine.Frame();
		Quan_Ju.levelStar[2] = 2;
		Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定胜利;
		Engine.Frame();
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(ENUM_主界面进程.战场选择, Quan_Ju.Quan_Ju_Enum);
	}

	[Fact]
	public void EscapePausesResumesAndLeavesTheEndPanels()
	{
		if (Game.Isolate(this)) return;
		Load(1);
		Key("escape");
		Engine.Frame();
		Assert.True(She_Xian_ji.this_主摄像机.game_暂停面板.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Key("escape");
		Engine.Frame();
		Assert.False(She_Xian_ji.this_主摄像机.game_暂停面板.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.胜利面板;
		Engine.Frame();
		Key("escape");
		Engine.Frame();
		Assert.Equal(6, Application.loadedLevel);
		Load(1);
		Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.失败面板;
		Engine.Frame();
		Key("escape");
		Engine.Frame();
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(ENUM_主界面进程.战车选择, Quan_Ju.Quan_Ju_Enum);
	}

	[Fact]
	public void DefeatPanelAddsTheBattlesCoinsAndSaves()
	{
		if (Game.Isolate(this)) return;
		Load(1, "玩家拥有金币=50");
		Tank.coins = 300;
		Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.失败面板;
		Engine.Frame();
		Assert.Equal(350, Quan_Ju.coin_玩家金币);
		Assert.Equal(350, PlayerPrefs.GetInt("玩家拥有金币"));
		Assert.True(She_Xian_ji.this_主摄像机.game_失败面板.activeSelf);
	}
}
