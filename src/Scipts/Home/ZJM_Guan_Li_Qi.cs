/*
 * Runs the main menu as a state machine. Buttons and other scripts write the static enum_主界面进程,
 * and Update calls Jc_进程切换 every frame. That method performs the action for the current state and
 * then sets 切换完毕, so each action runs once. Full-screen panels go through Dj_冻结全部 before one is
 * shown. Gift panels are laid on top instead and clear canClick. Purchases go through Quan_Ju.Buy
 * codes, and Escape steps back through the screens.
 */
using UnityEngine;
using System.Collections;

public class ZJM_Guan_Li_Qi : MonoBehaviour {

	/// <summary>
	/// Set in Awake; other scripts use it to reach the button sound, the gift panels and xck_被选车卡.
	/// </summary>
	public static ZJM_Guan_Li_Qi this_主界面管理器;
	public static ENUM_主界面进程 enum_主界面进程;

	public Transform tran_UI坦克起点;
	public Transform tran_UI坦克终点;
	public Transform tran_UI新手礼包起点;
	public Transform tran_UI新手礼包终点;
	public GameObject aboutUI;
	public GameObject button_lift;
	public GameObject coinWare;


	public GameObject game_UItank;
	public GameObject game_UI礼包;//礼包
	public GameObject game_UI礼包1;//180礼品
	public GameObject game_UI礼包2;
	public GameObject game_主选单;
	public GameObject game_设置面板;
	public GameObject game_帮助面板;
	public GameObject game_军工厂;
	public GameObject button_more;
	public GameObject game_游戏教学;
	public GameObject game_战车选择界面;
	public GameObject game_战场选择界面;
	public AudioSource audio_按钮声音;
	/// <summary>
	/// Static and shared. Gift states set it false, which makes ZJM_An_Niu drop clicks; the main
	/// menu, tank selection and battlefield selection states set it back to true, and click.cs does
	/// too.
	/// </summary>
	public static bool canClick = true;

	public Xuan_Che_Ka xck_被选车卡;
	public Xuan_Che_Jie_Mian XuanCheJieMian;
	public Camera UiCamera;
	//Awake函数
	void Awake () {
		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen from dimming.
		Screen.sleepTimeout = -1;
		this_主界面管理器 = 									this;
		// The starting state comes from Quan_Ju.Quan_Ju_Enum and is copied again in Start.
		enum_主界面进程	= 										Quan_Ju.Quan_Ju_Enum;
	}

	//Start函数
	void Start () {
		coinWare.SetActive(false);
		enum_主界面进程 = 										Quan_Ju.Quan_Ju_Enum;

	}

	void LateUpdate () {

	}

	//Update函数
	void Update () {
		float aspectRatio = (float)Screen.width/Screen.height;

		if(aspectRatio <1.6f){
			// For an aspect ratio of 1.5: 115.56 − 31.75 × 1.5 = 67.935, which is truncated to 67.
			UiCamera.fieldOfView = (int)(115.56-31.75f*aspectRatio);
		}
		else
		{
			UiCamera.fieldOfView = 60.00f;
		}
		UiCamera.fieldOfView = 60.00f;
		Jc_进程切换();
	}

	/// <summary>
	/// Hides every panel, including the gift overlays and the about panel.
	/// </summary>
	void Dj_冻结全部(){
		game_UI礼包			.SetActiveRecursively(false);
		game_UI礼包1			.SetActiveRecursively(false);
		game_UI礼包2        .SetActiveRecursively(false);
		game_主选单.SetActiveRecursively(false);
		game_设置面板.SetActiveRecursively(false);
		game_帮助面板.SetActiveRecursively(false);
		aboutUI.SetActive(false);
		game_游戏教学.SetActiveRecursively(false);
		game_军工厂.SetActiveRecursively(false);
		game_战车选择界面.SetActiveRecursively(false);
		game_战场选择界面.SetActive(false);
	}
	//back按钮和设置关闭按钮冻结仅包括
	void Dj_冻结全部butMain(){
		game_设置面板.SetActiveRecursively(false);
		game_帮助面板.SetActiveRecursively(false);
		game_游戏教学.SetActiveRecursively(false);
		game_战车选择界面.SetActiveRecursively(false);
		game_战场选择界面.SetActiveRecursively(false);
	}


