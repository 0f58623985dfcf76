/*
 * A two-state toggle that enum_勾选器 binds either to the music flag or to the gravity flag in
 * Quan_Ju. Update redraws the pair of objects every frame from that global flag, so a change made
 * anywhere else shows up here too. Jf_激发 only flips the flag and leaves the drawing to the next
 * Update.
 */
using UnityEngine;

public class Gou_Xuan_Qi : MonoBehaviour 
{
	public ENUM_勾选器 enum_勾选器;
	public GameObject game_1;
	public GameObject game_2;
	
	// Update is called once per frame
	void Update () 
	{
		Gx_勾选判断();

	}
	
	void Gx_勾选判断()
	{
		switch(enum_勾选器)
		{
			case ENUM_勾选器.声音勾选:
			  if(Quan_Ju.playMusic == true)
				{
					// When the flag is on, game_1 is hidden and game_2 is shown; when it is off,
					// the reverse.
					game_1.SetActive(false);
					game_2.SetActive(true);	
				}
		      else
		      {
		  			game_1.SetActive(true);
					  game_2.SetActive(false);	  	
		      }
			break;
			
			case ENUM_勾选器.重力勾选:
			     if(Quan_Ju.bool_重力开启 == true)
		      {
          			game_1.SetActive(false);
          			game_2.SetActive(true);
      			}
      			else
      			{
          			game_1.SetActive(true);
          			game_2.SetActive(false);
      			}
			break;
		}
	}
	
	public void Jf_激发()
	{
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		switch(enum_勾选器)
		{
			case ENUM_勾选器.声音勾选:
			  if(Quan_Ju.playMusic == true)
				{
					Quan_Ju.playMusic = false;
				}
				else
				{
				    Quan_Ju.playMusic = true;
				}
			break;
			
			case ENUM_勾选器.重力勾选:
			     if(Quan_Ju.bool_重力开启== true)
		      {
          		Quan_Ju.bool_重力开启 = false;
      			}
      			else
      			{
          		Quan_Ju.bool_重力开启 = true;
      			}
			break;
		}
	}
}
