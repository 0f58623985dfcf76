/*
 * A button that, when fired, unpauses time and plays a sound, shrinks itself for 0.3 seconds, then
 * restores its size and sets both the battle stage and the main-screen stage to its configured
 * values.
 */
using UnityEngine;

public class ZCJM_An_Niu : MonoBehaviour {

    public ENUM_战场进程 enum_战场进程;
    public ENUM_主界面进程 enum_zjm;

    private Vector3 vec;
    private float scaleTime;
    private bool isClick;

	// Use this for initialization
	void Start () {
        vec = this. transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
        // Active air support or repair cancels a pending click, so the stage switch never happens.
        if (Kong_Zhong_Zhi_Yuan.zhiyuan) { isClick = false; return; }
        if (JJXF_An_Niu.isRepaing) { isClick = false; return; }
        if (isClick) {
            Debug.Log("istrue         ");
            if (scaleTime < 0.3f) {
                scaleTime += Time.deltaTime;
                this.transform.localScale -= this.transform.localScale * 0.25f * Time.deltaTime;
            } else {
                scaleTime = 0;
                isClick = false;
                this.transform.localScale = vec;
                Zhan_Chang_Guan_Li.enum_战场进程 = enum_战场进程;
                Quan_Ju.Quan_Ju_Enum = enum_zjm;
            }
        } else {
           
        }

	}
    public void Jf_击发() {
        Time.timeScale = 1;
       
        Zhan_Chang_Guan_Li.this_战场管理器.audio_界面音效.Play();
        isClick = true;
    }
}
