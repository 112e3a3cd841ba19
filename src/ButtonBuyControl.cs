/*
 * Sells items for gold and grants gold for rewarded ads, all kept in PlayerPrefs. The gold balance
 * defaults to 200, and the last ad time is stored in minutes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ButtonBuyControl : MonoBehaviour
{
	public string _str;
	public int price;
	public Text priceLb;
	public GameObject popUp;
	public bool isFreeGold;
	public Text _txt;


	public void Click()
	{
		// A purchase needs balance ≥ price; with 200 gold and price 150, the counter under _str
		// rises by one and 50 gold is left.
		if(PlayerPrefs.GetInt("gold",200) >= price)
		{
			PlayerPrefs.SetInt(_str,PlayerPrefs.GetInt(_str)+1);
			PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold",200)-price);
			if(_txt != null)
			{
				_txt.text = PlayerPrefs.GetInt("gold",200) +"";
					
			}			
			
		}
		else
		{
			popUp.SetActive(true);
		}
		
	}
	
	public void ShowPopInapp()
	{
		popUp.SetActive(true);		
		
	}


	public void isCheckFreeAd()
	{
		if(isFreeGold)
		{
			int now = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMinute);
			
			// The button becomes usable once five or more minutes have passed since ShowAd stored
			// its time.
			if(( now - PlayerPrefs.GetInt("isShowAd",0)) >= 5)
			{							
				gameObject.GetComponent<Button>().interactable = true;
				
			}
			else
			{
				
				gameObject.GetComponent<Button>().interactable = false;
			}
		}
		
	}
	
	public void ShowAd()
	{		
		
			
		int now = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMinute);
		
			// The time is saved before the readiness check, so the wait starts even if no ad
			// plays.
			PlayerPrefs.SetInt("isShowAd",now);				
		gameObject.GetComponent<Button>().interactable = false;
		
		
		if (Advertisement.IsReady()) {
			ShowOptions opt = new ShowOptions();
			opt.resultCallback = (ShowResult result) =>{
				// Only a fully watched ad pays 50 gold.
				if(result == ShowResult.Finished)
				{
					PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold",200)+50);
					if(_txt != null)
						_txt.text = string.Empty +  PlayerPrefs.GetInt("gold",200);
				}
			};
			Advertisement.Show("rewardedVideo",opt);
		}
		
	}
}
