using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a level's story: TaskList starts with the level and waits on Next between tasks.
/// </summary>
public abstract class LevelStoryController : MonoBehaviour
{
    /// <summary>
    /// Set when the current task is done.
    /// </summary>
    public bool Next;

    void Start()
    {
        StartCoroutine(TaskList());
    }

    public abstract IEnumerator TaskList();
}
