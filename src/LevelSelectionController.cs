/*
 * Picking a level may show an ad, stores the level index and loads scene 2; going back also tries
 * an ad first.
 */
using UnityEngine;
using RallaNex.Ads;
using UnityEngine.Events;

public class LevelSelectionController : IMenuController
{
    void OnEnable()
    {

    }

    public void LoadLevel(int levelNumber)
    {
        ShowAd();
        // levelNumber is one-based, so level 1 is stored as 0.
        DataCentre.CurrentLevel = levelNumber - 1;
        MenuManager.Instance.LoadScene(2);
    }

    public void ShowAd()
    {
        if (AdsManager.Instance.CanShowAd())
        {
            AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool arg) { });
        }
    }

    void AdShown(bool result)
    {

    }

    public override void SwitchPreviousMenu()
    {
        ShowAd();
        base.SwitchPreviousMenu();
    }
}
