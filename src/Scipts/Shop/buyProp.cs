/*
 * Buys a prop by mapping propIndex to a Quan_Ju.Buy code: 0→3, 1→4, 2→2, 3→5; any other index buys
 * nothing. Jf_激发 plays the main menu click sound and Jf_击发 plays the battlefield interface sound.
 */
using UnityEngine;

public class buyProp : MonoBehaviour {
	public int propIndex;
	public shop currentshop;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Jf_激发()
	{
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		switch(propIndex)
		{
		case 0:
			Quan_Ju.Buy(3);
			break;
		case 1:
			Quan_Ju.Buy(4);
			break;
		case 2:
			
			Quan_Ju.Buy(2);
			break;
		case 3:
			
			Quan_Ju.Buy(5);
			break;
		
		}
	}
	
	/// <summary>
	/// Relies on Zhan_Chang_Guan_Li.this_战场管理器 being set.
	/// </summary>
	public void Jf_击发()
	{
		Zhan_Chang_Guan_Li.this_战场管理器.audio_界面音效.Play();
		switch(propIndex)
		{
		case 0:
			Quan_Ju.Buy(3);
			break;
		case 1:
			Quan_Ju.Buy(4);
			break;
		case 2:
			
			Quan_Ju.Buy(2);
			break;
		case 3:
			
			Quan_Ju.Buy(5);
			break;
		
		}
	}
}
