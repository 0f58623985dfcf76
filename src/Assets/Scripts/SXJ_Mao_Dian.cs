/*
 * Camera anchor. In Awake it registers itself as sxj, picks a prefab from wftk_我方坦克_sz by
 * Quan_Ju.enum_所选坦克 and spawns that tank at its own position and rotation. It then follows the
 * tank: Start snaps to it, and FixedUpdate eases position and angles toward it.
 */
using UnityEngine;

public class SXJ_Mao_Dian : MonoBehaviour {
	/// <summary>
	/// Indexed 0 to 4 by the selected tank, so it needs at least five prefabs for T_05 to work.
	/// </summary>
	public WF_Tan_Ke[] wftk_我方坦克_sz;
	public int int_实例id;
	/// 我方坦克
	private Transform trans_坦克;
	/// 位置平滑的速度引用
	private Vector3 v3_位置反馈_ref;
	/// 角度平滑的速度引用
	private Vector3 v3_角度反馈_ref;
	/// 相机锚点的实例
	public static SXJ_Mao_Dian sxj;
	
	void Awake () {
		//相机锚点的实例
		sxj = this;
		//根据所选坦克确定预设件序号
		switch (Quan_Ju.enum_所选坦克) {
			case ENUM_所选坦克.T_01:
				int_实例id = 0;
				break;
			case ENUM_所选坦克.T_02:
				int_实例id = 1;
				break;
			case ENUM_所选坦克.T_03:
				int_实例id = 2;
				break;
			case ENUM_所选坦克.T_04:
				int_实例id = 3;
				break;
			case ENUM_所选坦克.T_05:
				int_实例id = 4;
				break;
		}
		//使用预设件创建我方坦克
		WF_Tan_Ke wftk = Instantiate(wftk_我方坦克_sz[int_实例id]
		                                  										, transform.position
		                                  										, transform.rotation
		                                  										) as WF_Tan_Ke;
		// 相机锚点跟随该坦克
		trans_坦克 = wftk.transform;
	}

	void Start () {
		// Snapping first means smoothing starts at the tank. FixedUpdate then uses SmoothDamp (0.2
		// s) for position and SmoothDampAngle per axis (0.1, 0.15, 0.05 s), keeping velocities in
		// the ref fields between steps. The angle version takes the short way across 0/360.
		transform.position = trans_坦克.position;
	}
	//FixedUpdate 用于物理运行
	void FixedUpdate () {
		//相机锚点平滑移动到坦克位置
		transform.position =
		Vector3.SmoothDamp(
                               transform.position
                               , trans_坦克.position
                               , ref v3_位置反馈_ref
                               , 0.2f //平滑时间
                            );
		
		//相机锚点平滑转向坦克角度
		transform.eulerAngles = new Vector3(
                                     				Mathf.SmoothDampAngle(
			                                                       transform.eulerAngles.x
			                                                       , trans_坦克.eulerAngles.x
			                                                       , ref v3_角度反馈_ref.x
			                                                       , 0.1f //平滑时间
			)// x轴
			, Mathf.SmoothDampAngle(
		                        transform.eulerAngles.y
		                        , trans_坦克.eulerAngles.y
		                        , ref v3_角度反馈_ref.y
		                        , 0.15f //平滑时间
		  )// y轴
			, Mathf.SmoothDampAngle(
		                        transform.eulerAngles.z
		                        , trans_坦克.eulerAngles.z
		                         , ref v3_角度反馈_ref.z
		                        , 0.05f //平滑时间
		  )
	);
	}
}
