using UnityEngine;


public class ScreenScale : MonoBehaviour
{
	public int SCREEN_WIDTH = 800; // 屏幕基准宽度
    public int SCREEN_HEIGHT = 480; //屏幕基准高度	

    public float m_fScaleWidth; // 实际宽度与基准宽度的缩放比例
    public float m_fScaleHeight; //实际高度与基准高度的缩放比例
	// Use this for initialization
    void Awake()
    {
        // A 1600-pixel-wide screen against the 800 base gives m_fScaleWidth 2.0.
        m_fScaleWidth = (float)Screen.width / SCREEN_WIDTH; //横向缩放比例
		Debug.Log (Screen.width);		Debug.Log (Screen.height);

        m_fScaleHeight = (float)Screen.height / SCREEN_HEIGHT; //纵向缩放比例
    }	// Use this for initialization
	void Start () 
	{
        // Start runs after every Awake, so the ratio is ready; only the x scale is stretched.
        transform.localScale = new Vector3(m_fScaleWidth * transform.localScale.x, transform.localScale.y,transform.localScale.z); ////X轴缩放比例

    }
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
