/*
 * Each frame copies global state from Quan_Ju into these inspector fields; ticking SetGuanQia
 * assigns SetGuan to Quan_Ju's level unlocks once and clears the flag.
 */
using UnityEngine;

public class QJdebug : MonoBehaviour 
{
	public bool[] SetGuan=new bool[Quan_Ju.int_关卡数];
	
	public bool[] TankOpen;

	public bool[] GuanOpen;

	public bool SetGuanQia;

	public bool IsPaying;

	public JiFeiType JFtype;

	public int TestPayResult;

	public int Int所选关卡;

	public  int Jihuo;
	
	void Start () 
	{
		TankOpen=new bool[Quan_Ju.bool_选车卡开启_sz.Length];
	}
	
	void Update () 
	{
		for (int i = 0; i < Quan_Ju.bool_选车卡开启_sz.Length; i++) 
		{
			TankOpen[i]=Quan_Ju.bool_选车卡开启_sz[i];
		}
		IsPaying =Quan_Ju.IsPaying;
		JFtype=Quan_Ju.JFtype;
		TestPayResult=Quan_Ju.TestPayResult;
		Jihuo = Quan_Ju.int_激活;
		Int所选关卡 =Quan_Ju.int_所选关卡ID;
		if(SetGuanQia)
		{
			// The array itself is shared, so later edits to SetGuan change the unlocks directly.
			Quan_Ju.bool_关卡开启_sz=SetGuan;
			SetGuanQia=false;
		}
		GuanOpen=Quan_Ju.bool_关卡开启_sz;
	}

}
