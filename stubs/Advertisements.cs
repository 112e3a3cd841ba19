// Stand-in for the Unity Ads service: an ad is always ready and is watched to its end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady() => true;

		public static void Show(string placementId, ShowOptions options) => options.resultCallback(ShowResult.Finished);
	}
}
