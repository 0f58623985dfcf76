/*
 * Battle HUD camera. Awake registers this_主摄像机 and places the turret control pad as a square in
 * the bottom-left corner. Start fills the ammo, support, repair and mission labels, and swaps the
 * mission text for the kill count after 10 seconds. Each frame it refreshes the labels, hit rate,
 * kills, coins and stars. While tank control is allowed and time runs, it steers the tank from
 * touches on the pad. It then raycasts clicks or new touches from this camera and sends "Jf_击发" to
 * the collider hit, which is how the button scripts get triggered.
 */
using UnityEngine;

public class She_Xian_ji : MonoBehaviour {
	/// 主相机
	public static She_Xian_ji this_主摄像机;
	/// 我方坦克实例
	private WF_Tan_Ke wftk_我方坦克;

	/// 扣血部位背景
	public GameObject bt;
	/// 显示最新获取的物品信息
	public uitkmove showtime;
	/// 支援数
	public TextMesh text_支援数;

	/// 弹药数
	public TextMesh text_弹药数;
	/// 修复数
	public TextMesh text_修复数;
	/// 歼敌数
	public TextMesh text_歼敌数;
	/// 任务提示
	public TextMesh text_任务提示;
	/// 游戏杀死的坦克数
	public TextMesh text_杀敌数;
	/// 获得的金币数
	public TextMesh text_获得金币;
	/// 游戏命中率
	public TextMesh text_获得命中率;
	
	/// 游戏杀死的坦克数
	public TextMesh text_杀敌数_;
	/// 获得的金币数
	public TextMesh text_获得金币_;
	/// 游戏命中率
	public TextMesh text_获得命中率_;
	/// 修复UI
	public GameObject game_repairUI;
	/// 支援UI
	public GameObject game_sup;
	/// 保存UI
	public GameObject game_save;
	/// 临时商店
	public GameObject game_临时商店;
	/// 坦克展示UI
	public GameObject game_showtank;
	public GameObject game_showtank1;
	/// 瞄准
	public GameObject game_aim;
	/// 扣血指示条
	public Transform trans_扣血指示条;
	/// 开火指示条
	public Transform trans_开火指示条;
	
	/// 暂停根轴
	public Transform trans_暂停根轴;
	/// 开火根轴
	public Transform trans_开火根轴;
#region 地图设置
	/// 地图根轴
	public Transform trans_地图根轴;
	/// 导弹根轴
	public Transform trans_导弹根轴;
#endregion
	/// 弹药商店
	public GameObject game_弹药商店;
	/// 胜利失败提示框
	public GameObject game_失败提示;
	public GameObject game_胜利提示;
	/// 游戏能力商店
	public GameObject game_技能商店;
	/// 暂停面板
	public GameObject game_暂停面板;
	/// 失败面板 / 胜利面板
	public GameObject game_失败面板 ;
	public GameObject game_胜利面板;
	
	public GameObject game_暂停按钮;
	public GameObject game_炮弹按钮,game_导弹按钮;
	public GameObject game_激活面板;
	
	public GameObject game_炮塔控制盘;
	/// 切出式暂停面板
	public GameObject game_切出式暂停面板;
	/// 星级指示
	public GameObject[] trans_星级指示;
	/// 新兵礼包
	public GameObject game_新兵礼包;
	public GameObject game_liftanniu,game_pause;
	/// 炮塔控制盘中心的屏幕坐标
	private Vector3 v3_炮塔盘心屏幕坐标;

