using UnityEngine;

public class Buy : MonoBehaviour 
{
	
	public int index;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Plays the click sound, then starts purchase number index through Quan_Ju.Buy.
	/// </summary>
	public void Jf_激发()
	{
		
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		Quan_Ju.Buy(index);
	}
}
