/*
 * Holds the game's global state in static fields: selected tank, menu state, coins, supplies, tank
 * and level unlocks, level stars, purchased packs and payment status. Set_存储记录 writes them to
 * PlayerPrefs and Gat_读取存档 reads them back under the same keys, storing bools as 0 or 1. Xs_写数
 * formats a zero-padded number, and Buy forwards a purchase to the payment SDK.
 */
using UnityEngine;



public class Quan_Ju : MonoBehaviour 

{

	public static ENUM_所选坦克 enum_所选坦克;

	public   static ENUM_主界面进程 Quan_Ju_Enum=ENUM_主界面进程.主选单;



	public static bool bool_屏蔽界面操控 = false;//屏蔽按键输入


	/// <summary>
	/// Indexed by tank like bool_选车卡开启_sz, which has the same five entries.
	/// </summary>
	public static int[] TK_坦克价格={0,5000,10000,25000,50000};//价格
	public static int[] TK_坦克现金={0,  2,    4,    6   ,  10};//碎片数
	
	public   static int coin_玩家金币 = 0;	

	public   static int support = 0;

	public   static int repair = 0;

	public static int int_激活 = 0;	

	public static int int_关卡数 = 5; 

	public static int int_所选关卡ID=0;

	public static bool playMusic = false;

	public static bool bool_重力开启= false;

	public static bool bool_非第一次 = false;
	
	public static bool[] bool_选车卡开启_sz = new bool[5];
	
	/// <summary>
	/// Sized from int_关卡数 when the class initialises; changing int_关卡数 later does not resize this
	/// array or levelStar.
	/// </summary>
	public static bool[] bool_关卡开启_sz = new bool[int_关卡数];

	public static bool bool_无限火力=false;

	public static bool bool_新兵礼包=false;

	public static bool bool_杀戮礼包=false;
	
	public static int[] tank1 = {2, 1, 2, 3, 1};
	
	public static int[] tank2 = {3, 2, 3, 3, 3};
	
	public static int[] tank3 = {1, 5, 3, 3, 4};
	
	public static int[] tank4 = {4, 3, 4, 3, 3};
	
	public static int[] tank5 = {5, 5, 5, 5, 5};
	
	public static int[] levelStar = new int[int_关卡数];

	public static int firstsave = 0;
	//支付SDK设置
	public static bool IsPaying =false;
	public static int TestPayResult = 0;
	public static JiFeiType JFtype = JiFeiType.UNKNOW;


	public static void Set_存储记录()
	{
		PlayerPrefs.SetInt("首次免费",firstsave);

		PlayerPrefs.SetInt("玩家拥有金币", Quan_Ju.coin_玩家金币);
		

			// levelStar is written at fixed indexes 0..4, so it needs at least five entries.
			PlayerPrefs.SetInt("level1" ,levelStar[0]);
			PlayerPrefs.SetInt("level2" ,levelStar[1]);
			PlayerPrefs.SetInt("level3" ,levelStar[2]);
			PlayerPrefs.SetInt("level4" ,levelStar[3]);
			PlayerPrefs.SetInt("level5" ,levelStar[4]);	

			PlayerPrefs.SetInt("支援",Quan_Ju.support);
			PlayerPrefs.SetInt("修理",Quan_Ju.repair);

			for (int i = 0; i < Quan_Ju.bool_关卡开启_sz.Length; i++) 
			{
				
				PlayerPrefs.SetInt("关卡开启" +i, System.Convert.ToInt32(Quan_Ju.bool_关卡开启_sz[i]));
			}
			
			for (int j = 0; j < Quan_Ju.bool_选车卡开启_sz.Length; j++) 
			{
				
				PlayerPrefs.SetInt("选车卡开启" +j, System.Convert.ToInt32(Quan_Ju.bool_选车卡开启_sz[j]));
			}

			PlayerPrefs.SetInt("非第一次",System.Convert.ToInt32(Quan_Ju.bool_非第一次));
			PlayerPrefs.SetInt("无限火力",System.Convert.ToInt32(Quan_Ju.bool_无限火力));
		PlayerPrefs.SetInt("第一次新兵礼包", System.Convert.ToInt32(Quan_Ju.bool_新兵礼包));
		PlayerPrefs.SetInt("杀戮礼包", System.Convert.ToInt32(Quan_Ju.bool_杀戮礼包));
	}