	//进程切换函数
	void Jc_进程切换(){
		switch(enum_主界面进程)
		{
		case ENUM_主界面进程.主选单:
			canClick = true;
			Dj_冻结全部();
			game_主选单.SetActiveRecursively(true);
			if(!PaymentSDK.getInstance.haveMoreGame()){
				button_more.SetActive(false);
			}
			// A new movement coroutine starts every time the main menu state is entered.
			StartCoroutine(UITankMove());
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.关于:
			Dj_冻结全部();
			aboutUI.SetActive(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.设置:
			Dj_冻结全部();
			game_设置面板.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.解锁所有坦克:
			Quan_Ju.Buy(11);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.解锁地图:
			Quan_Ju.Buy(6);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.军工厂:
			Dj_冻结全部();
			game_军工厂.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;
		case ENUM_主界面进程.新兵礼包:
			// Gift overlays skip Dj_冻结全部, so the panel underneath stays visible while clicks are
			// blocked.
			canClick = false;
			game_UI礼包.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;
		case ENUM_主界面进程.新兵礼包2:
			canClick = false;
			XuanCheJieMian.buyall.SetActive(false);
			XuanCheJieMian.game_现金买.SetActive(false);
			XuanCheJieMian.game_购买战车按钮.SetActive(false);
			game_UI礼包2.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;
		case ENUM_主界面进程.新兵礼包s:
			canClick = false;
			game_UI礼包1.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;
		case ENUM_主界面进程.帮助:
			Dj_冻结全部();
			game_帮助面板.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.更多游戏:
			Debug.Log("sss");
			if(PaymentSDK.getInstance.haveMoreGame()){
				PaymentSDK.getInstance.startMoreGame();
			}
			enum_主界面进程 = ENUM_主界面进程.切换完毕;
			break;
		//退出游戏
		case ENUM_主界面进程.退出游戏:
			Quan_Ju.Set_存储记录();
			PaymentSDK.getInstance.exitGame();
			enum_主界面进程 = ENUM_主界面进程.切换完毕;
			break;
		//退出游戏
		case ENUM_主界面进程.确定退出游戏:
			Quan_Ju.Set_存储记录();
			PaymentSDK.getInstance.exitGame();
			enum_主界面进程 = ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.战车选择:
			canClick = true;
			Dj_冻结全部();
			game_战车选择界面.SetActiveRecursively(true);
			// Unity's SendMessage logs an error if nothing on that object has Pd_判断显示状态.
			game_战车选择界面.SendMessage("Pd_判断显示状态");
			enum_主界面进程 = ENUM_主界面进程.切换完毕;
			break;

		case ENUM_主界面进程.战场选择:
			canClick = true;
			Dj_冻结全部();
			game_战场选择界面.SetActive(true);
			game_战场选择界面.SendMessage("Pd_判断显示状态");
			enum_主界面进程 = ENUM_主界面进程.切换完毕;
			break;



		case ENUM_主界面进程.现金购买:
			// Cash purchase codes follow the card: 1→7, 2→8, 3→9, 4→10. Card 0 and any other ID
			// buy nothing.
			switch(Xuan_Che_Jie_Mian.this_选车界面.int_选车卡ID){
			case 1:
				Quan_Ju.Buy(7);
				break;

			case 2:
				Quan_Ju.Buy(8);
				break;

			case 3:
				Quan_Ju.Buy(9);
				break;

			case 4:
				Quan_Ju.Buy(10);
				break;


			}
			enum_主界面进程 = ENUM_主界面进程.切换完毕;
			break;


		case ENUM_主界面进程.确定购买:
			// For example, with 500 coins and a price of 300, the tank unlocks, 200 coins remain
			// and the record is saved. With 200 coins, coinWare is shown instead.
			if(Quan_Ju.coin_玩家金币 >=Quan_Ju.TK_坦克价格[Xuan_Che_Jie_Mian.this_选车界面.int_选车卡ID])
			{
				//更改金币数
				Quan_Ju.bool_选车卡开启_sz[Xuan_Che_Jie_Mian.this_选车界面.int_选车卡ID] = true;
				Quan_Ju.coin_玩家金币 -= Quan_Ju.TK_坦克价格[Xuan_Che_Jie_Mian.this_选车界面.int_选车卡ID];
				//更改选车卡
				xck_被选车卡.bool_可用 = true;
				xck_被选车卡.Cs_初始化();
				//存储数据
				Quan_Ju.Set_存储记录();
				XuanCheJieMian.game_进入战场按钮.SetActiveRecursively(true);
				XuanCheJieMian.game_购买战车按钮.active = false;
				XuanCheJieMian.game_现金买.active = false;
				Xuan_Che_Jie_Mian.this_选车界面.Pd_判断显示状态();
				enum_主界面进程 = ENUM_主界面进程.切换完毕;
			}
			else
			{
				coinWare.SetActive(true);
				enum_主界面进程 = ENUM_主界面进程.切换完毕;
			}
			break;

		case ENUM_主界面进程.进入关卡:
			if(Quan_Ju.bool_非第一次){
				// The scene's build index is the level ID plus one, so level 0 loads build scene
				// 1.
				Application.LoadLevel(Quan_Ju.int_所选关卡ID + 1);
				enum_主界面进程 =	ENUM_主界面进程.切换完毕;}

			else
			{
				// The first entry never loads a level. It switches to the tutorial state next
				// frame, grants 2 support and 2 repair, and saves the flag, so the next 进入关卡 loads
				// the level.
				enum_主界面进程 =	ENUM_主界面进程.游戏教学;
				Quan_Ju.support = 2;
				Quan_Ju.repair = 2;
				Quan_Ju.bool_非第一次 = true;
				Quan_Ju.Set_存储记录();

			}
			break;

		case ENUM_主界面进程.游戏教学:
			Dj_冻结全部();
			game_游戏教学.SetActiveRecursively(true);
			enum_主界面进程 =	ENUM_主界面进程.切换完毕;
			break;

		}

		//判定是否按了escape键
		if(Input.GetKeyDown("escape"))
		{
			//如果激活了战场选择界面
			if(game_战场选择界面.active)
			{
				// Escape priority: battlefield selection goes back to tank selection; tank
				// selection, settings or help go to the main menu; the main menu with no gift
				// panel showing goes to the confirm-exit state, which saves and exits.
				enum_主界面进程 =ENUM_主界面进程.战车选择;
			}else if(game_战车选择界面.active|| game_设置面板.active|| game_帮助面板.active)
			{
				//否则如果可以激活主选单
				enum_主界面进程 =								ENUM_主界面进程.主选单;
			}else if(game_主选单.active && !this.game_UI礼包.activeSelf)
			{
				enum_主界面进程 = ENUM_主界面进程.确定退出游戏;

			}

		}
	}
	void OnEnable(){

		Debug.Log("ssdasdasdas");
		if(!PaymentSDK.getInstance.haveMoreGame()){
			button_more.SetActive(false);
		}
	}



	IEnumerator UITankMove(){
		// Moves the tank only while its x is below the end x, stepping 0.0044 × deltaTime per
		// frame toward the end point.
		while(game_UItank.transform.localPosition.x < tran_UI坦克终点.localPosition.x)
		{
			game_UItank.transform.localPosition =  Vector3.MoveTowards (game_UItank.transform.localPosition, tran_UI坦克终点.localPosition, Time.deltaTime*0.0044f);
			yield return 1;
		}
	}
}
