/*
 * Drives a patrolling enemy tank that registers with the battle manager, wanders around a detached
 * patrol anchor and fights the player with one turret. Each frame, while control is allowed, it
 * refills charge, steers and drives, then aims and fires. When HP reaches zero it spawns a wreck,
 * updates the kill text and pays the player. It then respawns at a random manager anchor with its
 * starting HP instead of being destroyed.
 */
using UnityEngine;

public class DF_Tan_Ke : MonoBehaviour 
{

	public int int_HP;
	public int int_攻击力;
	public Pao_Dan pd_炮弹;
	public float float_装弹速度;
	public float float_装弹总量;
	public Transform trans_炮塔;
	public Transform trans_炮管;
	public Transform trans_炮口;
	public Transform trans_巡逻锚点;
	public Transform trans_地图坐标;
	public Transform trans_开火火花;
	public Transform trans_坦克废墟;
	
	int int_HP暂存;
	float float_转塔上限 = 325f;
	float float_转塔下限 = 35f;
	
	float float_仰角上限 = 340f;
	float float_仰角下限 = 10f;
	
	bool bool_攻击状态;
	
	Vector3 v3_起点;
	Vector3 v3_目的地;
	Vector3 v3_当前角度;
	Vector3 v3_目标角度;
	float float_装弹值;
	float float_炮塔转速 = 40f; 
	float float_移动速度 = 4f;
	float float_转向速度 = 40f;
	float float_最大爬坡仰角 = 45f;
	float float_警觉半径 = 30f;
	float float_巡逻半径 = 150f;
	float float_最大移动速度 = 7f;


	Transform trans_我方坦克;

	Transform[] trans_复活锚点_sz;
	Transform[] trans_敌方坦克临时_sz;
	// Use this for initialization
	void Start () 
	{
		
		name="敌方坦克";
		trans_敌方坦克临时_sz=Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz;
		
		Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz=new Transform[trans_敌方坦克临时_sz.Length+1];
		
		for (int i = 0; i < trans_敌方坦克临时_sz.Length; i++) 
		{
			Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz[i]=trans_敌方坦克临时_sz[i];
		}
		
		Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz[trans_敌方坦克临时_sz.Length]=transform;
		
		trans_巡逻锚点.parent=null;
		
		trans_地图坐标.parent=null;
		
		trans_地图坐标.position=new Vector3(transform.position.x ,-45f ,transform.position.z );
		
		trans_地图坐标.eulerAngles=new Vector3(0 ,transform.eulerAngles.y , 0);
		
		trans_复活锚点_sz=Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方复活锚点_sz;
		
		int_HP暂存=int_HP;

		trans_我方坦克 = WF_Tan_Ke.this_我方坦克.transform;

		v3_起点=transform.position;
		
		v3_目的地=v3_起点;
		
		// Lowering the centre of mass by 3 units makes the rigidbody harder to tip over.
		rigidbody.centerOfMass=new Vector3(0, -3 ,0);
		 	 
	}
	
	//-------------------------------------
	// Update is called once per frame

	void Update () 
	{
		
		if(!Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可)
		{
			return;
		}
		
		// Charge does not refill while a burst shot is still scheduled.
		if(float_装弹值<=float_装弹总量 && !IsInvoking("Kh_开火"))
		{
			float_装弹值+=float_装弹速度 * Time.deltaTime;
		}

		Yd_移动行为();
		
		Gj_攻击行为();
	}
	
	void Yd_移动行为()
	{
		
		// Only one retarget is pending at a time, so a new destination is picked every 2 to 5
		// seconds.
		if(!IsInvoking("Dw_定位目地点"))
		{
			Invoke("Dw_定位目地点" ,Random.Range(2f, 5f));
		}
		
		
		v3_当前角度=transform.eulerAngles;
		
		transform.LookAt(v3_目的地);
		
		v3_目标角度=transform.eulerAngles;
		
		// LookAt gives the heading to the destination, but only yaw is kept and turned at up to
		// 40° per second; pitch and roll are restored.
		transform.eulerAngles=new Vector3(v3_当前角度.x, Mathf.MoveTowardsAngle(v3_当前角度.y, v3_目标角度.y, float_转向速度 * Time.deltaTime), v3_当前角度.z);
		
		xqz_向前走();
		
		trans_地图坐标.position=new Vector3(transform.position.x ,-45 ,transform.position.z );

		trans_地图坐标.eulerAngles=new Vector3(0 ,transform.eulerAngles.y , 0);
		
	}
	
