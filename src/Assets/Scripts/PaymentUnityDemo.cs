/*
 * The Unity side of the payment bridge. Awake starts the SDK, registers a handler name and takes
 * the initial music setting from the Java side. handleResult receives the charge result as a
 * string and branches on PaymentSDK.buyIndex, so it acts on whichever item BuyIndex last recorded.
 * A branch runs only on CHARGE_SUCCESS and grants its reward into Quan_Ju. The live scene is
 * judged by which singleton is non-null: the main menu manager or the battle camera.
 */
using UnityEngine;

// Unity接口
public class PaymentUnityDemo : MonoBehaviour 
{

    private string resultStr = string.Empty;

    void Awake()
    {
        // 初始化支付系统
        PaymentSDK.getInstance.initPaymentSDK();
        PaymentSDK.getInstance.setHandleName("JavaInterface");
		// Quan_Ju.playMusic starts from the Java side's music setting each time this Awake runs.
		Quan_Ju.playMusic = PaymentSDK.getInstance.isMusic();
    }
    

    // Use this for initialization
    void Start () 
    {
    }
    
    void Pause()
    {
		PaymentSDK.getInstance.pause();
    }

    // 支付结果回调处理
    public void handleResult(string result)
    {
        // Index 1, the recruit pack: unlocks car card 1 and refreshes it. In the menu, it returns
        // to the screen matching whichever gift panel is open; if several are open, the later
        // checks win, so 礼包1 beats 礼包2, which beats 礼包. In battle, it resumes play. Both paths
        // then add 2 repair and 2 support, mark the pack owned and save.
        if (PaymentSDK.getInstance.buyIndex == 1 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
			Quan_Ju.bool_选车卡开启_sz[1] = true;
			
            if (ZJM_Guan_Li_Qi.this_主界面管理器!= null)
            {
			ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[1].Cs_初始化();
				if(ZJM_Guan_Li_Qi.this_主界面管理器.game_UI礼包.activeSelf ){
					ZJM_Guan_Li_Qi.enum_主界面进程 = ENUM_主界面进程.主选单 ;
				}
				if(ZJM_Guan_Li_Qi.this_主界面管理器.game_UI礼包2.activeSelf ){
					ZJM_Guan_Li_Qi.enum_主界面进程 = ENUM_主界面进程.战车选择 ;
				}
				if(ZJM_Guan_Li_Qi.this_主界面管理器.game_UI礼包1.activeSelf ){
					ZJM_Guan_Li_Qi.enum_主界面进程 = ENUM_主界面进程.战场选择 ;
				}
            }
            else if (She_Xian_ji.this_主摄像机 != null)
            {
                Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.进入游戏中;
            }

            Quan_Ju.repair += 2;
            Quan_Ju.support += 2;

            Quan_Ju.bool_新兵礼包 = true;



			Quan_Ju.Set_存储记录();
        }
        else
        {
        }

        // Index 2: turns on unlimited firepower, saves and reloads the save. In battle, if the
        // ammo shop is open, it closes the shop and returns to play.
        if(PaymentSDK.getInstance.buyIndex == 2 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.bool_无限火力 = true;
            Debug.Log("sdasds");
            Quan_Ju.Set_存储记录();
            Quan_Ju.Gat_读取存档();
            if(She_Xian_ji.this_主摄像机 != null)
            {
                if (She_Xian_ji.this_主摄像机.game_弹药商店.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_弹药商店.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.进入游戏中;
                }
            }
        }
        // Index 3 adds 2 support, and index 4 below adds 2 repair; both save and then reload.
        if(PaymentSDK.getInstance.buyIndex == 3 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.support += 2;
            Quan_Ju.Set_存储记录();
            Quan_Ju.Gat_读取存档();
        }
        if(PaymentSDK.getInstance.buyIndex == 4 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.repair += 2;
            Quan_Ju.Set_存储记录();
            Quan_Ju.Gat_读取存档();
        }
        // Index 5: unlocks card 4, adds 10 repair and 10 support, and marks the kill pack as
        // owned. The card is refreshed only in the menu, but the save happens in either scene.
        if(PaymentSDK.getInstance.buyIndex == 5 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.bool_选车卡开启_sz[4] = true;
            Quan_Ju.repair += 10;
            Quan_Ju.support += 10;
            Quan_Ju.bool_杀戮礼包 = true;
            Debug.Log("sdasds");
			if(ZJM_Guan_Li_Qi.this_主界面管理器!=null){
			ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[4].Cs_初始化();
			}

            Quan_Ju.Set_存储记录();
            Quan_Ju.Gat_读取存档();
        }
        if(PaymentSDK.getInstance.buyIndex == 6 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            // Index 6: unlocks the level at Quan_Ju.int_所选关卡ID, which MAP_choose keeps in step
            // with its shown map. SendMessage then makes the level-select screen redraw its lock
            // overlay, arrows and stars.
            Quan_Ju.bool_关卡开启_sz[Quan_Ju.int_所选关卡ID] = true;
            ZJM_Guan_Li_Qi.this_主界面管理器.game_战场选择界面.SendMessage("Pd_判断显示状态");
            Quan_Ju.Set_存储记录();
            Quan_Ju.Gat_读取存档();
        }
        
        // Indices 7 to 10 each unlock one tank card, 1 to 4. In the menu, they enable and refresh
        // that card and redraw the car screen. In battle, they pick tank T_02 to T_05 and close
        // whichever tank offer is showing: game_showtank leads to victory confirmation,
        // game_showtank1 to retry. Every path saves.
        if(PaymentSDK.getInstance.buyIndex == 7 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.bool_选车卡开启_sz[1] = true;
            if (ZJM_Guan_Li_Qi.this_主界面管理器 != null)
            {
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[1].bool_可用 = true;
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[1].Cs_初始化();
                Xuan_Che_Jie_Mian.this_选车界面.Pd_判断显示状态();
            }
			else 
			{
				Quan_Ju.enum_所选坦克 = ENUM_所选坦克.T_02;
				if (She_Xian_ji.this_主摄像机.game_showtank.activeSelf)
            	{
                	She_Xian_ji.this_主摄像机.game_showtank.SetActive(false);
                	Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定胜利;
            	}
				if (She_Xian_ji.this_主摄像机.game_showtank1.activeSelf)
            	{
                	She_Xian_ji.this_主摄像机.game_showtank1.SetActive(false);
                	Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.再挑战;
            	}
			}
            Quan_Ju.Set_存储记录();

        }
        
        if(PaymentSDK.getInstance.buyIndex == 8 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.bool_选车卡开启_sz[2] = true;
            if (ZJM_Guan_Li_Qi.this_主界面管理器 != null)
            {
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[2].bool_可用 = true;
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[2].Cs_初始化();
                Xuan_Che_Jie_Mian.this_选车界面.Pd_判断显示状态();
            }
			else{
				 if (She_Xian_ji.this_主摄像机.game_showtank.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_showtank.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定胜利;
                }
                if (She_Xian_ji.this_主摄像机.game_showtank1.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_showtank1.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.再挑战;
                }
				Quan_Ju.enum_所选坦克 = ENUM_所选坦克.T_03;
			}
            Quan_Ju.Set_存储记录();
        }

        if(PaymentSDK.getInstance.buyIndex == 9 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.bool_选车卡开启_sz[3] = true;
            if (ZJM_Guan_Li_Qi.this_主界面管理器 != null)
            {
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[3].bool_可用 = true;
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[3].Cs_初始化();
                Xuan_Che_Jie_Mian.this_选车界面.Pd_判断显示状态();
            }
			else{
				 if (She_Xian_ji.this_主摄像机.game_showtank.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_showtank.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定胜利;
                }
                if (She_Xian_ji.this_主摄像机.game_showtank1.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_showtank1.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.再挑战;
                }
				Quan_Ju.enum_所选坦克 = ENUM_所选坦克.T_04;
			}
            Quan_Ju.Set_存储记录();
        }
        if(PaymentSDK.getInstance.buyIndex == 10 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            Quan_Ju.bool_选车卡开启_sz[4] = true;
            if (ZJM_Guan_Li_Qi.this_主界面管理器 != null)
            {
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[4].bool_可用 = true;
                ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz[4].Cs_初始化();
                Xuan_Che_Jie_Mian.this_选车界面.Pd_判断显示状态();
            }
			else{
				 if (She_Xian_ji.this_主摄像机.game_showtank.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_showtank.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定胜利;
                }
                if (She_Xian_ji.this_主摄像机.game_showtank1.activeSelf)
                {
                    She_Xian_ji.this_主摄像机.game_showtank1.SetActive(false);
                    Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.再挑战;
                }
				Quan_Ju.enum_所选坦克 = ENUM_所选坦克.T_05;
			}
            Quan_Ju.Set_存储记录();
        }
        if(PaymentSDK.getInstance.buyIndex == 11 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            // Index 11: unlocks cards 1 to 4, leaving index 0 as it is, then enables and refreshes
            // every card in the menu's array.
            for (int i = 1; i < 5; i++)
            {
                Quan_Ju.bool_选车卡开启_sz[i] = true;
            }
            foreach (Xuan_Che_Ka ck in ZJM_Guan_Li_Qi.this_主界面管理器.XuanCheJieMian.xck_选车卡_sz)
            {
                ck.bool_可用 = true;
                ck.Cs_初始化();
            }
            Xuan_Che_Jie_Mian.this_选车界面.Pd_判断显示状态();
            Quan_Ju.Set_存储记录();
        }
        if(PaymentSDK.getInstance.buyIndex == 12 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            // Index 12: refills ammo to its starting value, closes the ammo shop and resumes play;
            // nothing is saved.
            WF_Tan_Ke.this_我方坦克.int_弹药数 = WF_Tan_Ke.this_我方坦克.int_弹药初始值;
            She_Xian_ji.this_主摄像机.game_弹药商店.SetActive(false);
            Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.进入游戏中;
        }
        if(PaymentSDK.getInstance.buyIndex == 13 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            // Index 13: only moves the battle to revive confirmation.
            Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.确定复活;
        }
        if(PaymentSDK.getInstance.buyIndex == 14 && result == PaymentResultCode.CHARGE_SUCCESS)
        {
            // Index 14: adds 2 repair and 2 support, then saves.
            Quan_Ju.repair += 2;
            Quan_Ju.support += 2;
            Quan_Ju.Set_存储记录();
        }
    }
    
}
