/*
 * A homing missile that flies at a random point within 5 units of WF_Tan_Ke.this_我方坦克.trans_攻击锚点,
 * on the ground plane. Each frame it turns toward that point at a capped rate, moves forward, and
 * raycasts the segment it just covered. It detonates on a ray hit, or after 3 seconds. On
 * detonation it sends "Bg_被攻击" with its attack value to every enemy tank within 10 units, detaches
 * its "Smoke" children, spawns an explosion and destroys itself. The marker spawned in Start is
 * kept in a field so either detonation path can set it to autodestruct.
 */
using UnityEngine;

public class Dao_Dan : MonoBehaviour {
	/// 爆炸预设件
	public Transform tran_爆炸;
	/// 攻击坐标
	public Transform tran_攻击坐标;
	/// 当前攻击坐标
	private Transform tran_当前攻击坐标;
	/// 目标标识的偏移位置（在圆内）
	private Vector3 v3_目标位置;
	/// 攻击力
	public int int_攻击力 = 10;
	/// 转角的速度
	public float float_转角速度 = 100;
	/// 导弹追踪飞行时的速度
	public float float_飞行速度 = 20;
	void Start () {
		// The circle's x and y become the target's x and z, so the target lies in a horizontal
		// disc of radius 5. Its y is fixed at 0.
		Vector2 v2_圈半径 = Random.insideUnitCircle * 5; //    半径为 5 的圆内随机偏移
		v3_目标位置 = new Vector3( //    目标位置
							WF_Tan_Ke.this_我方坦克.trans_攻击锚点.position.x + v2_圈半径.x//    x轴
							,0//    y轴
							,WF_Tan_Ke.this_我方坦克.trans_攻击锚点.position.z + v2_圈半径.y//    z轴
						);
		//    实例化攻击坐标标识
		tran_当前攻击坐标 = Instantiate(
										tran_攻击坐标
											 , v3_目标位置 - Vector3.up * 40
											  , transform.rotation
											  ) as Transform;
		// This is the fallback detonation if the forward ray never hits anything within 3 seconds.
		Invoke ("Xh_销毁自己" , 3);
	}
	void Update () {
		//    当前导弹的位置
		Vector3 v3_上一位置 = transform.position;
		Vector3 v3_向量 , v3_位置;
		float f_距离;
		RaycastHit hit;
		int int_I = 0;
		//    保存当前的欧拉角度
		Vector3 v3_角度 = transform.eulerAngles;
		// LookAt is used only to read the Euler angles that would face the target. The rotation is
		// then reset to step from the saved angles by at most 转角速度 × deltaTime per axis, e.g. 100
		// × 0.02 = 2 degrees.
		transform.LookAt (v3_目标位置);
		//    朝向目标位置时的欧拉角度
		Vector3 v3_目标角度 = transform.eulerAngles;
		//    按转角速度匀速转向目标角度
		transform.eulerAngles = new Vector3(
												//    x轴
												Mathf.MoveTowardsAngle(
																		  v3_角度.x
																		  ,v3_目标角度.x
																		  ,float_转角速度 * Time.deltaTime
															)//    y轴
												, Mathf.MoveTowardsAngle(
																		 v3_角度.y
																		 , v3_目标角度.y
																		 , float_转角速度 * Time.deltaTime)
												, Mathf.MoveTowardsAngle((v3_角度.z)
																		 , v3_目标角度.z
																		 , float_转角速度 * Time.deltaTime)
												);
		//    沿 forward 方向前进
		transform.Translate(Vector3.forward * float_飞行速度 * Time.deltaTime);
		//    移动后的位置
		v3_位置 = transform.position;
		v3_向量 = v3_位置 - v3_上一位置;
		// The ray's length equals this frame's travel, e.g. 20 × 0.05 = 1 unit, so only the swept
		// segment is tested and fast frames cannot skip a collider.
		f_距离 = v3_向量.magnitude;
		//    检测本帧移动路径上的碰撞
		if (Physics.Raycast(
								v3_上一位置
								, v3_向量
								, out hit
								,f_距离
			)
			) {
			//遍历敌方的所有坦克
			foreach (Transform tank in Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz) {
				if (tank != null) {
					//车的位置距离  命中的位置距离  小于10米
					if (Vector3.Distance(tank.position ,hit.point) < 10F) {
						if (tank != null) {
							//告诉敌方车  受到伤害了
							tank.SendMessage ("Bg_被攻击" , int_攻击力 , SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
			//分离烟雾并让其自动消失
			while (int_I < transform.childCount) {
				// The index advances only past non-Smoke children, because detaching a child
				// shrinks childCount and moves the next child into the same index.
				Transform child = transform.GetChild(int_I);
				if (child.name == "Smoke") {
					child.parent = null;
					child.particleEmitter.emit = false;
					child.GetComponent<ParticleAnimator>().autodestruct = true;
				}
				else int_I++;
			}
			
			//生成爆炸效果
			Instantiate(tran_爆炸
							, hit.point
							, transform.rotation
							);
			// The marker is set to clear itself, since the missile that spawned it is destroyed on
			// the next line.
			tran_当前攻击坐标.GetComponent<ParticleAnimator>().autodestruct = true;
			Destroy(gameObject);
		}
	}
	void Xh_销毁自己 () {
		int int_I = 0;
		//遍历敌方的所有坦克
		foreach (Transform tank in Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz) {
			if (tank != null) {
				//车的位置距离  导弹的位置距离  小于10米
				if (Vector3.Distance(tank.position ,transform.position) < 10F) {
					//告诉敌方车  受到伤害了
					tank.SendMessage ("Bg_被攻击" , int_攻击力 , SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		//分离烟雾并让其自动消失
		while (int_I < transform.childCount) {
			Transform child = transform.GetChild(int_I);
			if (child.name == "Smoke") {
				child.parent = null;
				child.particleEmitter.emit = false;
				child.GetComponent<ParticleAnimator>().autodestruct = true;
			}
			else int_I++;
		}
	
		
		//生成爆炸效果
		Instantiate(tran_爆炸
						, transform.position
						, transform.rotation
						);
		tran_当前攻击坐标.GetComponent<ParticleAnimator>().autodestruct = true;
		Destroy(gameObject);
	}
}