	public static void Gat_读取存档()
	{
		//读取游戏进度

		Quan_Ju.support=PlayerPrefs.GetInt("支援");
		Quan_Ju.repair=PlayerPrefs.GetInt("修理");

		Quan_Ju.levelStar[0]=PlayerPrefs.GetInt("level1",0);

		Quan_Ju.levelStar[1]=PlayerPrefs.GetInt("level2",0);

		Quan_Ju.levelStar[2]=PlayerPrefs.GetInt("level3",0);

		Quan_Ju.levelStar[3]=PlayerPrefs.GetInt("level4",0);

		Quan_Ju.levelStar[4]=PlayerPrefs.GetInt("level5",0);

		Quan_Ju.firstsave=PlayerPrefs.GetInt("首次免费");

		int_激活 = PlayerPrefs.GetInt("激活",0);

		Quan_Ju.coin_玩家金币=PlayerPrefs.GetInt("玩家拥有金币");

			for (int i = 0; i < Quan_Ju.bool_关卡开启_sz.Length; i++) 
			{
				
				Quan_Ju.bool_关卡开启_sz[i]= System.Convert.ToBoolean(PlayerPrefs.GetInt("关卡开启"+i,0));
			}
			
			for (int j = 0; j < Quan_Ju.bool_选车卡开启_sz.Length; j++) 
			{
				
				Quan_Ju.bool_选车卡开启_sz[j]=System.Convert.ToBoolean(PlayerPrefs.GetInt("选车卡开启"+j,0));
			}
			
			// The first level and first tank are unlocked after loading, whatever the save holds.
			Quan_Ju.bool_关卡开启_sz[0]=true;
			
			Quan_Ju.bool_选车卡开启_sz[0]=true;

		Quan_Ju.bool_非第一次=System.Convert.ToBoolean(PlayerPrefs.GetInt("非第一次"));

		Quan_Ju.bool_无限火力=System.Convert.ToBoolean(PlayerPrefs.GetInt("无限火力",0));

		Quan_Ju.bool_新兵礼包=System.Convert.ToBoolean(PlayerPrefs.GetInt("第一次新兵礼包"));

		Quan_Ju.bool_杀戮礼包=System.Convert.ToBoolean(PlayerPrefs.GetInt("杀戮礼包"));

	}

	/// <summary>
	/// num代表输入数，digit代表输出位数，位数不足时在前面补零
	/// </summary>
	/// <param name="num">Number.</param>
	/// <param name="digit">Digit.</param>
	public static string Xs_写数(int num, int digit)
	{
		// E.g. num 42 with digit 4: the first loop counts 2 digits, the second builds "42", and
		// padding adds zeros up to 4 characters, giving "0042".
		int i = 0, j = num;
		string xs = "";
		
		while (j>0)//此循环计算输入数的位数
		{
			j = j/10;
			i++;
		}
		
		// A number wider than digit is never cut: 12345 with digit 3 gives "12345".
		if (i > digit){digit = i;}//如果输入数的位数大于显示的位数，则会显示更多的数位使输入数完整显示出来
		
		i = 0; 
		while ( ( num > 0 ) && ( i < digit ) )//进入循环，直到num==0或i==digit停止
		{
			i++;//此i=数位i-1
			j = num % 10;
			num = num / 10;
			xs =  j + xs;
		} 
		
		// Zero or negative num skips both loops and returns digit zeros, e.g. 0 with digit 3 gives
		// "000".
		i++;//此步骤补充输入数未满数位的情况
		while (i < digit + 1)//进入循环，
		{
			xs = "0" + xs;
			i++;
		}
		return xs;
	}

	public static void Buy(int index)
	{

		// Passes the index straight to the payment SDK's shared instance.
		PaymentSDK.getInstance.BuyIndex(index);
	}

}
