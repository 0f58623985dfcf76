/*
 * Drives a stationary enemy with several turrets. On start it appends itself to the battle
 * manager's enemy array and detaches a map marker. Each frame, while tank control is allowed, it
 * refills every turret's charge and aims and fires at the player within 50 units. Turret i uses
 * the per-turret arrays at index i and muzzles 2i and 2i+1. At zero HP it pays the player, updates
 * the kill text and destroys itself and its marker.
 */
using UnityEngine;

public class DF_Da_Tan_Ke : MonoBehaviour 
{

	public int int_HP;
	public int[] int_攻击力;
	
	public Pao_Dan[] pd_炮弹;
	
	public float[] float_装弹值;
	public float[] float_装弹速度;
	public float[] float_装弹总量;
	
	public Transform[] trans_炮塔_sz;
	public Transform[] trans_炮管_sz;
	public Transform[] trans_炮口_sz;
	public Transform trans_地图坐标;
	public Transform trans_开火火花;
	public Transform trans_坦克废墟;
	
	float float_转塔上限 = 360f;
	float float_转塔下限;
	
	float float_仰角上限 = 330f;
	float float_仰角下限 = 30f;
	
	bool bool_攻击状态;
	
	Vector3 v3_当前角度;
	Vector3 v3_目标角度;
	float float_炮塔转速 = 50f; 

	float float_警觉半径 = 50f;
	Transform trans_我方坦克;
	Transform[] trans_敌方坦克临时_sz;

	// Use this for initialization
	void Start () 
	{
		name="敌方坦克";
		trans_敌方坦克临时_sz=Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz;
		
		// The array is replaced by a copy one slot longer with this tank last, which keeps the
		// earlier order.
		Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz=new Transform[trans_敌方坦克临时_sz.Length+1];
		
		for (int i = 0; i < trans_敌方坦克临时_sz.Length; i++) 
		{
			Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz[i]=trans_敌方坦克临时_sz[i];
		}

		Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz[trans_敌方坦克临时_sz.Length]=transform;

		trans_地图坐标.parent=null;

		trans_地图坐标.position=new Vector3(transform.position.x ,-45f ,transform.position.z );

		trans_地图坐标.eulerAngles=new Vector3(0 ,transform.eulerAngles.y , 0);

		trans_我方坦克 = WF_Tan_Ke.this_我方坦克.transform;
		 
	}
	
	//-------------------------------------
	// Update is called once per frame

	void Update () 
	{

		if(!Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可)
		{
			return;
		}
		
		for(int i=0; i<trans_炮塔_sz.Length; i++) 
		{
			// Charge grows while it is at or below the total, so it ends just above the total, and
			// that arms firing.
			if(float_装弹值[i]<=float_装弹总量[i])
			{
				float_装弹值[i]+=float_装弹速度[i] * Time.deltaTime;
			}
		}
		
		
		Gj_攻击行为();
	}