	void Dw_定位目地点()
	{
		
		Vector2 v2_临时 = Random.insideUnitCircle * float_巡逻半径;
		
		v3_目的地=new Vector3(v2_临时.x ,0 ,v2_临时.y)+trans_巡逻锚点.position;
		
		// The destination is a random point within 150 units of the anchor. Beyond 300 units from
		// the anchor the tank drives at full speed 7; otherwise it picks a random speed from 0 to
		// 7, so it may stand still.
		if(Vector3.Distance(transform.position ,trans_巡逻锚点.position)> float_巡逻半径*2)
		{
			float_移动速度=float_最大移动速度;
		}
		else
		{
			float_移动速度 =Random.Range(0, float_最大移动速度);
		}
	}

	void Gj_攻击行为()
	{
		
		// Attack starts inside 30 units and stops only beyond 60, so between the two the state is
		// kept.
		if(Vector3.Distance(transform.position ,trans_我方坦克.position)<float_警觉半径)
		{
			bool_攻击状态 = true;
		}
		else if(Vector3.Distance(transform.position ,trans_我方坦克.position) > float_警觉半径*2)
		{
			bool_攻击状态 = false;
		}
		
		if(bool_攻击状态)
		{
			v3_当前角度 = trans_炮塔.localEulerAngles;
			trans_炮塔.LookAt(trans_我方坦克); 
			trans_炮塔.localEulerAngles = new Vector3(0, trans_炮塔.localEulerAngles.y+180);
			v3_目标角度 = trans_炮塔.localEulerAngles;

			// Turret yaw is clamped to 35..325, e.g. a target of 10 stops at 35.
			trans_炮塔.localEulerAngles = new Vector3(0, Mathf.Clamp(Mathf.MoveTowards(v3_当前角度.y, v3_目标角度.y, float_炮塔转速 * Time.deltaTime), float_转塔下限, float_转塔上限));

			v3_当前角度 = trans_炮管.localEulerAngles;
			trans_炮管.LookAt(trans_我方坦克); 
			v3_目标角度 = trans_炮管.localEulerAngles;
			
			trans_炮管.localEulerAngles = new Vector3(Mathf.MoveTowardsAngle(v3_当前角度.x, v3_目标角度.x, float_炮塔转速 * Time.deltaTime), 180);
			
			// Pitch from 180 up to 340 snaps to 340, and pitch above 10 and below 180 snaps to 10.
			if(trans_炮管.localEulerAngles.x < float_仰角上限)
			{
				if(trans_炮管.localEulerAngles.x >= 180)
				{
					trans_炮管.localEulerAngles = new Vector3(float_仰角上限, trans_炮管.localEulerAngles.y);
				}
			}
			if(trans_炮管.localEulerAngles.x > float_仰角下限)
			{
				if(trans_炮管.localEulerAngles.x < 180)
				{
					trans_炮管.localEulerAngles = new Vector3(float_仰角下限, trans_炮管.localEulerAngles.y);
				}
			}
			
			
			if(float_装弹值 > float_装弹总量)
			{
				Ray ray_视线 = new Ray(transform.position ,trans_炮口.position-transform.position);

				RaycastHit hit_视线检测 ;
				if(!Physics.Raycast(ray_视线, out hit_视线检测, Vector3.Distance(trans_炮口.position, transform.position)))
				{
					Kh_开火();
				}
			}
		}
	}
	
