/*
 * Shell that moves forward at float_推进力 per second and raycasts each frame's swept segment. A
 * collider named "敌方坦克" is damaged, counted as a hit and shown with the armour-piercing effect.
 * "我方坦克" is damaged with the same effect, and anything else gets the normal explosion. The shell
 * is then destroyed; unhit shells are removed after 1 second.
 */
using UnityEngine;

public class Pao_Dan : MonoBehaviour {
	/// 攻击力
	public int int_攻击力;
	/// 前进方向的推力
	public float float_推进力;
	/// 爆炸效果预设件
	public Transform tran_爆炸;
	/// 穿透装甲爆炸的预制件
	public Transform trans_穿甲爆炸;
	
	void Start () {
		//定时自动销毁
		Invoke("Xh_销毁自己" , 1);
	}
	
	void Update () {
		float float_子弹轨迹上一帧与此一帧的距离;
		RaycastHit hit;
		Vector3 v3_当前的位置;
		//上一帧位置
		Vector3 v3_上次位置 = transform.position;
		//沿 forward 方向前进
		transform.Translate(Vector3.forward * Time.deltaTime * float_推进力);
		//当前位置
		v3_当前的位置 = transform.position;
		// The displacement serves as both the ray direction and its length, so fast shells cannot
		// pass a thin collider between frames.
		Vector3 v3_方向 = v3_当前的位置 - v3_上次位置;
		//         2点位置之间的距离
		float_子弹轨迹上一帧与此一帧的距离 = v3_方向.magnitude;
		//检测本帧移动路径上的碰撞
		if (Physics.Raycast(v3_上次位置				//起始位置
		                                , v3_方向				//方向
		                                , out hit				//碰撞信息
		                                ,float_子弹轨迹上一帧与此一帧的距离
		                )
		    ) {	
			//穿甲弹
			if (hit.collider.name == "敌方坦克") {
				//通知被击中物体
				hit.collider.SendMessage("Bg_被攻击" , int_攻击力 , SendMessageOptions.DontRequireReceiver);
				
				// 命中率统计
				if (WF_Tan_Ke.this_我方坦克 != null) {
					// Only enemy-named hits feed the hit rate shown by She_Xian_ji.
					WF_Tan_Ke.this_我方坦克.int_命中子弹 ++;
				}
				//命中显示
				Instantiate(trans_穿甲爆炸		//穿甲爆炸预设
				                , hit.point//位置
				                , transform.rotation//转向
				                );
			}
			else if(hit.collider.name=="我方坦克")
			{	
				// This sends the same damage message but leaves the hit counter alone.
				hit.collider.SendMessage("Bg_被攻击" , int_攻击力  , SendMessageOptions.DontRequireReceiver);
				//显示爆炸
				Instantiate(trans_穿甲爆炸		//穿甲爆炸预设
				                , hit.point//位置
				                , transform.rotation//转向
				                );
			}
			else{
				//普通爆炸
				Instantiate(tran_爆炸
				                , hit.point//位置
				                , transform.rotation//转向
				                );
			}
			
			//撞击之后销毁自己
			Destroy(gameObject);
		}
	}
	void Xh_销毁自己 () {
	
		Destroy(gameObject);
	}
}
