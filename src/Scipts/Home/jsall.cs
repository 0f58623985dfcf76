using UnityEngine;

public class jsall : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame so it hides as soon as the fifth card is bought.
		if(Quan_Ju.bool_选车卡开启_sz[0]&&Quan_Ju.bool_选车卡开启_sz[1]&&Quan_Ju.bool_选车卡开启_sz[2]&&Quan_Ju.bool_选车卡开启_sz[3]&&Quan_Ju.bool_选车卡开启_sz[4])
		{
			gameObject.SetActive(false);
		}
	}
}
