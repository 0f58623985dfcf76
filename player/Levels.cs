// The start program's levels 0 (loading) and 6 (主界面), built in code as the editor's scenes would hold them:
// objects, components, the public field values, and blank placeholders where art would be.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// clickCamera and uiOrigin are set by UiCamera and used by Click and Button. slot counts the
	/// buttons placed so far in the current level.
	/// </summary>
	static Camera clickCamera;
	static Vector3 uiOrigin;
	static int slot;

	public static void Build(int level)
	{
		// The slot count is reset so each level's buttons start again at the top-left cell.
		slot = 0;
		new GameObject("JavaInterface").AddComponent<PaymentUnityDemo>();
		// Level 0 and level 6 have their own builders; any other number is built as a battle
		// level.
		if (level == 0) BuildLoading();
		else if (level == 6) BuildMenu();
		else BuildBattle(level);
	}

	static GameObject Obj(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		// Only a parented object is moved, to its parent's origin. A root object keeps the
		// position it was created with.
		if (parent != null) { go.transform.parent = parent; go.transform.localPosition = Vector3.zero; }
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component, new() { return Obj(name, parent).AddComponent<T>(); }

	static TextMesh Text(string name, Transform parent, string text)
	{
		TextMesh t = Add<TextMesh>(name, parent);
		t.text = text;
		return t;
	}

	// A button: a BoxCollider at its own place on the screen, in front of the UI camera.
	static GameObject Button(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		// Buttons fill a grid of 16 columns, 1.1 apart, starting 8.5 left and 4.5 up and 10 in
		// front of uiOrigin. Slot 17, for example, is column 1 and row 1, which gives (-7.4, 3.4,
		// 10). The world position is set after parenting, so it does not depend on the parent.
		go.transform.position = uiOrigin + new Vector3(-8.5f + slot % 16 * 1.1f, 4.5f - slot / 16 * 1.1f, 10);
		go.AddComponent<BoxCollider>().size = new Vector3(1, 1, 0.1f);
		slot++;
		return go;
	}

	static T Button<T>(string name, Transform parent) where T : Component, new() { return Button(name, parent).AddComponent<T>(); }

	// Fills each public placeholder field of a script that the level left empty with an object named after it.
	static void Fill(Component script, Transform parent)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// A field that already holds a Unity object is left alone. Other field types, arrays
			// among them, are never touched.
			if (f.GetValue(script) as UnityEngine.Object != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Obj(f.Name, parent));
			else if (f.FieldType == typeof(Transform)) f.SetValue(script, Obj(f.Name, parent).transform);
			else if (f.FieldType == typeof(TextMesh)) f.SetValue(script, Text(f.Name, parent, ""));
			else if (f.FieldType == typeof(AudioSource)) f.SetValue(script, Add<AudioSource>(f.Name, parent));
			else if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name });
		}
	}

	static GameObject[] Row(string name, Transform parent, int count)
	{
		GameObject[] row = new GameObject[count];
		// The objects are named name1 to nameN.
		for (int i = 0; i < count; i++) row[i] = Obj(name + (i + 1), parent);
		return row;
	}

	static Camera UiCamera(string name, Vector3 at)
	{
		// Every level builder calls this before its first Button, because Button and Panel place
		// objects relative to uiOrigin.
		uiOrigin = at;
		GameObject go = Obj(name, null);
		go.transform.position = at;
		clickCamera = go.AddComponent<Camera>();
		return clickCamera;
	}

	static void BuildLoading()
	{
		Camera cam = UiCamera("Main Camera", Vector3.zero);
		cam.gameObject.AddComponent<ZJM_She_Xian_Ji>().JiaZaiHint = Text("JiaZaiHint", cam.transform, "");
		Obj("spinner", null).AddComponent<rotates>();
		// The two sound buttons have no parent; they differ only in bool_开启声音.
		Button<SF_Sheng_Yin>("开启声音", null).bool_开启声音 = true;
		Button<SF_Sheng_Yin>("关闭声音", null).bool_开启声音 = false;
	}

	static GameObject MenuButton(string name, Transform parent, ENUM_主界面进程 next)
	{
		GameObject b = Button(name, parent);
		b.AddComponent<buttonPress>();
		b.AddComponent<ZJM_An_Niu>().enum_切换进程 = next;
		return b;
	}

	static GameObject Panel(string name, bool back, ENUM_主界面进程 backTo)
	{
		GameObject p = Obj(name, null);
		// A panel sits at the same depth as the buttons. Because buttons set their world position,
		// children of a panel do not move with it.
		p.transform.position = uiOrigin + new Vector3(0, 0, 10);
		// When back is false, backTo is never used, which is why some callers pass 0.
		if (back) MenuButton("返回", p.transform, backTo);
		return p;
	}

	static GameObject GiftPopup(string name, ENUM_主界面进程 closeTo)
	{
		GameObject p = Panel(name, false, closeTo);
		// With no back button, 领取礼包 is the popup's first child, and BuildMenu relies on that
		// through GetChild(0).
		Button("领取礼包", p.transform).AddComponent<Lift>();
		Button("关闭礼包", p.transform).AddComponent<click>().enum_切换进程 = closeTo;
		return p;
	}

	static void BuildMenu()
	{
		Camera cam = UiCamera("UI Camera", Vector3.zero);
		cam.gameObject.AddComponent<ZJM_She_Xian_Ji>();
		GameObject music = Obj("音乐", null);
		music.AddComponent<AudioSource>();
		music.AddComponent<Yin_Xiao_Kong_Zhi>().bool_连续监测 = true;
		ZJM_Guan_Li_Qi g = Obj("主界面管理器", null).AddComponent<ZJM_Guan_Li_Qi>();
		Obj("QJdebug", null).AddComponent<QJdebug>();
		g.UiCamera = cam;
		g.audio_按钮声音 = Add<AudioSource>("按钮声音", null);

		GameObject menu = g.game_主选单 = Panel("game_主选单", false, 0);
		MenuButton("开始", menu.transform, ENUM_主界面进程.战车选择);
		MenuButton("设置", menu.transform, ENUM_主界面进程.设置);
		MenuButton("帮助", menu.transform, ENUM_主界面进程.帮助);
		MenuButton("关于", menu.transform, ENUM_主界面进程.关于);
		MenuButton("军工厂", menu.transform, ENUM_主界面进程.军工厂);
		g.button_lift = MenuButton("button_lift", menu.transform, ENUM_主界面进程.新兵礼包);
		g.button_more = MenuButton("button_more", menu.transform, ENUM_主界面进程.更多游戏);
		MenuButton("退出", menu.transform, ENUM_主界面进程.确定退出游戏);
		g.game_UItank = Obj("game_UItank", menu.transform);
		g.tran_UI坦克起点 = Obj("tran_UI坦克起点", menu.transform).transform;
		g.tran_UI坦克终点 = Obj("tran_UI坦克终点", menu.transform).transform;
		g.tran_UI坦克终点.localPosition = new Vector3(0.01f, 0, 0);
		Obj("指针", menu.transform).AddComponent<Zhi_Zhuan>().float_转速 = 90;

		g.aboutUI = Panel("aboutUI", true, ENUM_主界面进程.主选单);
		g.game_帮助面板 = Panel("game_帮助面板", true, ENUM_主界面进程.主选单);

		GameObject settings = g.game_设置面板 = Panel("game_设置面板", true, ENUM_主界面进程.主选单);
		foreach (ENUM_勾选器 kind in new[] { ENUM_勾选器.声音勾选, ENUM_勾选器.重力勾选 })
		{
			Gou_Xuan_Qi tick = Button<Gou_Xuan_Qi>(kind.ToString(), settings.transform);
			tick.gameObject.AddComponent<buttonPress>();
			tick.enum_勾选器 = kind;
			string what = kind == ENUM_勾选器.声音勾选 ? "声音" : "重力";
			tick.game_1 = Text("game_1", tick.transform, what + "：关").gameObject;
			tick.game_2 = Text("game_2", tick.transform, what + "：开").gameObject;
		}

		GameObject factory = g.game_军工厂 = Panel("game_军工厂", true, ENUM_主界面进程.主选单);
		shop s = factory.AddComponent<shop>();
		s.playcoin = Text("playcoin", factory.transform, "");
		s.buy1 = Text("buy1", factory.transform, "无限火力：已购买").gameObject;
		s.buy11 = Text("buy11", factory.transform, "无限火力：未购买").gameObject;
		s.buy2 = Text("buy2", factory.transform, "杀戮礼包：已购买").gameObject;
		s.buy22 = Text("buy22", factory.transform, "杀戮礼包：未购买").gameObject;
		// propIndex is the item's position in this list, from 0 for 购买支援 to 3 for 购买杀戮礼包.
		string[] props = { "购买支援", "购买修理", "购买无限火力", "购买杀戮礼包" };
		for (int i = 0; i < props.Length; i++)
		{
			buyProp p = Button<buyProp>(props[i], factory.transform);
			p.propIndex = i;
			p.currentshop = s;
		}

		BuildTankChoice(g);
		BuildMapChoice(g);

		g.game_游戏教学 = Panel("game_游戏教学", false, 0);
		Button<JSAN>("继续", g.game_游戏教学.transform).enum_切换进程 = ENUM_主界面进程.进入关卡;

		g.game_UI礼包 = GiftPopup("game_UI礼包", ENUM_主界面进程.主选单);
		UISlide slide = g.game_UI礼包.AddComponent<UISlide>();
		slide.camera = cam;
		// Fill creates startPoint, endPoint and slideEnd, so it has to run before they are moved.
		Fill(slide, g.game_UI礼包.transform);
		slide.startPoint.localPosition = new Vector3(0, 1, 0);
		slide.endPoint.localPosition = new Vector3(0, -1, 0);
		slide.slideEnd.localPosition = new Vector3(0, 2, 0);
		Button("滑条", g.game_UI礼包.transform).tag = "Slide";
		booms fire = Obj("booms", g.game_UI礼包.transform).AddComponent<booms>();
		fire.fires = Row("fire", fire.transform, 3);
		// Child 0 is the 领取礼包 button that GiftPopup made first.
		fire.lift = g.game_UI礼包.transform.GetChild(0).gameObject;
		Fill(fire, fire.transform);
		g.game_UI礼包2 = GiftPopup("game_UI礼包2", ENUM_主界面进程.战车选择);
		g.game_UI礼包1 = GiftPopup("game_UI礼包1", ENUM_主界面进程.战场选择);
		Button<Buy>("超值礼包", g.game_UI礼包1.transform).index = 14;

		g.coinWare = Text("coinWare", null, "金币不足").gameObject;
		g.coinWare.AddComponent<coinWarn>();
		g.coinWare.SetActive(false);
		// Fill runs last, so only the manager's still-empty fields get placeholders, and they are
		// created as root objects.
		Fill(g, null);
	}

	static void BuildTankChoice(ZJM_Guan_Li_Qi g)
	{
		GameObject panel = g.game_战车选择界面 = Panel("game_战车选择界面", true, ENUM_主界面进程.主选单);
		Xuan_Che_Jie_Mian x = g.XuanCheJieMian = panel.AddComponent<Xuan_Che_Jie_Mian>();
		int[][] stars = { Quan_Ju.tank1, Quan_Ju.tank2, Quan_Ju.tank3, Quan_Ju.tank4, Quan_Ju.tank5 };
		x.xck_选车卡_sz = new Xuan_Che_Ka[5];
		for (int i = 0; i < 5; i++)
		{
			// Card i is T_0(i+1). Its card ID and page value are i, but its ENUM_所选坦克 value is
			// i+1. Its star numbers come from the same Quan_Ju arrays that PlayerTanks uses.
			Xuan_Che_Ka k = x.xck_选车卡_sz[i] = Button<Xuan_Che_Ka>("T_0" + (i + 1), panel.transform);
			k.int_选车卡ID = i;
			k.enum_所选坦克 = (ENUM_所选坦克)(i + 1);
			k.int_杀伤 = stars[i][0]; k.int_装甲 = stars[i][1]; k.int_速度 = stars[i][2]; k.int_操控 = stars[i][3]; k.int_载弹 = stars[i][4];
			k.black = Text("black", k.transform, "选中 T_0" + (i + 1)).gameObject;
			k.game_锁 = Text("game_锁", k.transform, "T_0" + (i + 1) + " 未解锁").gameObject;
			k.game_坦克模型 = Obj("game_坦克模型", k.transform);
			Fan_Yei_An_Niu1 page = k.gameObject.AddComponent<Fan_Yei_An_Niu1>();
			page.int_翻页值 = i;
			page.game_目标物体 = panel;
		}
		x.trans_杀伤星_sz = StarRow("杀伤星", panel.transform);
		x.trans_装甲星_sz = StarRow("装甲星", panel.transform);
		x.trans_速度星_sz = StarRow("速度星", panel.transform);
		x.trans_操控星_sz = StarRow("操控星", panel.transform);
		x.trans_载弹星_sz = StarRow("载弹星", panel.transform);
		x.game_进入战场按钮 = MenuButton("game_进入战场按钮", panel.transform, ENUM_主界面进程.战场选择);
		x.game_购买战车按钮 = MenuButton("game_购买战车按钮", panel.transform, ENUM_主界面进程.确定购买);
		x.game_现金买 = MenuButton("game_现金买", panel.transform, ENUM_主界面进程.现金购买);
		x.buyall = MenuButton("buyall", panel.transform, ENUM_主界面进程.解锁所有坦克);
		x.buyall.AddComponent<jsall>();
		x.gif = MenuButton("gif", panel.transform, ENUM_主界面进程.新兵礼包2);
		Fill(x, panel.transform);
	}

	// A row of five stars; a star is a text so that `show` counts the stars that are lit.
	static Transform[] StarRow(string name, Transform parent)
	{
		Transform[] row = new Transform[5];
		for (int i = 0; i < 5; i++) row[i] = Text(name + (i + 1), parent, "★").transform;
		return row;
	}

	static void BuildMapChoice(ZJM_Guan_Li_Qi g)
	{
		// The back button of this panel returns to 战车选择 rather than 主选单.
		GameObject panel = g.game_战场选择界面 = Panel("game_战场选择界面", true, ENUM_主界面进程.战车选择);
		MAP_choose m = panel.AddComponent<MAP_choose>();
		m.game_star = new GameObject[3];
		for (int i = 0; i < 3; i++) m.game_star[i] = Text("game_star" + (i + 1), panel.transform, "★").gameObject;
		m.enter = MenuButton("enter", panel.transform, ENUM_主界面进程.进入关卡);
		m.game_加锁 = MenuButton("game_加锁", panel.transform, ENUM_主界面进程.解锁地图);
		m.game_关卡图_sz = Row("game_关卡图", panel.transform, 5);
		m.map_text = new GameObject[5];
		for (int i = 0; i < 5; i++) m.map_text[i] = Text("map_text" + (i + 1), panel.transform, "战场" + (i + 1)).gameObject;
		m.lift = MenuButton("lift", panel.transform, ENUM_主界面进程.新兵礼包s);
		// pre steps by -1 and next by +1.
		m.pre = Arrow("pre", panel, -1);
		m.next = Arrow("next", panel, 1);
		Fill(m, panel.transform);
	}

	static GameObject Arrow(string name, GameObject panel, int change)
	{
		GameObject b = Button(name, panel.transform);
		b.AddComponent<buttonPress>();
		chooseMap c = b.AddComponent<chooseMap>();
		c.change = change;
		c.game_目标物体 = panel;
		Obj("箭头", b.transform).transform.localPosition = new Vector3(0, 0.08f, 0);
		// Child 0 is the 箭头 object made on the line above, since the new button has no other
		// children.
		b.transform.GetChild(0).gameObject.AddComponent<Jian_Tou_Yun_Dong>();
		return b;
	}
}
