/*
 * While isScale is set, pulses the object's scale. For one second it eases toward 1.5 times the
 * scale from Start, then for one second back toward 1 times, then the cycle repeats.
 */
using UnityEngine;

public class buttonScale : MonoBehaviour {
	
	private Vector3 locals;
	
	private float startScale;
	private float endScale;
	private float increase;
	private float scaleTime;
	public bool isScale;
	
	// Use this for initialization
	void Start () 
	{
		isScale = false;
		locals = this.transform.localScale;
		Debug.Log(locals);
		scaleTime = 1f;
		startScale = this.transform.localScale.x;
		
	}
	/// <summary>
	/// The factor applied to the Start scale. Lerp with Time.deltaTime only approaches each target
	/// without reaching it, and clearing isScale leaves the object at its current size.
	/// </summary>
	float _p = 1;
	
	// Update is called once per frame
	void Update () 
	{
		if(isScale == true)
		{
			if(scaleTime>0)
			{
				scaleTime -= Time.deltaTime;
				_p = Mathf.Lerp(_p,1.5f,Time.deltaTime);
				this.transform.localScale = locals*_p;
			}
			else if (scaleTime>-1)
			{
				scaleTime -= Time.deltaTime;
				_p = Mathf.Lerp(_p,1.0f,Time.deltaTime);
				this.transform.localScale = locals*_p;
			}
			else 
			{
				// The reset frame changes no scale; it only restarts the one-second grow phase.
				scaleTime = 1.0f;
			}
		}
		
	}
}
