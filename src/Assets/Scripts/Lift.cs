using UnityEngine;

public class Lift : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void Jf_激发()
	{
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		Quan_Ju.Buy(1);
	}
	/// <summary>
	/// Same purchase 1 as Jf_激发, but plays the battle screen's sound.
	/// </summary>
	public void Jf_击发()
	{
		Zhan_Chang_Guan_Li.this_战场管理器.audio_界面音效.Play ();
		Quan_Ju.Buy(1);
	}
}
