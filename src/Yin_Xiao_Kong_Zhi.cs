/*
 * Remembers the AudioSource's starting volume and mutes or restores it from Quan_Ju.playMusic,
 * either once or every 0.1 s.
 */
using UnityEngine;

public class Yin_Xiao_Kong_Zhi : MonoBehaviour 
{
	public bool bool_连续监测;
	float float_初始音量;


	void Start ()
	{
		if(audio)
		{
			float_初始音量=audio.volume;
			if(bool_连续监测)
			{
				InvokeRepeating("Sz_设置声音",0,0.1f);
			}
			else
			{
				Sz_设置声音();
			}
		}
	}


	void Sz_设置声音()
	{
		if(Quan_Ju.playMusic)
		{
			audio.volume=float_初始音量;
		}
		else
		{
			audio.volume=0;
		}
	}
	

}
