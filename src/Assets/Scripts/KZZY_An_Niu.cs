/*
 * Air-support button. It is ignored during a repair; otherwise it opens the skill shop when
 * supports are exhausted. It starts a support only if none is running and
 * Kong_Zhong_Zhi_Yuan.zhuangdanzhi exceeds 1. A support slides game_support along x, waits 1
 * second, hides it, then decrements and saves the support count.
 */
using UnityEngine;
using System.Collections;

public class KZZY_An_Niu : MonoBehaviour {
	/// 支援动画物体
	public GameObject game_support;
	/// 支援动画的起点与终点
	public Transform tran_start;
	public Transform tran_end;
	
	public void Jf_击发 () {
		if(JJXF_An_Niu.isRepaing){
			return;
		}
		if (Zhan_Chang_Guan_Li.this_战场管理器.bool_暂停许可) {
			Zhan_Chang_Guan_Li.this_战场管理器.audio_界面音效.Play();
			if (Quan_Ju.support <= 0 && !Kong_Zhong_Zhi_Yuan.zhiyuan) {
				Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.技能商店;
				return;
			}
			if (!Kong_Zhong_Zhi_Yuan.zhiyuan) {
				// zhuangdanzhi counts seconds while idle, so this needs over 1 second since the
				// last support ended.
				if (Kong_Zhong_Zhi_Yuan.zhuangdanzhi > 1.0f) {
					support ();
				}
			}
		}
		
	}
	private void support() {
		// Setting this flag starts the missile salvos in Kong_Zhong_Zhi_Yuan and blocks both
		// repair and further support presses.
		Kong_Zhong_Zhi_Yuan.zhiyuan = true;

		game_support.SetActiveRecursively (true);
		
		game_support.transform.position = tran_start.transform.position;
		
		Vector3 vec = tran_end.transform.position;
		float distance = Vector3.Distance (tran_start.position, vec);
		StartCoroutine (repairMove (vec, distance));
	}
	private IEnumerator repairMove(Vector3 vec,float distance) {
		while (game_support.transform.position.x < vec.x) {
			// At 1.2 × distance per second, a horizontal slide takes about 0.83 seconds.
			game_support.transform.position += new Vector3 (distance * 1.2f * Time.deltaTime, 0, 0);
			
			yield return 1;                                                       
		}
		yield return new WaitForSeconds(1);
		game_support.SetActive (false);
			
		// This guard keeps the count from going negative; the label and saved record are updated
		// only when it drops.
		if(Quan_Ju.support>0){
			Quan_Ju.support--;
			She_Xian_ji.this_主摄像机.text_支援数.text=""+Quan_Ju.support;
			Quan_Ju.Set_存储记录();
		}
	}
}
