/*
 * Drives the level-select screen. It shows one map picture and caption for int_关卡ID and mirrors
 * that index into Quan_Ju.int_所选关卡ID. It also sets the previous and next arrows, the lock overlay,
 * the stars and the enter button to match. Start opens on the highest unlocked level, and
 * changeMap steps the index by one. Pd_判断显示状态 redraws everything from the index and the global
 * level and star arrays. Update keeps the coin text and the enter button current every frame.
 */
using UnityEngine;

public class MAP_choose : MonoBehaviour 
{
    public GameObject[] game_star;
	
	public GameObject enter;
    public int int_关卡ID;//记录当前章节数  0-n；
	
	public GameObject next;
	public GameObject pre;
	public GameObject game_加锁;
	
	/// <summary>
	/// 存放场景
	/// </summary>
	public GameObject[] game_关卡图_sz;
	/// <summary>
	/// 存放场景相关的文字
	/// </summary>
	public GameObject[] map_text;
	public TextMesh playcoin;
	public GameObject lift;

	void Start () 
	{
        // The lift object stays hidden once bool_新兵礼包 is set.
        if (Quan_Ju.bool_新兵礼包)
        {
            lift.SetActive(false);
        }
        Quan_Ju.int_所选关卡ID = 0;
        int_关卡ID = 0;
		// Keeps the last unlocked index. With levels 0 to 2 unlocked, the screen opens on 2; with
		// none unlocked, both indices stay 0.
		for(int i=0;i<Quan_Ju.bool_关卡开启_sz.Length;i++)
		{
			if(Quan_Ju.bool_关卡开启_sz[i] == true)
			{
				int_关卡ID = i;
                Quan_Ju.int_所选关卡ID = i;
			}
		}
		
		if(int_关卡ID == 0)
		{
			pre.SetActive(false);
			next.SetActive(true);
		}
		if(int_关卡ID==4)
		{
			pre.SetActive(true);
			next.SetActive(false);
		}	
		
		for(int i=0;i<game_关卡图_sz.Length;i++)
		{
			game_关卡图_sz[i].SetActiveRecursively(false);
		}
		for(int i=0;i<map_text.Length;i++)
		{
			map_text[i].SetActiveRecursively(false);
		}
		
		// Index 0 is shown here, but Pd_判断显示状态 below hides every map again and shows int_关卡ID
		// instead.
		game_关卡图_sz[0].SetActiveRecursively(true);
		map_text[0].SetActiveRecursively(true);
		game_加锁.SetActive(false);
		
		Pd_判断显示状态();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The coin text is rebuilt every frame, so changes to the global coin count appear
		// immediately.
		playcoin.text = ""+Quan_Ju.coin_玩家金币;
		if(Quan_Ju.bool_关卡开启_sz[int_关卡ID] == false)
		{
			enter.SetActive(false);
		}
		else 
		{
			enter.SetActive(true);
		}
	}
	
	public void Pd_判断显示状态()
	{
        if (Quan_Ju.bool_新兵礼包)
        {
            lift.SetActive(false);
        }
		// The arrow logic treats 0 and 4 as the ends, so it expects five levels.
		if(int_关卡ID == 0)
		{
			pre.SetActive(false);
			next.SetActive(true);
		}
		else if(int_关卡ID==4)
		{
			pre.SetActive(true);
			next.SetActive(false);
		}	
		else 
		{
			pre.SetActive(true);
			next.SetActive(true);
		}
        // Stars follow levelStar at the selected index: 3 shows all of them, 2 hides the third, 1
        // hides the last two and 0 hides all three. Any other value leaves the stars as they were.
        if (Quan_Ju.levelStar[Quan_Ju.int_所选关卡ID] == 3)
        {
            foreach (GameObject o in game_star)
            {
                o.SetActive(true);
            } 
        }
        else if (Quan_Ju.levelStar[Quan_Ju.int_所选关卡ID] == 2)
        {
            foreach (GameObject o in game_star)
            {
                o.SetActive(true);
            }
            game_star[2].SetActive(false);
        }
        else if (Quan_Ju.levelStar[Quan_Ju.int_所选关卡ID] == 1)
        {
            foreach (GameObject o in game_star)
            {
                o.SetActive(true);
            }
            game_star[2].SetActive(false);
            game_star[1].SetActive(false);
        }
        else if (Quan_Ju.levelStar[Quan_Ju.int_所选关卡ID] == 0)
        {
            foreach (GameObject o in game_star)
            {
                o.SetActive(true);
            }
            game_star[2].SetActive(false);
            game_star[1].SetActive(false);
            game_star[0].SetActive(false);
        }

		for(int i=0;i<game_关卡图_sz.Length;i++)
		{
			game_关卡图_sz[i].SetActiveRecursively(false);
		}
		for(int i=0;i<map_text.Length;i++)
		{
			map_text[i].SetActiveRecursively(false);
		}
		
		Debug.Log(int_关卡ID);
		// int_关卡ID must be a valid index into both game_关卡图_sz and map_text.
		game_关卡图_sz[int_关卡ID].SetActiveRecursively(true);
		map_text[int_关卡ID].SetActiveRecursively(true);
		if(Quan_Ju.bool_关卡开启_sz[int_关卡ID] == false)
		{
			game_加锁.SetActive(true);
		}
		else
		{
			game_加锁.SetActive(false);
		}
	}
	
	/// <summary>
	/// change must be +1 or -1; any other value does nothing. Steps stop at 0 and at the last map.
	/// Each step swaps the shown map and caption, keeps the global selection in sync and updates
	/// the lock overlay. Arrows and stars are not touched here; only Pd_判断显示状态 changes them.
	/// </summary>
	public void changeMap(int change)//改变地图
	{
		if(change == 1 && int_关卡ID<game_关卡图_sz.Length-1)
		{
			game_关卡图_sz[int_关卡ID].SetActiveRecursively(false);
			map_text[int_关卡ID].SetActiveRecursively(false);
			int_关卡ID++;
            Quan_Ju.int_所选关卡ID = int_关卡ID;
			game_关卡图_sz[int_关卡ID].SetActiveRecursively(true);
			map_text[int_关卡ID].SetActiveRecursively(true);
			if(Quan_Ju.bool_关卡开启_sz[int_关卡ID] == false)
			{
				
				game_加锁.SetActive(true);
			}
			else 
			{
				
				game_加锁.SetActive(false);
			}
		}
		if(change == -1 && int_关卡ID>0)
		{
			game_关卡图_sz[int_关卡ID].SetActiveRecursively(false);
			map_text[int_关卡ID].SetActiveRecursively(false);
			int_关卡ID--;
            Quan_Ju.int_所选关卡ID = int_关卡ID;
			game_关卡图_sz[int_关卡ID].SetActiveRecursively(true);
			map_text[int_关卡ID].SetActiveRecursively(true);
			if(Quan_Ju.bool_关卡开启_sz[int_关卡ID] == false)
			{
				game_加锁.SetActive(true);
			}
			else 
			{
				game_加锁.SetActive(false);
			}
		}
		
		
	}
}
