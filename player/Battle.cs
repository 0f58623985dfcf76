// The start program's battle levels 1 to 5 (level 5 the boss level), built in code as the editor's scenes would
// hold them, with the tanks' numbers as level data.
using System;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// Templates that BuildPrefabs fills once per battle; the tank, enemy, boss and support
	/// builders copy these references into their own fields, so BuildPrefabs has to run before any
	/// of them.
	/// </summary>
	static Transform shell, explosion, spark, wreck, missile, marker;

	/// <summary>
	/// Passes root to Engine.Prefab and returns the same object, so the call can sit inside an
	/// expression and be followed by .transform.
	/// </summary>
	static GameObject Prefab(GameObject root) { Engine.Prefab(root); return root; }

	/// <summary>
	/// The order matters: explosion is built first because the shell and the missile both point at
	/// it, and marker is built before the missile that stores it.
	/// </summary>
	static void BuildPrefabs()
	{
		// The template's root is boom; its child fire carries the Renderer and the Bao_Zha_Huo_Hua
		// script.
		GameObject boom = Obj("爆炸", null), fire = Obj("火光", boom.transform);
		fire.AddComponent<Renderer>();
		fire.AddComponent<Bao_Zha_Huo_Hua>();
		explosion = Prefab(boom).transform;

		GameObject s = Obj("开火火花", null);
		s.AddComponent<ParticleEmitter>();
		s.AddComponent<ParticleAnimator>().autodestruct = true;
		s.AddComponent<Yan_Shi>().float_延时时间 = 0.2f;
		spark = Prefab(s).transform;

		Pao_Dan p = Obj("炮弹", null).AddComponent<Pao_Dan>();
		p.float_推进力 = 120;
		// Both of the shell's explosion fields get the same template, so one explosion serves
		// either kind of hit.
		p.tran_爆炸 = p.trans_穿甲爆炸 = explosion;
		shell = Prefab(p.gameObject).transform;

		GameObject w = Obj("废墟", null);
		w.AddComponent<Fei_Xu>();
		// Two pieces stacked one unit apart: 残骸1 at local y 0 and 残骸2 at local y 1, each with its
		// own Rigidbody and a 3×1×5 box.
		for (int i = 1; i <= 2; i++)
		{
			GameObject part = Obj("残骸" + i, w.transform);
			part.transform.localPosition = new Vector3(0, i - 1, 0);
			part.AddComponent<Rigidbody>();
			part.AddComponent<BoxCollider>().size = new Vector3(3, 1, 5);
		}
		wreck = Prefab(w).transform;

		marker = Prefab(Obj("攻击坐标", null)).transform;
		marker.gameObject.AddComponent<ParticleAnimator>();
		// The missile gets the explosion and marker templates plus its numbers: attack 50, flight
		// speed 40, turn speed 180.
		Dao_Dan d = Obj("导弹", null).AddComponent<Dao_Dan>();
		d.tran_爆炸 = explosion;
		d.tran_攻击坐标 = marker;
		d.int_攻击力 = 50;
		d.float_飞行速度 = 40;
		d.float_转角速度 = 180;
		GameObject smoke = Obj("Smoke", d.transform);
		smoke.AddComponent<ParticleEmitter>();
		smoke.AddComponent<ParticleAnimator>();
		missile = Prefab(d.gameObject).transform;
	}

	// A turret whose model faces backward (the scripts add 180 degrees), its barrel, and the muzzle ahead.
	static void Turret(Transform tank, float height, float side, out Transform turret, out Transform barrel, out Transform muzzle)
	{
		// The turret is placed at (side, height, 0) on the tank. The barrel's own 180-degree turn
		// cancels the turret's, so the barrel and the muzzle, 4 units along the barrel's z, point
		// along the tank's forward.
		turret = Obj("炮塔", tank).transform;
		turret.localPosition = new Vector3(side, height, 0);
		turret.localEulerAngles = new Vector3(0, 180, 0);
		barrel = Obj("炮管", turret).transform;
		barrel.localEulerAngles = new Vector3(0, 180, 0);
		muzzle = Obj("炮口", barrel).transform;
		muzzle.localPosition = new Vector3(0, 0, 4);
	}

	/// <summary>
	/// A free physics body: a root object placed in world space at `at`, with a Rigidbody and a
	/// BoxCollider of the given size.
	/// </summary>
	static GameObject Body(string name, Vector3 at, Vector3 size)
	{
		GameObject go = Obj(name, null);
		go.transform.position = at;
		go.AddComponent<Rigidbody>();
		go.AddComponent<BoxCollider>().size = size;
		return go;
	}

	// The five player tanks: each number rises with the tank's stars (kill, armour, speed, handling, ammo).
	static WF_Tan_Ke[] PlayerTanks()
	{
		// Quan_Ju.tank1 to tank5 are read in order, and index i of this array builds T_0(i+1).
		// Each inner array is indexed 0 to 4 as in the comment above.
		int[][] stars = { Quan_Ju.tank1, Quan_Ju.tank2, Quan_Ju.tank3, Quan_Ju.tank4, Quan_Ju.tank5 };
		WF_Tan_Ke[] tanks = new WF_Tan_Ke[5];
		for (int i = 0; i < 5; i++)
		{
			int[] r = stars[i];
			GameObject t = Body("T_0" + (i + 1), Vector3.zero, new Vector3(3, 2, 5));
			t.AddComponent<AudioSource>();
			WF_Tan_Ke w = tanks[i] = t.AddComponent<WF_Tan_Ke>();
			// Engine volume runs from 0.2 at time 0 to 1 at 1.6, and pitch from 0.6 to 1.6 over
			// the same span. Past 1.6 both stay at their last key.
			w.ani_引擎音量曲线 = new AnimationCurve(new Keyframe(0, 0.2f), new Keyframe(1.6f, 1));
			w.ani_引擎音调曲线 = new AnimationCurve(new Keyframe(0, 0.6f), new Keyframe(1.6f, 1.6f));
			Turret(t.transform, 0.5f, 0, out w.trans_炮塔, out w.trans_炮管, out w.trans_炮口);
			w.trans_攻击锚点 = Obj("trans_攻击锚点", t.transform).transform;
			// Worked example with stars {2,3,1,2,4}: attack 30+40=70, HP 300, speed 4+2=6, turn
			// 30+20=50, reload 0.4+0.2=0.6, ammo 10+40=50. Reload also rises with r[3], the
			// handling star, and an armour star of 0 gives HP 0.
			w.int_攻击力 = 30 + 20 * r[0];
			w.float_HP = 100 * r[1];
			w.float_移动速度 = 4 + 2 * r[2];
			w.float_转向速度 = 30 + 10 * r[3];
			w.float_装弹时间 = 0.4f + 0.1f * r[3];
			w.int_弹药数 = 10 + 10 * r[4];
			// The turret range 150 to 210 brackets the turret's resting 180, 30 degrees to each
			// side.
			w.float_转塔下限 = 150; w.float_转塔上限 = 210;
			w.float_炮管仰角下限 = 10; w.float_炮管仰角上限 = 340;
			// Each tank takes the Fei_Xu component of the shared wreck template and the Pao_Dan of
			// the shared shell template, not copies of its own.
			w.fei_xu_坦克废墟 = wreck.GetComponent<Fei_Xu>();
			w.trans_开火火花 = spark; w.trans_爆炸 = explosion; w.pd_炮弹 = shell.GetComponent<Pao_Dan>();
			// All five tanks become prefabs at the origin; SXJ_Mao_Dian receives the array further
			// down.
			Prefab(t);
		}
		return tanks;
	}

	static void Enemy(Vector3 at)
	{
		// Enemies share one 3×2×5 body size and fixed numbers: HP 100, attack 30, reload speed
		// 0.3, one round per load.
		GameObject e = Body("敌方坦克", at, new Vector3(3, 2, 5));
		DF_Tan_Ke d = e.AddComponent<DF_Tan_Ke>();
		d.int_HP = 100; d.int_攻击力 = 30;
		d.float_装弹速度 = 0.3f; d.float_装弹总量 = 1;
		d.pd_炮弹 = shell.GetComponent<Pao_Dan>(); d.trans_开火火花 = spark; d.trans_坦克废墟 = wreck;
		Turret(e.transform, 0.5f, 0, out d.trans_炮塔, out d.trans_炮管, out d.trans_炮口);
		d.trans_巡逻锚点 = Obj("巡逻锚点", e.transform).transform;
		d.trans_地图坐标 = Obj("地图坐标", e.transform).transform;
		// The map marker is a child of the enemy, so it moves with it; it carries a Zhi_Xiang
		// script.
		d.trans_地图坐标.gameObject.AddComponent<Zhi_Xiang>();
	}

	static void Boss(Vector3 at)
	{
		// The boss body is 6×3×8 and has HP 1000. Every per-gun array holds one entry per turret,
		// except the muzzles, which get two per turret.
		GameObject e = Body("敌方坦克", at, new Vector3(6, 3, 8));
		DF_Da_Tan_Ke d = e.AddComponent<DF_Da_Tan_Ke>();
		d.int_HP = 1000;
		d.int_攻击力 = new[] { 30, 30 };
		// Both entries are the same shell template component.
		d.pd_炮弹 = new[] { shell.GetComponent<Pao_Dan>(), shell.GetComponent<Pao_Dan>() };
		d.float_装弹值 = new float[2]; d.float_装弹速度 = new[] { 0.3f, 0.3f }; d.float_装弹总量 = new[] { 1f, 1f };
		d.trans_炮塔_sz = new Transform[2]; d.trans_炮管_sz = new Transform[2]; d.trans_炮口_sz = new Transform[4];
		for (int i = 0; i < 2; i++)
		{
			// Turret i sits at x = i*3 - 1.5, which is -1.5 and 1.5. Its muzzles use indices 2i
			// and 2i+1, so turret 0 gets 0 and 1 and turret 1 gets 2 and 3.
			Turret(e.transform, 1.2f, i * 3 - 1.5f, out d.trans_炮塔_sz[i], out d.trans_炮管_sz[i], out d.trans_炮口_sz[i * 2]);
			d.trans_炮口_sz[i * 2 + 1] = Obj("炮口", d.trans_炮管_sz[i]).transform;
			// The muzzle that Turret made at z 4 is moved to z 5 here. The pair then sits 0.3 to
			// either side of the barrel's axis.
			d.trans_炮口_sz[i * 2].localPosition = new Vector3(-0.3f, 0, 5);
			d.trans_炮口_sz[i * 2 + 1].localPosition = new Vector3(0.3f, 0, 5);
		}
		d.trans_开火火花 = spark; d.trans_坦克废墟 = wreck;
		d.trans_地图坐标 = Obj("地图坐标", e.transform).transform;
		d.trans_地图坐标.gameObject.AddComponent<Zhi_Xiang>();
	}

	/// <summary>
	/// A static obstacle: a tagged BoxCollider with no Rigidbody, so nothing moves it.
	/// </summary>
	static void Block(string name, Vector3 at, Vector3 size, string tag)
	{
		GameObject go = Obj(name, null);
		go.transform.position = at;
		go.tag = tag;
		go.AddComponent<BoxCollider>().size = size;
	}

	/// <summary>
	/// A battle button whose ZCJM_An_Niu carries the ENUM_战场进程 value passed in.
	/// </summary>
	static GameObject State(string name, Transform parent, ENUM_战场进程 state)
	{
		GameObject b = Button(name, parent);
		b.AddComponent<ZCJM_An_Niu>().enum_战场进程 = state;
		return b;
	}

	/// <summary>
	/// Battle panels are children of the UI root and start inactive.
	/// </summary>
	static GameObject BattlePanel(string name, Transform ui)
	{
		GameObject p = Obj(name, ui);
		p.SetActive(false);
		return p;
	}

	static void BuildBattle(int level)
	{
		BuildPrefabs();
		Zhan_Chang_Guan_Li z = Obj("战场管理器", null).AddComponent<Zhan_Chang_Guan_Li>();
		// Level 5, the boss level, gets 1 here and every other level gets 0.
		z.int_过关条件 = level == 5 ? 1 : 0;
		z.audio_界面音效 = z.gameObject.AddComponent<AudioSource>();
		z.audio_失败音效 = z.gameObject.AddComponent<AudioSource>();
		z.audio_成功音效 = z.gameObject.AddComponent<AudioSource>();
		// An empty array rather than null, so ShowBattle's loop over it works even if nothing
		// replaces it.
		z.trans_敌方坦克_sz = new Transform[0];
		z.trans_敌方复活锚点_sz = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			z.trans_敌方复活锚点_sz[i] = Obj("复活锚点" + (i + 1), null).transform;
			// Spawn points worked out: i=0 gives (-70,1,-50), i=1 gives (70,1,-50), i=2 gives
			// (-70,1,90) and i=3 gives (70,1,90). All four lie inside the walls at ±110.
			z.trans_敌方复活锚点_sz[i].position = new Vector3(i % 2 * 140 - 70, 1, i / 2 * 140 - 50);
		}

		// UiCamera sets uiOrigin and clickCamera. It places every button built after it around
		// (1000,500,0), well away from the 240-unit field, and Click projects through this camera.
		Camera cam = UiCamera("UI Camera", new Vector3(1000, 500, 0));
		She_Xian_ji x = cam.gameObject.AddComponent<She_Xian_ji>();
		Transform ui = Obj("UI", cam.transform).transform;
		ui.gameObject.AddComponent<mapscale>();
		x.game_炮塔控制盘 = Obj("game_炮塔控制盘", ui);
		x.game_炮塔控制盘.AddComponent<GUITexture>();
		x.trans_开火指示条 = Obj("trans_开火指示条", ui).transform;
		x.trans_开火指示条.gameObject.AddComponent<Renderer>();
		x.game_炮弹按钮 = Button<Kai_Huo_An_Niu>("game_炮弹按钮", ui).gameObject;
		KZZY_An_Niu support = Button<KZZY_An_Niu>("game_导弹按钮", ui);
		x.game_导弹按钮 = support.gameObject;
		// One object is stored in both She_Xian_ji.game_sup and KZZY_An_Niu.game_support.
		x.game_sup = support.game_support = Obj("game_sup", ui);
		support.tran_start = Obj("tran_start", ui).transform;
		support.tran_end = Obj("tran_end", ui).transform;
		// tran_start stays at local zero, so this puts the two points one unit apart.
		support.tran_end.localPosition = new Vector3(1, 0, 0);
		x.game_sup.SetActive(false);
		JJXF_An_Niu repair = Button<JJXF_An_Niu>("修理", ui);
		repair.enum_战场进程 = ENUM_战场进程.临时商店;
		repair.camera = cam;
		x.game_repairUI = repair.RepairUI = Obj("game_repairUI", ui);
		repair.Game_Repair = Obj("Game_Repair", repair.RepairUI.transform);
		repair.Game_load = Row("Game_load", repair.RepairUI.transform, 5);
		// Fill only creates objects for the public fields of JJXF_An_Niu that are still empty, and
		// the next step moves uiEnd, which must be among them.
		Fill(repair, repair.RepairUI.transform);
		repair.uiEnd.localPosition = new Vector3(1, 0, 0);
		x.game_repairUI.SetActive(false);
		x.game_暂停按钮 = State("game_暂停按钮", ui, ENUM_战场进程.打开暂停面板);
		x.game_liftanniu = State("game_liftanniu", ui, ENUM_战场进程.新兵礼包);

		uitkmove timer = x.showtime = Obj("showtime", ui).AddComponent<uitkmove>();
		timer.timeshow = Text("timeshow", timer.transform, "");
		timer.btscale = Obj("btscale", timer.transform).AddComponent<buttonScale>();
		// timer.e is filled by Fill, so the next step depends on Fill running first.
		Fill(timer, timer.transform);
		timer.e.localPosition = new Vector3(1, 0, 0);

		GameObject pause = x.game_暂停面板 = BattlePanel("game_暂停面板", ui);
		State("继续", pause.transform, ENUM_战场进程.进入游戏中);
		State("再挑战", pause.transform, ENUM_战场进程.再挑战);
		State("主菜单", pause.transform, ENUM_战场进程.回主菜单);
		opengravity g = Button<opengravity>("重力", pause.transform);
		g.camera = cam;
		g.G = Text("G", g.transform, "重力：关").gameObject;

		x.game_失败提示 = BattlePanel("game_失败提示", ui);
		Prompt(x.game_失败提示, ENUM_战场进程.复活);
		x.game_胜利提示 = BattlePanel("game_胜利提示", ui);
		Prompt(x.game_胜利提示, ENUM_战场进程.胜利面板);

		// The panel is stored in She_Xian_ji.game_save, and the save component is added to that
		// same object.
		save s = (x.game_save = BattlePanel("game_save", ui)).AddComponent<save>();
		s.s1 = State("免费复活", s.transform, ENUM_战场进程.确定复活);
		s.s2 = Button<danyapshop>("付费复活", s.transform).gameObject;
		s.s2.GetComponent<danyapshop>().index = 13;
		State("放弃", s.transform, ENUM_战场进程.失败面板);

		GameObject lose = x.game_失败面板 = BattlePanel("game_失败面板", ui);
		x.text_杀敌数_ = Text("text_杀敌数_", lose.transform, "");
		x.text_获得金币_ = Text("text_获得金币_", lose.transform, "");
		x.text_获得命中率_ = Text("text_获得命中率_", lose.transform, "");
		State("再挑战", lose.transform, ENUM_战场进程.再挑战);
		State("主菜单", lose.transform, ENUM_战场进程.返回主菜单);

		GameObject win = x.game_胜利面板 = BattlePanel("game_胜利面板", ui);
		x.text_杀敌数 = Text("text_杀敌数", win.transform, "");
		x.text_获得金币 = Text("text_获得金币", win.transform, "");
		x.text_获得命中率 = Text("text_获得命中率", win.transform, "");
		x.trans_星级指示 = new GameObject[3];
		// Three star texts, stored as GameObjects for She_Xian_ji.
		for (int i = 0; i < 3; i++) x.trans_星级指示[i] = Text("星级指示" + (i + 1), win.transform, "★").gameObject;
		State("继续", win.transform, ENUM_战场进程.推荐坦克1);
		State("再挑战", win.transform, ENUM_战场进程.推荐坦克2);
		State("主菜单", win.transform, ENUM_战场进程.回主菜单);

		// The two panels differ only in the state their 跳过 button carries.
		x.game_showtank = ShowTank("game_showtank", ui, ENUM_战场进程.确定胜利);
		x.game_showtank1 = ShowTank("game_showtank1", ui, ENUM_战场进程.再挑战);

		GameObject ammo = x.game_弹药商店 = BattlePanel("game_弹药商店", ui);
		Button<danyapshop>("补充弹药", ammo.transform).index = 12;
		Button<danyapshop>("无限火力", ammo.transform).index = 2;
		State("取消", ammo.transform, ENUM_战场进程.取消购买炮弹);
		GameObject skills = x.game_技能商店 = BattlePanel("game_技能商店", ui);
		Button<buyProp>("购买支援", skills.transform).propIndex = 0;
		State("取消", skills.transform, ENUM_战场进程.取消购买支援);
		GameObject temp = x.game_临时商店 = BattlePanel("game_临时商店", ui);
		Button<buyProp>("购买修理", temp.transform).propIndex = 1;
		State("关闭", temp.transform, ENUM_战场进程.进入游戏中);
		GameObject gift = x.game_新兵礼包 = BattlePanel("game_新兵礼包", ui);
		booms fires = gift.AddComponent<booms>();
		fires.lift = Button<Lift>("领取礼包", gift.transform).gameObject;
		State("关闭", gift.transform, ENUM_战场进程.进入游戏中);
		fires.fires = Row("fire", gift.transform, 3);
		Fill(fires, gift.transform);
		x.game_激活面板 = BattlePanel("game_激活面板", ui);
		Button<JH_An_Niu>("激活", x.game_激活面板.transform);
		x.game_切出式暂停面板 = BattlePanel("game_切出式暂停面板", ui);
		// This runs after every named field above is set, so only She_Xian_ji's still-empty public
		// fields get placeholders. A field assigned after this point would not get one.
		Fill(x, ui);

		SXJ_Mao_Dian anchor = Obj("SXJ_Mao_Dian", null).AddComponent<SXJ_Mao_Dian>();
		// The anchor sits at (0,1,-60). The main camera rides on it 8 up and 16 behind, pitched 20
		// degrees down.
		anchor.transform.position = new Vector3(0, 1, -60);
		anchor.wftk_我方坦克_sz = PlayerTanks();
		GameObject main = Obj("Main Camera", anchor.transform);
		main.transform.localPosition = new Vector3(0, 8, -16);
		main.transform.localEulerAngles = new Vector3(20, 0, 0);
		main.AddComponent<Camera>();
		She_Xiang_Ji view = main.AddComponent<She_Xiang_Ji>();
		view.gui_准星 = Add<GUITexture>("gui_准星", main.transform);
		Kong_Zhong_Zhi_Yuan plane = Obj("Kong_Zhong_Zhi_Yuan", anchor.transform).AddComponent<Kong_Zhong_Zhi_Yuan>();
		// The support plane hangs 40 above and 20 ahead of the anchor.
		plane.transform.localPosition = new Vector3(0, 40, 20);
		plane.daodan = missile.GetComponent<Dao_Dan>();

		Obj("小地图", null).AddComponent<Camera>().gameObject.AddComponent<DT_She_Xian_Ji>();
		// The ground is a 240×240 slab whose top face lies at y 0, because its centre is at -0.5
		// and it is 1 thick.
		Block("地面", new Vector3(0, -0.5f, 0), new Vector3(240, 1, 240), "Untagged");
		for (int i = 0; i < 4; i++)
		{
			// Walls worked out: i=0 and i=1 give a=1, b=0 and sign -1 or +1, so walls sit at
			// x=∓110 with size 2×6×222. i=2 and i=3 give walls at z=∓110 with size 222×6×2,
			// enclosing a 220-unit square.
			float a = i < 2 ? 1 : 0, b = 1 - a, sign = i % 2 * 2 - 1;
			Block("墙" + (i + 1), new Vector3(a * sign * 110, 3, b * sign * 110), new Vector3(b * 220 + 2, 6, a * 220 + 2), "Untagged");
		}
		// The slope is the only block tagged "CanMove"; the ground and walls are "Untagged".
		Block("土坡", new Vector3(30, 0.5f, -60), new Vector3(6, 1.6f, 6), "CanMove");
		// Each body's y is half its height, so the 3-high boss stands at 1.5 and the 2-high
		// enemies stand at 1 on the ground.
		if (level == 5) Boss(new Vector3(0, 1.5f, 40));
		else foreach (Vector3 at in new[] { new Vector3(0, 1, -20), new Vector3(-40, 1, 20), new Vector3(40, 1, 40) }) Enemy(at);
	}

	static void Prompt(GameObject panel, ENUM_战场进程 next)
	{
		// The prompt's defaultShow carries the state to go to next, and a child named s1 is added
		// under the panel.
		defaultShow d = panel.AddComponent<defaultShow>();
		d.enum_战场进程 = next;
		d.s1 = Obj("s1", panel.transform);
	}

	static GameObject ShowTank(string name, Transform ui, ENUM_战场进程 skip)
	{
		GameObject p = BattlePanel(name, ui);
		showTank t = p.AddComponent<showTank>();
		t.Tanks = new GameObject[4];
		// Four labels name T_02 to T_05, because i+2 skips T_01.
		for (int i = 0; i < 4; i++) t.Tanks[i] = Text("Tanks" + (i + 1), p.transform, "推荐 T_0" + (i + 2)).gameObject;
		// StarRow returns Transforms, while showTank's star fields take GameObjects, so each row
		// is converted.
		t.trans_杀伤星_sz = Array.ConvertAll(StarRow("杀伤星", p.transform), star => star.gameObject);
		t.trans_装甲星_sz = Array.ConvertAll(StarRow("装甲星", p.transform), star => star.gameObject);
		t.trans_速度星_sz = Array.ConvertAll(StarRow("速度星", p.transform), star => star.gameObject);
		t.trans_操控星_sz = Array.ConvertAll(StarRow("操控星", p.transform), star => star.gameObject);
		t.trans_载弹星_sz = Array.ConvertAll(StarRow("载弹星", p.transform), star => star.gameObject);
		Button<tuijianTank>("购买推荐坦克", p.transform);
		State("跳过", p.transform, skip);
		return p;
	}

	static void ShowBattle()
	{
		// No battle camera means this is not a battle level, so only the level line and the texts
		// from Show are printed.
		if (She_Xian_ji.this_主摄像机 == null) return;
		// The health line is the x scale of trans_扣血指示条, printed with two decimals.
		output.WriteLine("health " + She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.x.ToString("F2"));
		if (WF_Tan_Ke.this_我方坦克 != null) Pose("tank", WF_Tan_Ke.this_我方坦克.transform);
		foreach (Transform t in Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz)
			if (t != null && t.gameObject.activeInHierarchy) Pose("enemy", t);
	}

	static void Pose(string what, Transform t)
	{
		// The heading is the y Euler angle, rounded to whole degrees.
		output.WriteLine(what + " " + t.name + " at " + t.position + " heading " + t.eulerAngles.y.ToString("F0"));
	}
}
