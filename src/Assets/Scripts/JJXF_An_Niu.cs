/*
 * Repair button with a 2-second cooldown. When pausing is permitted and no air support is active,
 * a press either switches the battle phase (when repairs are exhausted) or starts a repair. A
 * repair disables pause and tank control and slides Game_Repair toward uiEnd. It then lights the
 * Game_load items in turn, heals the player tank by 300, spends one repair and restores control.
 */
using UnityEngine;
using System.Collections;

public class JJXF_An_Niu : MonoBehaviour {
	/// 修理界面 / 购买修理界面
	public GameObject RepairUI,BuyRepairUI;
	/// 修理动画的起点与终点
	public Transform uiStart;
	public Transform uiEnd;
	/// 修理动画物体
	public GameObject Game_Repair;
	/// 加载进度物体
	public GameObject[] Game_load;
	/// 加载背景
	public GameObject loadBack;
	/// 加载时间
	public float loadTime;
	/// 间隔时间
	public float intervalTime;
	public new Camera camera;
	/// 加载进度
	private float loadScale;
	public ENUM_战场进程 enum_战场进程;
	/// <summary>
	/// This is static so KZZY_An_Niu can refuse support while a repair runs. It stays true from
	/// repair() until repairLoad ends.
	/// </summary>
	public static bool isRepaing=false;
	void Start () {
		loadTime = 2.5f;
		intervalTime = 0;
	}
	void Update() {
		// A negative value means cooldown. It is set to -2 on each repair and climbs back to 0
		// after about 2 seconds.
		if (intervalTime < 0) {
			intervalTime += Time.deltaTime;
		}
	}

	public void Jf_击发 () {
		if (Kong_Zhong_Zhi_Yuan.zhiyuan) {
			return;
		}
		if (Zhan_Chang_Guan_Li.this_战场管理器.bool_暂停许可) {
			Zhan_Chang_Guan_Li.this_战场管理器.audio_界面音效.Play();
			// With no repairs left, a press only switches to the inspector-set enum_战场进程 and does
			// not repair.
			if (Quan_Ju.repair <= 0 && intervalTime >= 0) {
				Zhan_Chang_Guan_Li.enum_战场进程 = enum_战场进程;
				return;
			}
			if (intervalTime < 0) {
				return;
			}
			Zhan_Chang_Guan_Li.this_战场管理器.bool_暂停许可 = false;
			intervalTime = -2;
			Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可 = false;

			repair();

		}
	}
	private void repair() {
		isRepaing=true;
		RepairUI.SetActiveRecursively(true);
		loadBack.SetActive(false);
		foreach (GameObject go in Game_load) {
			go.SetActive(false);
		}
		Game_Repair.transform.position = uiStart.transform.position;
		Vector3 endVec = uiEnd.transform.position;
		float distance = Vector3.Distance (uiStart.position, endVec);
		StartCoroutine (repairMove (endVec, distance));

	}
	IEnumerator repairMove(Vector3 vec,float distance) {
		// The loop stops once x passes the end point's x. It moves 0.7 × distance per second, so a
		// horizontal path takes about 1.43 seconds.
		while (Game_Repair.transform.position.x < vec.x) {
			Game_Repair.transform.position += new Vector3 (distance*0.7f*Time.deltaTime,0,0);
			yield return 1;
		}
		Game_Repair.SetActive (false);
		StartCoroutine (repairLoad ());
	}
	IEnumerator repairLoad() {
		loadBack.SetActive (true);
		foreach (GameObject obj in Game_load) {
			obj.SetActive(true);
			yield return new WaitForSeconds(0.2f);
		}
		loadBack.SetActive (false);

		Game_Repair.SetActive (false);
		foreach (GameObject obj in Game_load) {
			obj.SetActive (false);
		}

		if (WF_Tan_Ke.this_我方坦克 != null) {
			WF_Tan_Ke.this_我方坦克.AddHeath(300);
		}

		isRepaing=false;
		// The repair counter drops even when no tank was found to heal.
		Quan_Ju.repair--;
		Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可 = true;
		Zhan_Chang_Guan_Li.this_战场管理器.bool_暂停许可 = true;
	}
}
