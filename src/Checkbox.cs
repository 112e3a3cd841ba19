/*
 * Reads a PlayerPrefs flag to decide whether the attached toggle can be used.
 */
using UnityEngine;
using UnityEngine.UI;

public class Checkbox : MonoBehaviour
{
	private Toggle toggle;
	
	public string _strIsCheck;

	void Start ()
	{
		toggle = gameObject.GetComponent<Toggle>();
		// A missing key counts as 1, so the toggle starts usable.
		if(PlayerPrefs.GetInt(_strIsCheck,1) == 1)
		{
			toggle.interactable = true;
		}
		else
		{
			toggle.interactable = false;
		}
		
	}
	
	
}