	void Bg_被攻击(int int_攻击力)
	{
		
		int_HP-=int_攻击力;
		
		bool_攻击状态=true;
		
		if(int_HP <= 0)
		{
			if(int_HP <= 0)
			{
				Instantiate(trans_坦克废墟 ,transform.position , transform.rotation );

				// Unlike the multi-turret enemy, this tank counts toward the remaining total when
				// the win condition is 0.
				if(Zhan_Chang_Guan_Li.this_战场管理器.int_过关条件 == 0)
				{
					Zhan_Chang_Guan_Li.this_战场管理器.int_敌人残量--;
				}

				She_Xian_ji.this_主摄像机.text_歼敌数.text="歼敌："+(Zhan_Chang_Guan_Li.this_战场管理器.int_敌人总数 - Zhan_Chang_Guan_Li.this_战场管理器.int_敌人残量)+"/"+Zhan_Chang_Guan_Li.this_战场管理器.int_敌人总数;
				Fh_复活();

				if(WF_Tan_Ke.this_我方坦克!=null)
				{
					WF_Tan_Ke.this_我方坦克.getCoins(100);
					WF_Tan_Ke.this_我方坦克.gethit();
				}
			}
		}
	}
	
	void Fh_复活()
	{
		int_HP = int_HP暂存;
		
		bool_攻击状态=false;
		
		int int_伪随机 = Random.Range(0, trans_复活锚点_sz.Length);
		
		transform.position = trans_复活锚点_sz[int_伪随机].position;
		transform.eulerAngles = trans_复活锚点_sz[int_伪随机].eulerAngles;
	}
	/// <summary>
	/// Fires bursts: each hit spends one charge and, while more than 1 remains, schedules another
	/// shot 0.2 s later. E.g. total 3 with charge 3.02 fires at 3.02, 2.02 and 1.02, then stops at
	/// 0.02. A shot whose ray misses the player ends the burst without spending charge.
	/// </summary>
	void Kh_开火()
	{
		Ray ray_视线 = new Ray(trans_炮口.position ,trans_炮口.forward );
		RaycastHit hit_视线检测 ;
		if(Physics.Raycast(ray_视线 ,out hit_视线检测)&&hit_视线检测.collider.name=="我方坦克")
		{
			float_装弹值--;
			Instantiate(trans_开火火花,trans_炮口.position ,trans_炮口.rotation );
			v3_当前角度 = trans_炮口.localEulerAngles;
			trans_炮口.localEulerAngles = new Vector3(Random.Range(-5f, 5f), Random.Range(-7f, 7f));
			Pao_Dan bullets = (Pao_Dan)Instantiate(pd_炮弹, trans_炮口.position , trans_炮口.rotation);
			bullets.int_攻击力 = int_攻击力;
			trans_炮口.localEulerAngles = v3_当前角度;

			if(float_装弹值 > 1){
				Invoke ("Kh_开火",0.2f);
			}
		}
	}
	void xqz_向前走()
	{
		RaycastHit hit_碰撞器 ;
		// The forward probe reaches 4 units plus this frame's step. The tank moves if nothing is
		// hit or the hit collider is tagged CanMove, and stops otherwise.
		if(Physics.Raycast(transform.position ,transform.forward , out hit_碰撞器,4f+Time.deltaTime*float_移动速度 *(1-Mathf.Clamp(Mathf.DeltaAngle(transform.eulerAngles.x, 0), 0, float_最大爬坡仰角)/float_最大爬坡仰角)))
		{
			if(hit_碰撞器.collider.tag=="CanMove")
			{
				// The step is scaled by 1 - nose-up pitch/45: DeltaAngle(337.5, 0) is 22.5, which
				// gives half speed. Nose-down pitch clamps to 0 and keeps full speed, and 45° or
				// more nose-up stops the tank.
				transform.Translate(Vector3.forward * Time.deltaTime *float_移动速度 *(1-Mathf.Clamp(Mathf.DeltaAngle(transform.eulerAngles.x, 0), 0, float_最大爬坡仰角)/float_最大爬坡仰角));
			}
		}
		else
		{
			transform.Translate(Vector3.forward * Time.deltaTime *float_移动速度 *(1-Mathf.Clamp(Mathf.DeltaAngle(transform.eulerAngles.x, 0), 0, float_最大爬坡仰角)/float_最大爬坡仰角));
		}
	}
}
