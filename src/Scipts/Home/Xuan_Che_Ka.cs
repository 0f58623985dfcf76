/*
 * Holds one tank card's stats and unlock state. Cs_初始化 hides the lock when the card's global
 * unlock flag is set, and it turns on the black marker only for the manager's selected card, or
 * for card 0 when nothing is selected yet.
 */
using UnityEngine;

public class Xuan_Che_Ka : MonoBehaviour {
	public bool bool_可用;				//定义是否可用开关
	public GameObject black;
	public int int_选车卡ID;					//定义本脚本持有的拥有者选车卡ID
	public int int_杀伤;
	public int int_装甲;
	public int int_速度;
	public int int_操控;
	public int int_载弹;
	public GameObject game_锁;			//定义锁GameObject
	public GameObject game_坦克模型;			//定义坦克模型GameObject
	public ENUM_所选坦克 enum_所选坦克;		//定义所选坦克枚举值

	//Start函数
	void Start () {
		Cs_初始化();
	}

	public void Cs_初始化()
	{
		if(Quan_Ju.bool_选车卡开启_sz[int_选车卡ID])
		{
			// The lock is only ever hidden here, never shown again.
			game_锁.active = false;
		}
		else
		{

		}


		if(ZJM_Guan_Li_Qi.this_主界面管理器.xck_被选车卡 != null)
		{
			if(ZJM_Guan_Li_Qi.this_主界面管理器.xck_被选车卡.int_选车卡ID == int_选车卡ID)
			{
				black.SetActive(true);
			}
			else
			{
				black.SetActive(false);
			}
		}
		else
		{
			if(int_选车卡ID == 0)
			{
				black.SetActive(true);
			}
			else
			{
				black.SetActive(false);
			}
		}
	}
}
