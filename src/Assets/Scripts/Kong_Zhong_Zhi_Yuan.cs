/*
 * Drives an air-support salvo. While zhiyuan is false, zhuangdanzhi accumulates seconds. Once
 * zhiyuan is set, every 0.5 seconds it spawns four Dao_Dan with random rotations within 15 units
 * of this object.
 */
using UnityEngine;

public class Kong_Zhong_Zhi_Yuan : MonoBehaviour {
	public static float zhuangdanzhi;
	public static bool zhiyuan;
	public Dao_Dan daodan;
	private int times;
	private float senttimer;
	
	void Start () {
		zhiyuan = false;
		// Starting at 3 lets the first support pass KZZY_An_Niu's check for a value above 1 at
		// once.
		zhuangdanzhi = 3;
	}
	
	void Update () {
		if (!zhiyuan) {
			zhuangdanzhi += Time.deltaTime;
		} else {
			if(zhiyuan && Quan_Ju.support>=0){
			zhuangdanzhi=0;
			senttimer += Time.deltaTime;
			if (senttimer > 0.5F) {
				for (int i = 0; i < 4; i++) {
						Instantiate (daodan, 
				                             transform.position + Random.insideUnitSphere * 15, 
				                             Random.rotation);
				}
				senttimer = 0F;
				times++;
				// times reaches 6 after the sixth salvo, so one support spawns 24 missiles over
				// about 3 seconds.
				if (times > 5) {
					times = 0;
					zhiyuan = false;
					zhuangdanzhi = 0;
				}
			}
			}
		}
	}
}
