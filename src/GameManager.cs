using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public void LevelPaused()
    {
        DataCentre.IsRacing = false;
        Time.timeScale = 0;
        Tell(controller => controller.OnLevelPaused());
    }

    public void LevelResume()
    {
        DataCentre.IsRacing = true;
        Time.timeScale = 1;
        Tell(controller => controller.OnLevelResume());
    }

    public void LevelRestart()
    {
        Tell(controller => controller.OnLevelRestart());
    }

    public void LevelRevive()
    {
        DataCentre.IsRacing = true;
        Time.timeScale = 1;
    }

    public void LevelComplete()
    {
        DataCentre.IsRacing = false;
        // The last level has no next one to unlock.
        if (DataCentre.CurrentLevel + 1 < DataCentre.UnlockLevels.Length)
            DataCentre.UnlockLevels[DataCentre.CurrentLevel + 1] = true;
    }

    void Tell(System.Action<GameController> message)
    {
        foreach (GameController controller in FindObjectsOfType<GameController>())
            message(controller);
    }
}
