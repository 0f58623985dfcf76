/*
 * Main camera that registers itself and its transform statically and detaches the crosshair. Each
 * frame, while tank control is allowed, it places the crosshair at the viewport point where the
 * player tank's muzzle ray hits. Otherwise it hides the crosshair.
 */
using UnityEngine;

public class She_Xiang_Ji : MonoBehaviour {
	/// 摄像机自身实例
	public static She_Xiang_Ji self;
	public static Transform tran_主摄像机;
	/// 准星图片
	public GUITexture gui_准星;

	void Awake () {
		self = this;
		tran_主摄像机 = transform;
		//准星脱离父级
		gui_准星.transform.parent = null;
	}
	
	void Update () {
		//不允许操控坦克时隐藏准星
		if( !Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可 ) {
			gui_准星.gameObject.SetActive(false);
			return ;
		}
		//显示准星
		gui_准星.gameObject.SetActive(true);
		Gui_gui控制();
	}
	//根据炮口射线更新准星位置
	void Gui_gui控制() {
		Ray t;
		t = new Ray(WF_Tan_Ke.this_我方坦克.trans_炮口.position , WF_Tan_Ke.this_我方坦克.trans_炮口.forward);
		RaycastHit hit;
		// With no hit, the crosshair falls back to the point 60 units along the muzzle ray.
		if( Physics.Raycast(t , out hit) ) {
			//碰撞点转为视口坐标
			gui_准星.transform.position = camera.WorldToViewportPoint(hit.point);
		}
		else {
			//射线上 60 处的点转为视口坐标
			gui_准星.transform.position = camera.WorldToViewportPoint(t.GetPoint(60));
		}
	}
}
