using UnityEngine;
using System.Collections;

public class coinWarn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each show blocks raycast UI input for 2 seconds, then the warning hides itself and unblocks.
	/// </summary>
	void OnEnable()
	{
		Quan_Ju.bool_屏蔽界面操控 = true;
		StartCoroutine(reback());
		
	}
	
	System.Collections.IEnumerator reback()
	{
		yield return new WaitForSeconds(2f);
		Quan_Ju.bool_屏蔽界面操控 = false;
		gameObject.SetActive(false);
	}
	
}
