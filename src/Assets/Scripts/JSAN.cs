/*
 * A button that plays the click sound, shrinks for 0.3 seconds, then restores its original scale
 * and switches the main menu state to enum_切换进程.
 */
using UnityEngine;

public class JSAN : MonoBehaviour 
{
	public ENUM_主界面进程 enum_切换进程;
	
	Vector3 vec;
	float scaleTime; 
	bool isClick;

	
	// Use this for initialization
	void Start () 
	{	
		vec = this.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isClick)
		{
			if(scaleTime < 0.3f)
			{
				scaleTime = scaleTime +Time.deltaTime;
				// Each frame removes 25% per second of the current scale, so the shrink compounds;
				// over 0.3 seconds the button ends at about 93% of its size.
				this.transform.localScale = this.transform.localScale - 0.25f*Time.deltaTime*this.transform.localScale;
			}
			else 
			{
				scaleTime = 0;
				isClick = false;
				this.transform.localScale = vec;
				ZJM_Guan_Li_Qi.enum_主界面进程 = enum_切换进程;
			}
		}
		else
		{
		
		}
	}
	
	public void Jf_激发()
	{
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		isClick =true;
	}
	
}
