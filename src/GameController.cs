using UnityEngine;

/// <summary>
/// A part of the race that GameManager tells when the level restarts, pauses or resumes.
/// </summary>
public class GameController : MonoBehaviour
{
    public virtual void OnLevelRestart()
    {
    }

    public virtual void OnLevelPaused()
    {
    }

    public virtual void OnLevelResume()
    {
    }
}
