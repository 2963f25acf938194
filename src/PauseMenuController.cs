/*
 * Opening the pause menu tells the game manager the level is paused. Home and Restart may show an
 * ad, reset the time scale and load a scene. Resume marks the race active, restores the time scale
 * and returns to the HUD.
 */
using UnityEngine;
using RallaNex.Ads;
using UnityEngine.Events;

public class PauseMenuController : IMenuController
{
    public IMenuController HUD;
    public IMenuController Home;

    void OnEnable()
    {
        setPreviousMenu(null);
        GameManager.Instance.LevelPaused();
    }

    public void GoHome()
    {
        if (AdsManager.Instance.CanShowAd())
        {
            AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool arg) { });
        }
        // Time.timeScale is global and survives scene loads, so it is reset before loading the
        // next scene so that scene does not start frozen.
        Time.timeScale = 1;
        SwitchNextMenu(Home);
        MenuManager.Instance.LoadScene(1);
    }

    void AdShown(bool result)
    {

    }

    public void Restart()
    {
        if (AdsManager.Instance.CanShowAd())
        {
            AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool arg) { });
        }
        Time.timeScale = 1;
        // Restarting from the pause menu turns the tutorial off.
        DataCentre.showTutorial = false;
        GameManager.Instance.LevelRestart();
        SwitchNextMenu(HUD);
        MenuManager.Instance.LoadScene(2);
    }

    public void Resume()
    {
        DataCentre.IsRacing = true;
        Time.timeScale = 1;
        GameManager.Instance.LevelResume();
        SwitchNextMenu(HUD);
    }

    public override void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            GameManager.Instance.LevelResume();
            SwitchNextMenu(HUD);
        }
    }
}
