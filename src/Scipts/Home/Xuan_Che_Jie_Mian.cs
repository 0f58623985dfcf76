/*
 * Drives the tank selection screen. Start copies each card's unlock flag from
 * Quan_Ju.bool_选车卡开启_sz and makes card 0 the selection, both in Quan_Ju.enum_所选坦克 and in the main
 * manager's xck_被选车卡. Pd_判断显示状态 then shows either the enter-battle button or the two buy buttons,
 * lights the stat stars for the current card and refreshes every card's highlight. Fy_翻页 swaps the
 * visible tank model and sets the manager's state to 战车选择; the manager handles that state by
 * sending Pd_判断显示状态 to its tank-selection panel. Update redraws the coin and price texts every
 * frame.
 */
using UnityEngine;

public class Xuan_Che_Jie_Mian : MonoBehaviour {
	public GameObject gif;
	public GameObject buyall;
	/// <summary>
	/// Set in Awake; the main manager reads int_选车卡ID through it when buying the current tank.
	/// </summary>
	public static Xuan_Che_Jie_Mian this_选车界面;						//定义获取本脚本对象
	public Xuan_Che_Ka[] xck_选车卡_sz;							//定义坦克选择卡数组
	/// <summary>
	/// Index into xck_选车卡_sz and also into Quan_Ju.bool_选车卡开启_sz, TK_坦克价格 and TK_坦克现金, so it must
	/// be valid for all four arrays.
	/// </summary>
	public int int_选车卡ID;										//定义选车卡ID
	public GameObject game_进入战场按钮;								//定义进入战场按钮
	public GameObject game_购买战车按钮;								//定义购买战车按钮
	public GameObject game_现金买;


	//和平组织星级显示
	public Transform[] trans_杀伤星_sz;
	public Transform[] trans_装甲星_sz;
	public Transform[] trans_速度星_sz;
	public Transform[] trans_操控星_sz;
	public Transform[] trans_载弹星_sz;
	//
	public TextMesh test_玩家金币;
	public TextMesh test_坦克价格金币;
	public TextMesh test_坦克价格现金;

	//Awake函数
	void Awake () {
		//获取this
		this_选车界面 = this;
	}

	//Start函数
	void Start () {
		// Reads unlock indices 0 to 4, so the global array needs at least five entries; the
		// buy-all object hides only when all five are unlocked.
		if(Quan_Ju.bool_选车卡开启_sz[0]&&Quan_Ju.bool_选车卡开启_sz[1]&&Quan_Ju.bool_选车卡开启_sz[2]&&Quan_Ju.bool_选车卡开启_sz[3]&&Quan_Ju.bool_选车卡开启_sz[4])
		{
			buyall.SetActive(false);
		}
		if(Quan_Ju.bool_新兵礼包)
		{
			gif.SetActive(false);
		}
		else{
			gif.active = true;
		}//初始化选车ID值
		int_选车卡ID = 0;
		//关闭两个按钮
		game_购买战车按钮.active = false;
		game_现金买.active = false;
		//操作车卡界面使其自身类型符合判定时的类型
		for (int i = 0; i < xck_选车卡_sz.Length; i++)
		{
			// Card i takes unlock flag i, so the card order in the inspector must match the order
			// of the global unlock array.
			xck_选车卡_sz[i].bool_可用 = Quan_Ju.bool_选车卡开启_sz[i];
			if (!xck_选车卡_sz[i].bool_可用)
			{
				game_购买战车按钮.active = true;
				game_现金买.SetActive(true);
			}
		}
		//初始化选择结果为目标索引值
		Quan_Ju.enum_所选坦克 = xck_选车卡_sz[int_选车卡ID].enum_所选坦克;
		ZJM_Guan_Li_Qi.this_主界面管理器.xck_被选车卡 = xck_选车卡_sz[int_选车卡ID];
		//根据选车ID和选车状态显示UI
		Pd_判断显示状态();
	}

	//Update函数
	void Update () {
		test_玩家金币.text = "" + Quan_Ju.coin_玩家金币;
		test_坦克价格金币.text = Quan_Ju.TK_坦克价格[int_选车卡ID].ToString();
		test_坦克价格现金.text = Quan_Ju.TK_坦克现金[int_选车卡ID].ToString();
	}

