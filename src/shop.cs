/*
 * Shows the player's coins and, for two packs, switches between an owned object and a buy object
 * based on Quan_Ju flags.
 */
using UnityEngine;

public class shop : MonoBehaviour {
	
	public static shop currentShop;

	public TextMesh playcoin;
	public GameObject buy1;
	public GameObject  buy11;
	public GameObject buy22;
	public GameObject  buy2;
	// Use this for initialization
	void Start () {
		currentShop = this;
	}
	
	// Update is called once per frame
	void Update () {
		// Update only switches toward the owned state; OnEnable also sets the unowned state.
		if(Quan_Ju.bool_无限火力)
		{
			buy1.SetActive(true);
			buy11.SetActive(false);
		}
		if(Quan_Ju.bool_杀戮礼包)
		{
			buy2.SetActive(true);
			buy22.SetActive(false);
		}
		if(playcoin !=null)
		{
			playcoin.text= "" + Quan_Ju.coin_玩家金币;	
		}
	}
	void OnEnable()
	{  
		if(Quan_Ju.bool_无限火力)
		{
			buy1.SetActive(true);
			buy11.SetActive(false);
		}
		else
		{
			buy11.SetActive(true);
			buy1.SetActive(false);	
		}
		if(Quan_Ju.bool_杀戮礼包)
		{
			buy2.SetActive(true);
			buy22.SetActive(false);
		}
		else
		{
			buy22.SetActive(true);
			buy2.SetActive(false);	
		}
	}

}
