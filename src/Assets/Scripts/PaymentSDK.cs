/*
 * A lazily created singleton that wraps a static Android Java class through AndroidJavaClass.
 * initPaymentSDK must run first: it creates mJavaClass and passes the current Unity activity to
 * its onCreate. Every other method calls into mJavaClass and would hit a null reference before
 * that. BuyIndex records which item was requested, so the later result callback can tell purchases
 * apart.
 */
using UnityEngine;

public class PaymentSDK 
{
    private AndroidJavaClass mJavaClass;
	
	private bool isCreated = false;

    /// <summary>
    /// Read by PaymentUnityDemo.handleResult. It is -1 before any purchase and keeps the last
    /// requested index until the next BuyIndex call.
    /// </summary>
    public int buyIndex = -1 ;  //记录我点击的是哪几个 购买选项；
	
    private PaymentSDK() { }                   

    private static PaymentSDK mInstance = null;  	

    public static PaymentSDK getInstance
    {		
        get
        {
            if (mInstance == null)
            {
                mInstance = new PaymentSDK();
            }
            return mInstance;
        }
    }

    // 初始化支付sdk
    public void initPaymentSDK()
    {
		// Repeat calls return here, so onCreate is sent to the Java side only once per instance.
		if(isCreated)
		{
			return;
		}
		isCreated = true;
        mJavaClass = new AndroidJavaClass("com.joymeng.PaymentSdkV2.PaymentJoy");
        // The activity comes from UnityPlayer.currentActivity, and the using blocks dispose of the
        // Java references once the call returns.
        using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic("onCreate", obj_Activity);
			}
		}
    }
    
	/// <summary>
	/// The index is stored before the charge starts, so the result callback can match the result to
	/// this item.
	/// </summary>
	public void BuyIndex(int i)
	{
		buyIndex = i;
		 doCharge(i);
	}
    // 开始支付
    public void doCharge(
        int chargeIndex
        )
    {
        // Throws if initPaymentSDK has not created mJavaClass yet.
        mJavaClass.CallStatic("doCharge", chargeIndex);
    }

    // 返回支付结果
    public int getResult(int chargeIndex)
    {
        return mJavaClass.CallStatic<int>("getResult", chargeIndex);
    }

    // 退出游戏
    public void exitGame()
    {
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic("exitGame", obj_Activity);
			}
		}
    }

    public bool haveMoreGame()
    {
        return mJavaClass.CallStatic<bool>("haveMoreGame");
    }

    public void pause()
    {
        using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic("pause", obj_Activity);
			}
		}
    }

    public void startMoreGame()
    {
        using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic("startMoreGame", obj_Activity);
			}
		}
    }
	
	public bool isMusic()
	{
		return mJavaClass.CallStatic<bool>("isMusicon");
	}
	
	public void setHandleName(string name)
	{
		mJavaClass.CallStatic("setHandleName", name);
	}
}
