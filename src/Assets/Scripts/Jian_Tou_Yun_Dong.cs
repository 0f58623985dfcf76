/*
 * Bobs the object up and down between local y 0.07 and 0.09 at 0.1 units per second.
 */
using UnityEngine;

public class Jian_Tou_Yun_Dong : MonoBehaviour 
{
	
	private bool dir;
	
	// Update is called once per frame
	void Update () 
	{
		// dir keeps its value between the two bounds, so the direction flips only at the edges.
		if(this.transform.localPosition.y > 0.09)
		{
			dir = false;
		}
		if(this.transform.localPosition.y < 0.07)
		{
			dir = true;
		}
		if(dir)
		
			this.transform.Translate(0.1f*Vector3.up*Time.deltaTime);
		
		
		else this.transform.Translate(-0.1f*Vector3.up*Time.deltaTime);
	
	}
}
