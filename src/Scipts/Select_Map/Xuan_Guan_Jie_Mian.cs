/*
 * Runs map selection. Start resets the selection to level 0, both here and in Quan_Ju.int_所选关卡ID.
 * Update calls Pd_判断显示状态 every frame, which shows only the current map and colours each location
 * marker highlighted or grey by its unlock flag. Fy_翻页 changes the selection, writes it to the
 * global that the main manager uses to pick the scene, and moves the arrow onto the chosen marker.
 */
using UnityEngine;

public class Xuan_Guan_Jie_Mian : MonoBehaviour {
	public static Xuan_Guan_Jie_Mian this_选图界面;						//定义获取本脚本对象
	public int int_关卡ID;										//定义关卡ID
	public Texture texture_灰色关卡;									//定义灰色关卡图片墙皮


	public Texture texture_高亮关卡;									//定义高亮关卡图片墙皮
	public Transform tran_箭头;								//定义箭头Transform
	public GameObject[] game_关卡图_sz;								//定义关卡图GameObject数组
	public GameObject[] game_关卡地点_sz;								//定义关卡地点GameObject数组

	//Start函数
	void Start () {
		//初始化
		int_关卡ID = 						0; //初始化为0，也就是第一关
		// The main manager later loads build scene int_所选关卡ID + 1.
		Quan_Ju.int_所选关卡ID =			0; //初始化为0，也就是第一关
		//遍历关卡图GameObject数组
		foreach (GameObject tmp in game_关卡图_sz)
		{
			//失活所有关卡图
			tmp.SetActiveRecursively(false);
		}
		//激活目标关卡地图
		game_关卡图_sz[0].SetActiveRecursively(true);
		//遍历关卡数量
		for (int i = 0; i < Quan_Ju.int_关卡数; i++)
		{
			// Loops up to Quan_Ju.int_关卡数, while Pd_判断显示状态 loops over the marker array's length,
			// so the marker and unlock arrays must cover both counts.
			if(Quan_Ju.bool_关卡开启_sz[i])
			{
				game_关卡地点_sz[i].renderer.material.mainTexture = texture_高亮关卡;
			}
			else
			{
				game_关卡地点_sz[i].renderer.material.mainTexture = texture_灰色关卡;
			}
		}
	}

	//Update函数
	void Update () {
		Pd_判断显示状态();
	}

	//判断显示状态函数
	public void Pd_判断显示状态() {
		//遍历关卡图GameObject数组
		foreach (GameObject tmp in game_关卡图_sz)
		{
			//失活所有关卡图
			tmp.SetActiveRecursively(false);
		}
		//激活目标关卡地图
		game_关卡图_sz[int_关卡ID].SetActiveRecursively(true);
		for (int i = 0; i < game_关卡地点_sz.Length; i++)
		{
			if(Quan_Ju.bool_关卡开启_sz[i])
			{
				game_关卡地点_sz[i].renderer.material.mainTexture = texture_高亮关卡;
			}
			else
			{
				game_关卡地点_sz[i].renderer.material.mainTexture = texture_灰色关卡;
			}
		}

	}

	//翻页函数
	public void Fy_翻页 (int int_翻页值) {
		//失活上一个索引的关卡图
		game_关卡图_sz[int_关卡ID].SetActiveRecursively(false);
		//获取目标关卡ID
		int_关卡ID =								int_翻页值;
		// Keeps the global selection in step with the local ID.
		Quan_Ju.int_所选关卡ID =					int_关卡ID;
		//激活目标索引的关卡图
		game_关卡图_sz[int_关卡ID].SetActiveRecursively(true);
		tran_箭头.position							=	game_关卡地点_sz[int_关卡ID].transform.position;
	}
}
