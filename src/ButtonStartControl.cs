/*
 * Handles main-menu buttons: it loads scenes by name, opens the settings panel, links to the store
 * page and plays a click sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class ButtonStartControl : MonoBehaviour {
	
	public GameObject Setting;
	
	public void Play()
	{
		SceneManager.LoadScene("Play");
		AudioControl.Instance.clickButton();
	}
	
	public void ShowSetting()
	{		
		Setting.SetActive(true);
		AudioControl.Instance.clickButton();
	}
	
	public void Shop()
	{
		SceneManager.LoadScene("Shop");
		AudioControl.Instance.clickButton();
	}
	
	public void rate()
	{
		AudioControl.Instance.clickButton();
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
	
	public void showAds()
	{
		if (Advertisement.IsReady()) {
			ShowOptions opt = new ShowOptions();
			opt.resultCallback = (ShowResult result) =>{
				if(result == ShowResult.Finished)
				{
					PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold",200)+50);
				}
			};
			// A null placement shows the default ad, and a finished view adds 50 gold.
			Advertisement.Show(null,opt);
		}
	}
}
