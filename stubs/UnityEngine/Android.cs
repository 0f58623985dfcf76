// Stands in for Unity's AndroidJavaClass/AndroidJavaObject and, behind them, the Java side of the billing SDK
// (com.joymeng.PaymentSdkV2.PaymentJoy) and com.unity3d.player.UnityPlayer. It answers every charge unpaid.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		// The answer doCharge sends back: "2", failed. Only a test's own call may set it to "1" (paid).
		public static string chargeAnswer = "2";
		static string handleName;

		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			object o = className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? new AndroidJavaObject("android.app.Activity") : null;
			return (T)o;
		}

		public void CallStatic(string methodName, params object[] args) { CallStatic<object>(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			object result = null;
			switch (methodName)
			{
				case "setHandleName": handleName = (string)args[0]; break;
				case "isMusicon": result = true; break;
				case "haveMoreGame": result = false; break;
				case "getResult": result = 2; break;
				case "exitGame": Application.Quit(); break;
				case "doCharge":
					Debug.Log("PaymentJoy.doCharge " + args[0] + ": " + (chargeAnswer == "1" ? "paid" : "unpaid"));
					GameObject receiver = Engine.Find(handleName);
					if (receiver != null) receiver.SendMessage("handleResult", chargeAnswer);
					break;
			}
			return result == null ? default(T) : (T)result;
		}
	}
}
