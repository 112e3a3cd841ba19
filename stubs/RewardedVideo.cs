// Stand-in for Admob's rewarded video: a loaded video is watched to its end and closes rewarded; with none loaded it closes unrewarded.
using System;

public static class RewardedVideo
{
	static bool loaded;

	public static void Load() => loaded = true;

	public static void Show(Action<bool> closed)
	{
		bool rewarded = loaded;
		loaded = false;
		closed(rewarded);
	}
}