	void Gj_攻击行为()
	{

		if(Vector3.Distance(transform.position ,trans_我方坦克.position)<float_警觉半径)
		{
			bool_攻击状态 = true;
		}
		else if(Vector3.Distance(transform.position ,trans_我方坦克.position) > float_警觉半径)
		{
			bool_攻击状态 = false;
		}
		
		if(bool_攻击状态)
		{
			foreach(Transform trans_炮塔 in trans_炮塔_sz)
			{
				v3_当前角度 = trans_炮塔.localEulerAngles;
				trans_炮塔.LookAt(trans_我方坦克); 
				// Adding 180 to the looked-at yaw points the turret's local back axis at the
				// player.
				trans_炮塔.localEulerAngles = new Vector3(0, trans_炮塔.localEulerAngles.y+180);
				v3_目标角度 = trans_炮塔.localEulerAngles;

				// MoveTowards steps raw degrees without wrapping, at up to 50° per second, and the
				// result is clamped to 0..360 since float_转塔下限 stays 0.
				trans_炮塔.localEulerAngles = new Vector3(0, Mathf.Clamp(Mathf.MoveTowards(v3_当前角度.y, v3_目标角度.y, float_炮塔转速 * Time.deltaTime), float_转塔下限, float_转塔上限));
			}
			
			foreach(Transform trans_炮管 in trans_炮管_sz)
			{
				v3_当前角度 = trans_炮管.localEulerAngles;
				trans_炮管.LookAt(trans_我方坦克); 
				v3_目标角度 = trans_炮管.localEulerAngles;
				
				trans_炮管.localEulerAngles = new Vector3(Mathf.MoveTowardsAngle(v3_当前角度.x, v3_目标角度.x, float_炮塔转速 * Time.deltaTime), 180);
				
				// Pitch from 180 up to 330 snaps to 330, and pitch from 30 up to 180 snaps to 30;
				// e.g. 300 becomes 330 and 45 becomes 30.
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
			}
			
			for(int i = 0; i < trans_炮塔_sz.Length; i++)
			{
				if(float_装弹值[i] > float_装弹总量[i])
				{
					int int_伪随机 = i*2+Random.Range(0, 2);
					// A shot is tried only if nothing lies between the barrel and the chosen
					// muzzle.
					Ray ray_视线 = new Ray(trans_炮管_sz[i].position ,trans_炮口_sz[int_伪随机].position-trans_炮管_sz[i].position);
					RaycastHit hit_碰撞器 ;
					if(!Physics.Raycast(ray_视线, out hit_碰撞器, Vector3.Distance(trans_炮口_sz[int_伪随机].position, trans_炮管_sz[i].position)))
					{
						Kh_开火(int_伪随机);
					}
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
			
			if(WF_Tan_Ke.this_我方坦克!=null)
			{
				WF_Tan_Ke.this_我方坦克.getCoins(100);
				WF_Tan_Ke.this_我方坦克.gethit();
			}
			
			
			Instantiate(trans_坦克废墟 ,transform.position , transform.rotation );
			
			// Remaining enemies drop only when the win condition is 1.
			if(Zhan_Chang_Guan_Li.this_战场管理器.int_过关条件 == 1)
			{
				Zhan_Chang_Guan_Li.this_战场管理器.int_敌人残量--;
			}
			
			She_Xian_ji.this_主摄像机.text_歼敌数.text="歼敌："+(Zhan_Chang_Guan_Li.this_战场管理器.int_敌人总数 - Zhan_Chang_Guan_Li.this_战场管理器.int_敌人残量)+"/"+Zhan_Chang_Guan_Li.this_战场管理器.int_敌人总数;
			Destroy(trans_地图坐标.gameObject);
			Destroy(gameObject);
		}
	}
	
	void Kh_开火(int i)
	{
		Ray ray_视线 = new Ray(trans_炮口_sz[i].position ,trans_炮口_sz[i].forward );
		RaycastHit hit_碰撞器 ;
		// Fires only when the muzzle's forward ray first hits a collider named 我方坦克; otherwise no
		// charge is spent.
		if(Physics.Raycast(ray_视线 ,out hit_碰撞器)&&hit_碰撞器.collider.name=="我方坦克")
		{
			float_装弹值[i/2]--;
			Instantiate(trans_开火火花,trans_炮口_sz[i].position ,trans_炮口_sz[i].rotation );
			v3_当前角度 = trans_炮口_sz[i].localEulerAngles;
			// The muzzle is tilted within ±5° pitch and ±7° yaw to spread the shell, then
			// restored.
			trans_炮口_sz[i].localEulerAngles = new Vector3(Random.Range(-5f, 5f), Random.Range(-7f, 7f));
			Pao_Dan bullets = (Pao_Dan)Instantiate(pd_炮弹[i/2], trans_炮口_sz[i].position , trans_炮口_sz[i].rotation);
			bullets.int_攻击力 = int_攻击力[i/2];
			trans_炮口_sz[i].localEulerAngles = v3_当前角度;
		}
	}

}
