/*
 * Buys gold packs through the in-app purchase controller and grants 100 free gold for an AdMob
 * video, with a five-minute wait between free rewards. Both flows subscribe a handler to a static
 * callback and then start the request. The balance is kept in PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ButtonInapp : MonoBehaviour
{

	public string IdInApp;	
	public GameObject PopInapp;
	public bool isInappFree;
	public int Gold;
	public Text GoldText;

	
	public void Click()
	{
		InAppPurchaseController.CallBack += BuyInappSuccess;
		InAppPurchaseController.Instance().BuyInapp(IdInApp);
	}
	
	private void BuyInappSuccess(string productId)
	{	
		
		// The callback is static and shared, so only a result for this button's product adds its
		// Gold.
		if(productId == IdInApp)
		{
			
			
			PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold",200)+Gold);
			
			setGoldText();
			Close();
			
		}
	}
	
	public void isCheckFree()
	{
		if(isInappFree)
		{
			
			
			
			int now = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMinute);
			
			
			// With no saved time the difference is large, so the button starts enabled.
			if((now - PlayerPrefs.GetInt("isShowFreeInapp",0)) >= 5)
			{
							
				gameObject.GetComponent<Button>().interactable = true;
				
			}
			else
			{
				
				gameObject.GetComponent<Button>().interactable = false;
			}
		}
	}
	
	private void CallBackCloseAdmob(bool isSuccess)
	{
		
		if(isSuccess)
		{
			gameObject.GetComponent<Button>().interactable = false;
			
			int now = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMinute);
			PlayerPrefs.SetInt("isShowFreeInapp",now);
			
			
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold",200)+100);
			
			setGoldText();
			
			
			// A new video is loaded so the next ShowAdmobVideo has one to show.
			AdmobController.Instance().LoadVideoAdmob();
		}
	}
	
	public void ShowAdmobVideo()
	{
		AdmobController.CallBackClose += CallBackCloseAdmob;
		
		AdmobController.Instance().ShowVideoAdmob();
	}
	
	public void Close()
	{
		PopInapp.SetActive(false);
	}
	
	private void setGoldText()
	{
		GoldText.text = PlayerPrefs.GetInt("gold",200) + "";
	}
	
}
