/*
 * Sets the music flag from bool_开启声音, then loads the scene named 主界面.
 */
using UnityEngine;

public class SF_Sheng_Yin : MonoBehaviour 
{
	
	public bool bool_开启声音;
	
	public void Jf_激发()
	{
		if(bool_开启声音)
		{
			Quan_Ju.playMusic = true;
		}
		else 
		{
			Quan_Ju.playMusic = false;
		}
		
		Application.LoadLevel("主界面");
	}
}
