/*
 * Keeps the last awoken instance static so any script can play the click.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
	public static AudioControl Instance;
	public AudioSource click;

	void Awake()
	{
		Instance = this;
	}

	public void clickButton()
	{
		click.Play();
	}
}
