/*
 * Loads the save in Awake. In scene 0 it cycles a loading text and loads the main scene after 2 s.
 * On every tap start (Android) or Fire1 press (other platforms), it raycasts from this object's
 * camera and sends Jf_jf and Jf_激发 to the collider hit, unless Quan_Ju.bool_屏蔽界面操控 is set. This is
 * how the menu buttons receive clicks.
 */
using UnityEngine;

public class ZJM_She_Xian_Ji : MonoBehaviour {

	public Transform[] trans_是键根轴_sz;						//是转数组
	public Transform[] trans_否键根轴_sz;						//否转数组
	public TextMesh JiaZaiHint;
	private string[] dot = new string[] {"." , "..","...","....",".....","......"};
	private float jiazaiLoop = 0;
	private int jiazaiIndex;


	//Awake函数
	void Awake () {
		Quan_Ju.Gat_读取存档();
	}

	//Start函数
	void Start () {

	}

	//Update函数
	void Update () {
		if(Application.loadedLevel == 0)
		{

			if(Time.timeSinceLevelLoad>2)
			{
				Application.LoadLevel("主界面");

			}
			// Every 0.2 s it shows the next of the six dot strings; the index wraps from 6 back to
			// 0.
			if(Time.time-jiazaiLoop > 0.2f)
			{
				JiaZaiHint.text = "加载中" + dot[jiazaiIndex];
				jiazaiIndex = jiazaiIndex + 1;
				jiazaiLoop = Time.time;
				if(jiazaiIndex >= 6)
				{
					jiazaiIndex = 0;
				}
			}

		}
		if(Application.platform == RuntimePlatform.Android){

			foreach(Touch touch in Input.touches){

				if(touch.phase == TouchPhase.Began)
				{

					Ray ray = camera.ScreenPointToRay(new Vector3(touch.position.x,touch.position.y,0));
					RaycastHit hit;
					// coinWarn sets this block flag for 2 s while the coin warning is showing.
					if(Physics.Raycast(ray,out hit) && Quan_Ju.bool_屏蔽界面操控 == false)
					{

						// DontRequireReceiver lets a collider handle only one of the two messages
						// without errors.
						hit.collider.SendMessage("Jf_jf",SendMessageOptions.DontRequireReceiver);
						hit.collider.SendMessage("Jf_激发",SendMessageOptions.DontRequireReceiver);
					}


				}

			}

		}else{
			if(Input.GetButtonDown("Fire1"))
			{
				Ray r = camera.ScreenPointToRay(Input.mousePosition);
				RaycastHit h;
				if(Physics.Raycast(r,out h) && Quan_Ju.bool_屏蔽界面操控 == false)
				{
					h.collider.SendMessage("Jf_jf",SendMessageOptions.DontRequireReceiver);
					h.collider.SendMessage("Jf_激发",SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
