/*
 * Keeps one persistent instance that adds gold: 5000 at start when the day number differs from the
 * saved one, and 1000 on each one-second tick after the 600-tick countdown ends, while the network
 * is reachable.
 */
using UnityEngine;
using System.Collections;
using System;

public class Goldbonus : MonoBehaviour
{
    int timeBonus = 10 * 60;

    void Awake()
    {
        if (FindObjectsOfType<Goldbonus>().Length > 1)
        {
            Destroy(this);
            return;
        }
        DontDestroyOnLoad(this);
    }

    void Start()
    {
        SetBonusGold();
        StartCoroutine(time());
    }

    void SetBonusGold()
    {
       
        // Days since DateTime.MinValue act as a day number; on first run today's number is saved,
        // so no daily bonus is given.
        int lastGift = PlayerPrefs.GetInt("timebonus", (DateTime.Now - DateTime.MinValue).Days);
        if (!PlayerPrefs.HasKey("timebonus"))
        {
            PlayerPrefs.SetInt("timebonus", lastGift);
        }

        int newMoney = 0;
        int nowGift = (DateTime.Now - DateTime.MinValue).Days;

        if (nowGift != lastGift)
        {
            newMoney = 5000;
            PlayerPrefs.SetInt("timebonus", nowGift);
        }
        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 9000) + newMoney);
    }

    IEnumerator time()
    {
        yield return new WaitForSeconds(1f);
        if (timeBonus > 0)
        {
            timeBonus--;
        }
        else
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 200) + 1000);
                timeBonus = 10 * 60;
            }
        // Starting a new copy keeps the one-second tick running for as long as the object lives.
        StartCoroutine(time());
    }
}
