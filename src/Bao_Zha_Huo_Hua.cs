/*
 * Plays a 5×5 sprite-sheet animation on this object's material by stepping the texture offset, and
 * at start detaches the spark and smoke transforms and pushes rigidbodies within the blast radius.
 * After all 25 frames the parent object is destroyed.
 */
using UnityEngine;
using System.Collections;

public class Bao_Zha_Huo_Hua : MonoBehaviour 
{
	public Transform trans_烟雾粒子;
	public Transform trans_火星粒子;

	int int_行列数=5;
	public float float_播放速度=0.033333335f;
	public float float_冲击半径 = 10f;
	public float float_冲击力 = 10f;
	public float float_爆点偏移 = 5f;


	void Start ()
	{
		renderer.material.mainTextureScale=new Vector2(1f/int_行列数,1f/int_行列数);
		// Starts on the top-left cell: the V offset is 1 - 0.2 = 0.8, because UV origin is
		// bottom-left.
		renderer.material.mainTextureOffset=new Vector2(0, 1-1f/int_行列数);
		StartCoroutine(Xt_协同程序());
		if(trans_火星粒子!=null)
		{
			trans_火星粒子.parent=null;
		}
		if(trans_烟雾粒子!=null)
		{
			trans_烟雾粒子.parent=null;
		}
		
		Collider[] colliders_摧毁体 = Physics.OverlapSphere(transform.position, float_冲击半径);
		
		foreach (Collider hit_碰撞 in colliders_摧毁体) 
		{
			if (hit_碰撞.rigidbody)
			{
				hit_碰撞.rigidbody.AddExplosionForce(float_冲击力, transform.position, float_冲击半径, float_爆点偏移);
			}
		}
	}
	
	IEnumerator Xt_协同程序()
	{
		
		//此函数用于控制uv动画
		
		
		float float_步幅=1f/int_行列数;

		float float_相位y= 1-float_步幅;
		
		for (int y = 1; y <= int_行列数; y++) 
		{
			
			float float_相位x= 0;

			for (int x = 1; x <= int_行列数; x++) 
			{

				renderer.material.mainTextureOffset=new Vector2(float_相位x, float_相位y);
			
				// 25 frames at about 0.0333 s each last roughly 0.83 s.
				yield return new WaitForSeconds(float_播放速度);

				float_相位x+=float_步幅;

			}
			
			float_相位y-=float_步幅;
		}
		
		Destroy(transform.parent.gameObject);
		
		yield return null;
	}
}
