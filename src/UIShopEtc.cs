/*
 * Each time the panel is enabled, shows either the buy button or the completed button for two
 * no-ads items, based on UIShopManager flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIShopEtc : MonoBehaviour
{
	public UIManager	_uiManager;

	public GameObject[]	g_BuyBTN;
	public GameObject[]	g_BuyCompleteBTN;

	void OnEnable () 
	{
		InitBuyButton();
	}

	public void InitBuyButton()
	{
		// Slot 0 follows ETC_NOADS_REWARD and slot 1 follows ETC_NOADS_BANNER. Zero shows the buy
		// button, and any other value shows the completed button.
		if(UIShopManager.ETC_NOADS_REWARD == 0)
		{
			g_BuyBTN[0].SetActive(true);
			g_BuyCompleteBTN[0].SetActive(false);
		}
		else
		{
			g_BuyBTN[0].SetActive(false);
			g_BuyCompleteBTN[0].SetActive(true);
		}
		if(UIShopManager.ETC_NOADS_BANNER == 0)
		{
			g_BuyBTN[1].SetActive(true);
			g_BuyCompleteBTN[1].SetActive(false);
		}
		else
		{
			g_BuyBTN[1].SetActive(false);
			g_BuyCompleteBTN[1].SetActive(true);
		}
	}

	public void InitOpenItemList()
	{
	}
}
