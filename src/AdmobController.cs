/*
 * Lazily creates one rewarded-video object that loads a video when it is created; showing clears
 * the static close callback before calling it, so each registered callback runs at most once.
 */
using System;
using UnityEngine;

public class AdmobController : MonoBehaviour
{
	public static Action<bool> CallBackClose;
	static AdmobController instance;

	public static AdmobController Instance()
	{
		if(instance == null)
		{
			instance = new GameObject().AddComponent<AdmobController>();
			instance.LoadVideoAdmob();
		}
		return instance;
	}

	public void LoadVideoAdmob()
	{
		RewardedVideo.Load();
	}

	public void ShowVideoAdmob()
	{
		RewardedVideo.Show(rewarded =>
		{
			Action<bool> call = CallBackClose;
			CallBackClose = null;
			call?.Invoke(rewarded);
		});
	}
}
