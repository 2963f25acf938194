/*
 * Holds the main menu actions: it sets the lap count, opens the game page for rating, starts a
 * no-ads purchase, restores purchases and quits on Escape. The rating and purchase actions log
 * analytics events.
 */
using UnityEngine;
using RallaNex.GoogleAnalytics;
using UnityEngine.Events;
using RallaNex.ServerSideValidation.Stores;

public class MainMenuController : IMenuController
{ 
	void OnEnable ()
    {
		
	}
	
	void OnDisable ()
    {
		
	}
		
	public void GameDifficulty(int laps)
	{
        // The chosen difficulty is stored directly as the total lap count.
        DataCentre.TotalLaps = laps;
	}

    public void RateUs()
    {
        GAManager.Instance.LogDesignEvent("Rate Us");
        Application.OpenURL(DataCentre.GAME_URL);
    }

    public void NoAds(string productID)
    {
        GAManager.Instance.LogDesignEvent("Attempt to buy No Ads");
        StoreManager.Instance.BuyItem("com.rallanex.grand.monster.truck.racer.noads", delegate (bool arg0) { });
    }

    public void RestoreAll()
    {
        StoreManager.Instance.RestorePurchases();
    }

	void Update()
	{
        // GetKey is true on every frame the key is held, so Quit is called on the first frame
        // Escape is down.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
	}

}
