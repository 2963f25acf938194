/*
 * Runs the level-failed menu. If a video ad is ready, it offers a revive while a fill image counts
 * down; otherwise it shows the other buttons and plays a normal ad. A failed revive ad and the end
 * of the countdown both fall back the same way: the revive button is hidden, the other buttons are
 * shown and a normal ad is played. Home and Restart switch menus and load a scene by index.
 */
using UnityEngine;
using UnityEngine.UI;
using RallaNex.GoogleAnalytics;
using UnityEngine.Events;
using RallaNex.Ads;

public class LevelFailController : IMenuController
{
    public IMenuController Home;
    public IMenuController HUD;

    void OnEnable()
    {
        setPreviousMenu(null);
        // Resetting to zero restarts the countdown each time the menu opens.
        FillImage.fillAmount = 0;
        if (AdsManager.Instance.VideoAdAvailable())
        {
            OtherButtons.SetActive(false);
            reviveButton.SetActive(true);
        }
        else
        {
            OtherButtons.SetActive(true);
            reviveButton.SetActive(false);
            AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool r) { });
        }
    }

    public void GoHome()
    {
        SwitchNextMenu(Home);
        MenuManager.Instance.LoadScene(1);
    }

    public void Restart()
    {
        GameManager.Instance.LevelRestart();
        SwitchNextMenu(HUD);
        MenuManager.Instance.LoadScene(2);
    }

    public void Revive()
    {
        // The callback flag decides the outcome: true resumes the level through the HUD, and false
        // falls back to the other buttons.
        AdsManager.Instance.ShowAd(AdsManager.DracoAdType.REVIVE, delegate (bool result)
        {
            if (result)
            {
                SwitchNextMenu(HUD);
                GameManager.Instance.LevelRevive();
            }
            else
            {
                reviveButton.SetActive(false);
                OtherButtons.SetActive(true);
                AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool r) { });
            }
        });
    }

    void Update()
    {
        if (FillImage.gameObject.activeInHierarchy)
        {
            // At 0.25 per second, the fill goes from 0 to 1 in about four seconds.
            FillImage.fillAmount = Mathf.MoveTowards(FillImage.fillAmount, 1, 0.25f * Time.deltaTime);
            // MoveTowards lands exactly on the target, so this equality is met once the countdown
            // finishes.
            if (FillImage.fillAmount == 1)
            {
                reviveButton.SetActive(false);
                OtherButtons.SetActive(true);
                AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool r) { });
            }
        }
    }

    public Image FillImage;
    public GameObject reviveButton;
    public GameObject OtherButtons;
}
