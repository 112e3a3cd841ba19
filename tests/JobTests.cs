/*
 * Drives the sample scene's buttons through their public methods and checks gold, prefs, popup and
 * button states, and the console output of the stubbed engine. Each test starts from empty prefs,
 * an unpaid store and a freshly launched scene, in which gold reads 9000.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	Scene s;
	StringWriter output = new();
	static int Gold => PlayerPrefs.GetInt("gold");

	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Store.Paid = false;
		Console.SetOut(output);
		Launch();
	}

	void Launch()
	{
		// Reset drops the previous scene's behaviours and pending coroutines so they no longer run
		// on frames.
		PlayerLoop.Reset();
		s = new Scene();
		PlayerLoop.Frame(0);
	}

	[Fact]
	public void MenuButtonsClick()
	{
		s.menu.Play();
		s.menu.Shop();
		s.menu.ShowSetting();
		s.menu.rate();
		Assert.True(s.setting.activeSelf);
		Assert.Equal("scene Play\nsound\nscene Shop\nsound\nsound\nsound\nopen market://details?id=" + Application.identifier + "\n", output.ToString());
	}

	[Fact]
	public void MenuAdGivesFifty()
	{
		s.menu.showAds();
		Assert.Equal(9050, Gold);
	}

	[Fact]
	public void BuySpendsGoldOrOpensPopup()
	{
		s.item.Click();
		// Starting gold of 9000 minus the price of 500 gives 8500; the second click at 499 leaves
		// the gold and the item count of 1 unchanged.
		Assert.Equal("8500", s.label.text);
		PlayerPrefs.SetInt("gold", 499);
		s.item.Click();
		Assert.Equal(1, PlayerPrefs.GetInt("item"));
		Assert.Equal(499, Gold);
		Assert.True(s.popup.activeSelf);
	}

	[Fact]
	public void FreeAdPaysThenWaitsFiveMinutes()
	{
		s.freeAd.ShowAd();
		Assert.Equal("9050", s.label.text);
		s.freeAd.isCheckFreeAd();
		Assert.False(s.freeAd.GetComponent<Button>().interactable);
		// Minutes since year one, about a billion, still fit in an int; a month-old stamp is well
		// past the wait the button needs.
		PlayerPrefs.SetInt("isShowAd", (int)(DateTime.Now.AddMonths(-1).Ticks / TimeSpan.TicksPerMinute));
		s.freeAd.isCheckFreeAd();
		Assert.True(s.freeAd.GetComponent<Button>().interactable);
	}

	[Fact]
	public void GoldPackPaysOnceWhenPaid()
	{
		s.item.ShowPopInapp();
		s.pack.Click();
		Assert.True(s.popup.activeSelf);
		Store.Paid = true;
		s.pack.Click();
		Assert.Equal("10000", s.label.text);
		Assert.False(s.popup.activeSelf);
	}

	[Fact]
	public void AdmobVideoPaysHundredEachShow()
	{
		s.freePack.ShowAdmobVideo();
		s.freePack.ShowAdmobVideo();
		// Two shows of 100 each: 9000 + 200 = 9200.
		Assert.Equal("9200", s.label.text);
		Assert.False(s.freePack.GetComponent<Button>().interactable);
	}

	[Fact]
	public void CheckboxFollowsSetting()
	{
		PlayerPrefs.SetInt("sound", 0);
		Launch();
		Assert.False(s.setting.GetComponent<Toggle>().interactable);
	}

	[Fact]
	public void LabelShowsBalance()
	{
		PlayerPrefs.SetInt("gold", 42);
		PlayerLoop.Frame(1);
		Assert.Equal("42", s.label.text);
	}

	[Fact]
	public void DailyGiftOnAnotherDay()
	{
		Assert.Equal(9000, Gold);
		PlayerPrefs.SetInt("timebonus", (DateTime.Now.AddMonths(-1) - DateTime.MinValue).Days);
		Launch();
		Assert.Equal(14000, Gold);
	}

	[Fact]
	public void TenMinuteBonusWaitsWhileOffline()
	{
		new Scene();
		Application.internetReachability = NetworkReachability.NotReachable;
		// 601 one-second frames pass the ten-minute mark while offline; the bonus of 1000 comes on
		// the first online frame.
		for(int i = 0; i < 601; i++)
		{
			PlayerLoop.Frame(1);
		}
		Assert.Equal(9000, Gold);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		PlayerLoop.Frame(1);
		Assert.Equal(10000, Gold);
	}
}