	//判断显示状态函数
	public void Pd_判断显示状态 () {
		if(Quan_Ju.bool_选车卡开启_sz[0]&&Quan_Ju.bool_选车卡开启_sz[1]&&Quan_Ju.bool_选车卡开启_sz[2]&&Quan_Ju.bool_选车卡开启_sz[3]&&Quan_Ju.bool_选车卡开启_sz[4])
		{
			buyall.SetActive(false);
		}
		if(Quan_Ju.bool_新兵礼包)
		{
			gif.SetActive(false);
		}
		xck_选车卡_sz[int_选车卡ID].bool_可用 = Quan_Ju.bool_选车卡开启_sz[int_选车卡ID];
		if(xck_选车卡_sz[int_选车卡ID].bool_可用)				//如果选车卡可用
		{
			game_进入战场按钮.SetActiveRecursively(true);
			game_购买战车按钮.active = false;
			game_现金买.active = false;
		}else{
			game_进入战场按钮.SetActiveRecursively(false);
			game_购买战车按钮.active = true;
			game_现金买.active = true;
		}
		Quan_Ju.enum_所选坦克 = xck_选车卡_sz[int_选车卡ID].enum_所选坦克;
		ZJM_Guan_Li_Qi.this_主界面管理器.xck_被选车卡 = xck_选车卡_sz[int_选车卡ID];
		//和平组织星级
		int int_剩余星数 = xck_选车卡_sz[int_选车卡ID].int_杀伤;
		// Each star uses up one point of the stat. With int_杀伤 = 3 and five stars, the counter
		// runs 3, 2, 1, 0, -1, so the first three stars show and the last two hide.
		foreach (Transform tmp in trans_杀伤星_sz)
		{
			if (int_剩余星数 >0)
			{
				tmp.gameObject.active = true;
			}
			else
			{
				tmp.gameObject.active = false;
			}
			int_剩余星数 --;
		}
		int_剩余星数 = xck_选车卡_sz[int_选车卡ID].int_装甲;
		foreach (Transform tmp in trans_装甲星_sz)
		{
			if (int_剩余星数 >0)
			{
				tmp.gameObject.active = true;
			}
			else
			{
				tmp.gameObject.active = false;
			}
			int_剩余星数 --;
		}
		int_剩余星数 = xck_选车卡_sz[int_选车卡ID].int_速度;
		foreach (Transform tmp in trans_速度星_sz)
		{
			if (int_剩余星数 >0)
			{
				tmp.gameObject.active = true;
			}
			else
			{
				tmp.gameObject.active = false;
			}
			int_剩余星数 --;
		}
		int_剩余星数 = xck_选车卡_sz[int_选车卡ID].int_操控;
		foreach (Transform tmp in trans_操控星_sz)
		{
			if (int_剩余星数 >0)
			{
				tmp.gameObject.active = true;
			}
			else
			{
				tmp.gameObject.active = false;
			}
			int_剩余星数 --;
		}
		int_剩余星数 = xck_选车卡_sz[int_选车卡ID].int_载弹;
		foreach (Transform tmp in trans_载弹星_sz)
		{
			if (int_剩余星数 >0)
			{
				tmp.gameObject.active = true;
			}
			else
			{
				tmp.gameObject.active = false;
			}
			int_剩余星数 --;
		}

		// Runs after xck_被选车卡 has been updated above, so each card compares itself against the new
		// selection when it sets its highlight.
		foreach (Xuan_Che_Ka i in xck_选车卡_sz)
		{
			i.Cs_初始化();
		}
	}

	void OnEnable(){

	}

	//翻页函数
	public void Fy_翻页 (int int_翻页值) {
		//召唤主状态机的主界面进程枚举方法并赋值为战车选择
		ZJM_Guan_Li_Qi.enum_主界面进程 =				ENUM_主界面进程.战车选择;
		//冻结现在的模型
		xck_选车卡_sz[int_选车卡ID].game_坦克模型.SetActiveRecursively(false);
		//获取目标选车卡ID
		int_选车卡ID =								int_翻页值;
		//激活目标索引的模型
		xck_选车卡_sz[int_选车卡ID].game_坦克模型.SetActiveRecursively(true);
	}
}
