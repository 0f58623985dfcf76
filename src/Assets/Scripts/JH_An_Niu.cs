/*
 * Button script whose Jf_激发 handler is empty, so triggering it does nothing.
 */
using UnityEngine;

public class JH_An_Niu : MonoBehaviour {

	public void Jf_激发 () {
	}
}
