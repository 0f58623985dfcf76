/*
 * Gives click feedback. Jf_jf starts btscale, which for 0.4 s eases the scale factor from 1 toward
 * 0.9 of the scale saved in Start, then snaps back to that scale.
 */
using UnityEngine;
using System.Collections;

public class buttonPress : MonoBehaviour {

	Vector3 vec;

	// Use this for initialization
	void Start () {
		vec = transform.localScale;
	}

	// Update is called once per frame
	void Update () {

	}

	void OnEnable () {

	}


	public void Jf_jf () {
		StartCoroutine(btscale());
	}

	IEnumerator btscale () {
		float s = 1;
		float end = 0.9f;
		float t = 0.4f;
		while(t > 0)
		{
			Debug.Log("sssss");
			// The factor closes 2 × deltaTime of the remaining gap each frame, so it gets near 0.9
			// without reaching it.
			s = Mathf.Lerp(s,end,Time.deltaTime*2);
			transform.localScale = s *vec;
			t -= Time.deltaTime;
			Debug.Log(t);
			yield return 1;

		}
		transform.localScale = vec;
	}
}
