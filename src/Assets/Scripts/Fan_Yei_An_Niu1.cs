/*
 * Plays the click sound and sends its page value to the target, unless the second gift panel is
 * open.
 */
using UnityEngine;

public class Fan_Yei_An_Niu1 : MonoBehaviour {

	public int int_翻页值;
	public GameObject game_目标物体;
	
	public void Jf_激发()
	{
		if(ZJM_Guan_Li_Qi.this_主界面管理器.game_UI礼包2.activeSelf)
		{
			return;
		}
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		game_目标物体.SendMessage("Fy_翻页",int_翻页值);
	}
}
