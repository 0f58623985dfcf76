/*
 * Animates a set of fire objects. Update holds each frame of the cycle for 0.15 s, showing
 * fires[index % length] and hiding the one before it. PlayFire steps through all fires once at 0.2
 * s each and then hides the last. OnEnable hides every fire, and it also hides lift once the
 * recruit gift has been claimed.
 */
using UnityEngine;
using System.Collections;

public class booms : MonoBehaviour {

	public Transform exits;
	public Transform start;

	public GameObject[] fires;

	private float times;
	public GameObject lift;
	private int index;


	void Start () {
		times = 0.15f;
		index = 0;
	}

	void Update () {
		if(times>0){
			if(index%fires.Length!=0)
			{
				// With three fires and index 4: 4 % 3 = 1, so fires[0] is hidden and fires[1] is
				// shown.
				fires[(index-1)%fires.Length].SetActive(false);
			}
			fires[index%fires.Length].SetActive(true);
			times-=Time.deltaTime;
		}else
		{
			times= 0.15f;
			index++;
		}

	}

	void Play(){
		StartCoroutine(PlayFire());
	}

	IEnumerator PlayFire(){
		for(int i = 0;i<fires.Length;i++)
		{
			fires[i].SetActive(true);

			if(i!=0)
			{
				fires[i-1].SetActive(false);

			}

			yield return new WaitForSeconds (0.2f);

		}

		fires[fires.Length-1].SetActive(false);

	}

	void OnEnable(){
		if(Quan_Ju.bool_新兵礼包)
		{
			lift.SetActive(false);
		}
		foreach(GameObject i in fires)
		{
			i.SetActive(false);
		}
	}

	void cancelshow(){
		// Cancels only a pending Invoke of Play; a PlayFire coroutine that is already running
		// keeps going.
		CancelInvoke("Play");

	}
}
