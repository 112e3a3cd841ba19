/*
 * Runs the game's menu and shop buttons from typed commands: it builds a Scene, maps each command
 * word to a button method, then for each input line calls that method, advances the player loop
 * and prints gold, item count and the state of the popup, ad buttons and settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

Scene s = new Scene();
var commands = new Dictionary<string, Action>
{
	["play"] = s.menu.Play, ["setting"] = s.menu.ShowSetting, ["shop"] = s.menu.Shop, ["rate"] = s.menu.rate, ["ads"] = s.menu.showAds,
	["buy"] = s.item.Click, ["popup"] = s.item.ShowPopInapp, ["checkfreead"] = s.freeAd.isCheckFreeAd, ["freead"] = s.freeAd.ShowAd,
	["inapp"] = s.pack.Click, ["close"] = s.pack.Close, ["checkfree"] = s.freePack.isCheckFree, ["admob"] = s.freePack.ShowAdmobVideo, ["wait"] = null
};
// A zero-second frame runs every Start without moving the clock, so the scene is set up before the
// first command is read.
PlayerLoop.Frame(0);
string line;
while((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ');
	if(!commands.TryGetValue(words[0], out Action command))
	{
		continue;
	}
	command?.Invoke();
	// A command is followed by one one-second frame; "wait 30" has no action and runs 30 frames,
	// so "wait" must be followed by a whole number.
	for(int i = command == null ? int.Parse(words[1]) : 1; i > 0; i--)
	{
		PlayerLoop.Frame(1);
	}
	Console.WriteLine($"gold {s.label.text}, item {PlayerPrefs.GetInt("item")}, popup open: {s.popup.activeSelf}, free ad: {On(s.freeAd)}, free pack: {On(s.freePack)}, setting open: {s.setting.activeSelf}, toggle: {s.setting.GetComponent<Toggle>().interactable}");
}

static bool On(Component button) => button.GetComponent<Button>().interactable;

public class Scene
{
	public Text label = Add<Text>();
	public GameObject setting = new(), popup = new();
	public ButtonStartControl menu = Add<ButtonStartControl>();
	public ButtonBuyControl item = Add<ButtonBuyControl>(), freeAd = Add<ButtonBuyControl>();
	public ButtonInapp pack = Add<ButtonInapp>(), freePack = Add<ButtonInapp>();

	static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	/// <summary>
	/// This wiring runs after each AddComponent has already called Awake but before the first frame
	/// calls Start, and one label is shared by every gold display.
	/// </summary>
	public Scene()
	{
		Add<Goldbonus>();
		label.gameObject.AddComponent<GoldText>();
		Add<AudioControl>().click = new GameObject().AddComponent<AudioSource>();
		menu.Setting = setting;
		setting.SetActive(false);
		setting.AddComponent<Toggle>();
		setting.AddComponent<Checkbox>()._strIsCheck = "sound";
		popup.SetActive(false);
		item._str = "item";
		item.price = 500;
		item.popUp = popup;
		item._txt = freeAd._txt = pack.GoldText = freePack.GoldText = label;
		freeAd.isFreeGold = true;
		freeAd.gameObject.AddComponent<Button>();
		pack.IdInApp = "gold_pack";
		pack.Gold = 1000;
		pack.PopInapp = popup;
		freePack.isInappFree = true;
		freePack.gameObject.AddComponent<Button>();
	}
}
