/*
 * A vertical slider that scrolls game_礼包. When a touch, or a click on the frame Fire1 is pressed,
 * casts a ray that hits a collider tagged Slide, the slides handle moves to the hit height. The
 * panel is then offset from its start position by the handle's travel, scaled from the track range
 * to the panel range. Touch is checked every frame it is down, but the mouse only on the press
 * frame.
 */
using UnityEngine;

public class UISlide : MonoBehaviour {
bool isChose = false;
public GameObject game_礼包;
public Transform s1;
public Transform s2;
public Transform slideStart;
public Transform slideEnd;
public Transform startPoint;
public Transform endPoint;
public Camera camera;
public GameObject slides;
float x ;
float z ;
float prefram ;
float nowfram;
Vector3 uistart;
	// Use this for initialization
	void Start () 
	{
		uistart = game_礼包.transform.localPosition;
		isChose = false;
		x = slides.transform.localPosition.x;
		z = slides.transform.localPosition.z;
		// prefram is the handle's starting height, the zero point for every offset.
		prefram = slides.transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 0)
		{
			
		}
		else 
		{
			Touch touch = Input.GetTouch(0);
			Ray r = camera.ScreenPointToRay(new Vector3(touch.position.x,touch.position.y));
			RaycastHit hit;
			if (Physics.Raycast(r,out hit))
			{	
				if(hit.collider.gameObject.tag=="Slide")
				{
					Debug.Log(hit.collider.name);
					Debug.Log(hit.collider.transform.position);
					slides.transform.position = hit.point;
					// Only the handle's height follows the hit; local x and z are reset to the
					// values saved in Start.
					slides.transform.localPosition = new Vector3(x,slides.transform.localPosition.y,z);
					nowfram = slides.transform.localPosition.y;
					// Offset = (handle y − start y) ÷ (startPoint.y − endPoint.y) × (slideStart.y
					// − slideEnd.y). For example, a travel of -0.5 on a track range of 2 with a
					// panel range of 6 moves the panel by -1.5 in y.
					game_礼包.transform.localPosition = uistart+new Vector3(0,(nowfram-prefram) / (startPoint.localPosition.y - endPoint.localPosition.y)*(slideStart.localPosition.y - slideEnd.localPosition.y),0); 
				}				
			}	
		}
		
		
		// The mouse path repeats the touch path, so a click on the Slide collider moves the slider
		// the same way.
		if(Input.GetButtonDown("Fire1"))
		{
            Ray r = camera.ScreenPointToRay(Input.mousePosition);	
			RaycastHit hit;
			if (Physics.Raycast(r,out hit))
			{	
				if(hit.collider.gameObject.tag=="Slide")
				{
					Debug.Log(hit.collider.name);
					Debug.Log(hit.point);
					slides.transform.position = hit.point;
					slides.transform.localPosition = new Vector3(x,slides.transform.localPosition.y,z);
					nowfram = slides.transform.localPosition.y;
					game_礼包.transform.localPosition = uistart+new Vector3(0,(nowfram-prefram) / (startPoint.localPosition.y - endPoint.localPosition.y)*(slideStart.localPosition.y - slideEnd.localPosition.y),0); 
					Debug.Log(z);
				}				
			}
		}
		else 
		{
		}
	}
	void OnEnable () 
	{
	}
}