	void Awake () {

		//屏幕高度的一半
		float f_屏幕高 = camera.pixelHeight;
		f_屏幕高 /= 2;
		
		//UI组件的相机
		this_主摄像机 = this;
		//把炮塔控制盘放到屏幕左下角
		game_炮塔控制盘.transform.parent = null;
		// Detaching and placing it at the viewport origin leaves pixelInset alone to set its
		// screen rectangle.
		game_炮塔控制盘.transform.position = new Vector3(0, 0);
		// The pad side is 0.8 × half height, i.e. 0.4 of the screen height, and its centre sits at
		// half that. For example, a 720-pixel screen gives a 288-pixel pad centred at (144, 144).
		game_炮塔控制盘.guiTexture.pixelInset = new Rect(0 , 0 ,f_屏幕高 * 0.8F , f_屏幕高 * 0.8F);
		
		//炮塔控制盘中心
		v3_炮塔盘心屏幕坐标 = new Vector3(f_屏幕高 * 0.4F, f_屏幕高 * 0.4F);

	}
	void Start () {
		//地图根轴放到视口右上角
		trans_地图根轴.position = camera.ViewportToWorldPoint (new Vector3 (1, 1, 0.2F));
		//保存我方坦克
		wftk_我方坦克 = WF_Tan_Ke.this_我方坦克;
		// With unlimited fire the ammo label is hidden, though its text is still set.
		if (Quan_Ju.bool_无限火力) {
			text_弹药数.gameObject.SetActive(false);
			text_弹药数.text = "999";
		}
		else {
			text_弹药数.text = wftk_我方坦克.int_弹药初始值 + "";
		}
		text_支援数.text = Quan_Ju.support+"";
		text_修复数.text = Quan_Ju.repair+"";
		// This caps a single frame's deltaTime at 0.5 seconds, bounding per-frame movement and
		// raycast steps after a stall.
		Time.maximumDeltaTime = .5f;
		//根据过关条件显示任务提示
		if (Zhan_Chang_Guan_Li.this_战场管理器.int_过关条件 == 0) {
			// Condition 0 shows the enemy count; any other value shows the special-mech mission.
			text_任务提示.text = "任务："+"消灭"+Zhan_Chang_Guan_Li.this_战场管理器.int_敌人残量+"辆敌方坦克。";
		} else {
			text_任务提示.text = "任务："+"消灭敌人的特殊机甲。";
		}
		text_歼敌数.text = "歼敌："+0+"/"+Zhan_Chang_Guan_Li.this_战场管理器.int_敌人残量;
		// The kill count stays hidden until Dj_冻结 swaps it in for the mission text.
		text_歼敌数.gameObject.active = false;

		//10秒后隐藏任务提示、显示歼敌数
		Invoke("Dj_冻结", 10);
	}
	void Update () {
		//                                                          操作许可                未暂停
		if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可 && Time.timeScale > 0) {
			//更改开火指示条
			trans_开火指示条.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, wftk_我方坦克.float_装弹值  * 0.5f));
			Dj_点击屏幕();
		}
		//更新支援数与修复数
		text_支援数.text = Quan_Ju.support+"";
		text_修复数.text=Quan_Ju.repair+"";
		//命中率
		text_获得命中率.text = Mathf.Min (100 , wftk_我方坦克.int_命中子弹 * 100 / Mathf.Max(1, wftk_我方坦克.int_射出子弹)).ToString () + "%";
		text_获得命中率_.text = Mathf.Min (100 , wftk_我方坦克.int_命中子弹 * 100 / Mathf.Max(1, wftk_我方坦克.int_射出子弹)).ToString () + "%";
		//摧毁坦克数
		text_杀敌数.text = wftk_我方坦克.int_摧毁坦克.ToString ();
		text_杀敌数_.text = wftk_我方坦克.int_摧毁坦克.ToString ();
		//金币
		text_获得金币.text = wftk_我方坦克.coins.ToString ();
		text_获得金币_.text = wftk_我方坦克.coins.ToString ();
		
		//根据关卡完成星级显示星星
		if (Zhan_Chang_Guan_Li.this_战场管理器.nowlevel == 3) {
			trans_星级指示[0].SetActive(true);
			trans_星级指示[1].SetActive(true);
			trans_星级指示[2].SetActive(true);
		}
		if (Zhan_Chang_Guan_Li.this_战场管理器.nowlevel == 2) {
			trans_星级指示[0].SetActive(true);
			trans_星级指示[1].SetActive(true);
			trans_星级指示[2].SetActive(false);
		}
		if (Zhan_Chang_Guan_Li.this_战场管理器.nowlevel == 1) {
			trans_星级指示[0].SetActive(true);
			trans_星级指示[1].SetActive(false);
			trans_星级指示[2].SetActive(false);
		}
		// This runs outside the control check, so buttons stay clickable while tank control is
		// off, as during a repair.
		Sx_射线传递();
	}
	/// 控制：点击屏幕
	private void Dj_点击屏幕() {
		// Pad steering is read only on Android, and it also sets the tank audio pitch each frame.
		if (Application.platform == RuntimePlatform.Android) {
			wftk_我方坦克.audio.pitch = 0.8F;
			foreach(Touch tou in Input.touches) {
				if( tou.phase == TouchPhase.Stationary || tou.phase == TouchPhase.Moved )//静止与移动
				{
					//相对控制盘中心的坐标
					Vector3 v3_相对盘心的坐标 = new Vector3(tou.position.x , tou.position.y) - v3_炮塔盘心屏幕坐标;
					//触点在控制盘内
					if( game_炮塔控制盘.guiTexture.pixelInset.Contains( new Vector3(tou.position.x, tou.position.y) ) )
					{
						//到中心的距离与控制盘宽度之比
						float f_计算到中央的距离 = Vector3.Distance(new Vector3(tou.position.x ,tou.position.y) , v3_炮塔盘心屏幕坐标) / game_炮塔控制盘.guiTexture.pixelInset.width;
						// Touches within 8% of the pad width from the centre are ignored, e.g. 23
						// pixels on a 288-pixel pad.
						if( f_计算到中央的距离 > 0.08f ) { // 太靠近中心不处理
							//与向上方向的夹角
							float f_向上的偏离角度 = Vector3.Angle(v3_相对盘心的坐标 , Vector3.up);
							int int_操作相位;
							if(f_向上的偏离角度 < 23F ) // 向前
							{                  
								int_操作相位 = 8;
							}                                                        
							else if( f_向上的偏离角度 < 67F && v3_相对盘心的坐标.x > 0  )
							{
								//右前;
								int_操作相位 = 9;
							}  
							else if( f_向上的偏离角度 < 67F)
							{
								//左前;
								int_操作相位 = 7;
							}
							else if( f_向上的偏离角度 < 112F &&v3_相对盘心的坐标.x > 0)
							{
								//右;
								int_操作相位 = 6;
							}
							else if( f_向上的偏离角度 < 112F)
							{
								//左;
								int_操作相位 = 4;
							}
							else if( f_向上的偏离角度 < 157F &&v3_相对盘心的坐标.x > 0 )
							{
								//右后;
								int_操作相位 = 3;
							}
							else if( f_向上的偏离角度 < 157F)
							{
								//左后;
								int_操作相位 = 1;
							}
							else
							{
								//后退;
								int_操作相位 = 2;
							}
							
							// Each touch on the pad issues its own command, so two fingers send
							// two commands in one frame.
							wftk_我方坦克.Cz_操作坦克(int_操作相位);
						}
					}
				}
			}
		}
	}

	/// 射线传递：点击到的按钮执行击发
	private void Sx_射线传递() {
		if (Application.platform == RuntimePlatform.Android) {
			foreach( Touch tou in Input.touches)
			{
				// 手指刚触屏
				if( tou.phase == TouchPhase.Began )
				{
					Ray t;
					t = camera.ScreenPointToRay(new Vector3(tou.position.x , tou.position.y , 0));
					RaycastHit hit;
					// Only the touch's first frame counts, so a held finger triggers a button
					// once. Colliders without Jf_击发 are ignored because of DontRequireReceiver.
					if(Physics.Raycast(t ,out hit) && !Quan_Ju.bool_屏蔽界面操控 )
					{
						hit.collider.SendMessage("Jf_击发",SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		} else if( Input.GetButtonDown("Fire1") ) { //鼠标点击
			//射线数据
			Ray t;
			// Off Android, a Fire1 press at the mouse position does the same dispatch.
			t = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(t ,out hit) && !Quan_Ju.bool_屏蔽界面操控 )
			{
				hit.collider.SendMessage("Jf_击发",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	/// 隐藏任务提示，显示歼敌数
	void Dj_冻结() {
		text_任务提示.gameObject.active = false;
		text_歼敌数.gameObject.active = true;
	}
	void OnEnable() {
		//刷新弹药数
		if ( wftk_我方坦克 != null ) {
			// OnEnable runs before Start on first enable, when wftk_我方坦克 is still null, hence the
			// check.
			text_弹药数.text = wftk_我方坦克.int_弹药初始值 + "";
		}
	}
}
