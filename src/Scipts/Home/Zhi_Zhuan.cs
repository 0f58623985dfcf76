/*
 * Turns the object about Y, either at a steady float_转速 degrees per second or, in random mode, by
 * easing toward a random angle between float_角度a and float_角度b that changes every 1 or 2 seconds.
 */
using UnityEngine;

public class Zhi_Zhuan : MonoBehaviour {
	public float float_转速 = 		0.0f;				//指针角速度
	public bool bool_随机模式 =		false;				//是否随机
	public float float_角度a =		0.0f;				//随机角度a
	private float float_目标角度;			//随机模式目标方向
	public float float_角度b =		360.0f;				//随机角度b

	private Vector3 v3_角度;


	//Update函数
	void Update () {

		if(bool_随机模式){

			if(!IsInvoking("Sj_随机角度"))
				Invoke("Sj_随机角度",Random.Range(1,3));
			// MoveTowardsAngle steps at most float_转速 × deltaTime, and LerpAngle then covers only
			// 10% of that step.
			transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(transform.localEulerAngles.y, Mathf.MoveTowardsAngle(transform.localEulerAngles.y, float_目标角度,  float_转速*Time.deltaTime),0.1f), 0);
		}else{

			transform.Rotate(Vector3.up * Time.deltaTime * float_转速);

		}
	}
	void Sj_随机角度() {

		float_目标角度 = Random.Range(float_角度a,float_角度b);
	}
}
