/*
 * Works as an animated menu button. Jf_激发 plays the click sound and starts a shrink lasting about
 * 0.3 s; once it ends, the scale is restored and the manager's state is set to enum_切换进程. While
 * ZJM_Guan_Li_Qi.canClick is false, a pending click is dropped.
 */
using UnityEngine;
using System.Collections;

public class ZJM_An_Niu : MonoBehaviour {
	public ENUM_主界面进程 enum_切换进程;
	private Vector3 vec;
	private float scaleTime;
	private bool isClick = false;

	void Start ()
	{
		vec = transform.localScale;
	}

	void Update () {
		if(!ZJM_Guan_Li_Qi.canClick){
			isClick = false;
			return;
		}
		if(isClick)
		{
			if(scaleTime < 0.3f){
				scaleTime += Time.deltaTime;
				// Removes 25% of the current scale per second, so the shrink compounds from frame
				// to frame.
				transform.localScale -= 0.25f*Time.deltaTime*transform.localScale;
			}
			else
			{
				scaleTime = 0f;
				isClick = false;
				transform.localScale = vec;
				ZJM_Guan_Li_Qi.enum_主界面进程 =	enum_切换进程;
			}
		}else{

		}
	}

	public void Jf_激发()
	{
		ZJM_Guan_Li_Qi.this_主界面管理器.audio_按钮声音.Play();
		isClick = true;
	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds(0.6f);
		Debug.Log("enum_切换进程" + enum_切换进程 );
	}
}
