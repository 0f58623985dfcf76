using UnityEngine;

public class Fei_Xu : MonoBehaviour {
	/// 是不是 不灭的废墟
	public bool bool_不灭 = false;//  不要销毁

	bool bool_消除;//  是否已进入消隐

	void Start () {
		if (!bool_不灭) // 非 不灭废墟
			InvokeRepeating("Xy_消隐", 3, 1);
	}

	/// <summary>
	/// The first call, 3 s after Start, adds drag and disables the child colliders. The next call,
	/// a second later, destroys the debris.
	/// </summary>
	void Xy_消隐 () {
		if (bool_消除) { // 已经消隐过
			Destroy(gameObject);  //毁掉自己
		}
		bool_消除 = true;
		//衰减下来
		foreach(Rigidbody rigid in GetComponentsInChildren<Rigidbody>()) {
			rigid.drag = 1f;
			rigid.collider.enabled = false;
		}
	}
}
