using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : Singleton<MenuManager>
{
    /// <summary>
    /// Scene 1 is the menu and scene 2 the race.
    /// </summary>
    public void LoadScene(int index)
    {
        SceneManager.LoadScene(index);
    }
}
