/*
 * Works as a map-paging arrow. It does nothing while the 180 gift panel is active; otherwise it
 * plays the click sound and sends changeMap and then Pd_判断显示状态 to the target. A change of -1 pages
 * back, and any other value pages forward by 1.
 */
using UnityEngine;

public class chooseMap : MonoBehaviour {
	
	public int change;
	public  GameObject game_目标物体;
	// Use this for initialization
	void Start () {
	
	}
	
	public void Jf_激发()
	{
		if(ZJM_Guan_Li_Qi.this_主界面管理器.game_UI礼包1.activeSelf){
			return;
		}
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		if(change == -1)
		{
			game_目标物体.SendMessage("changeMap",-1);
			game_目标物体.SendMessage("Pd_判断显示状态");
		}
		else
		{
			game_目标物体.SendMessage("changeMap",1);
			game_目标物体.SendMessage("Pd_判断显示状态");
		}
	}
}
