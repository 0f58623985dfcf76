/*
 * Multiplies the object's x and y scale once by how much the actual screen exceeds an 800 by 480
 * reference.
 */
using UnityEngine;
public class mapscale :MonoBehaviour{
	public float m_fScaleWidth;
	public float m_fScaleHeight;
	public int SCREEN_WIDTH = 800;
	public int SCREEN_HEIGHT = 480;
	void Awake(){
		// The float cast avoids integer division, so a 1600-wide screen gives 2.
		m_fScaleWidth = (float)Screen.width/SCREEN_WIDTH;
		Debug.Log(Screen.width);
		Debug.Log(Screen.height);
		m_fScaleHeight = (float)Screen.height/SCREEN_HEIGHT;
	}
	void Start(){
		transform.localScale = new Vector3(m_fScaleWidth*transform.localScale.x,transform.localScale.y*m_fScaleHeight,transform.localScale.z);
	}
	void Update(){
	}
}
