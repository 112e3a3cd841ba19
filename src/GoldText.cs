/*
 * Copies the saved gold count, or 200 if unset, into the attached Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class GoldText : MonoBehaviour
{
    private Text _lb;

	void Start ()
	{
	    _lb = GetComponent<Text>();
	}
	
	void Update ()
	{
	    _lb.text = PlayerPrefs.GetInt("gold", 200) + string.Empty;
	}
}
