using UnityEngine;

/// <summary>
/// A task's finish point: a vehicle entering it tells the level's story that the task is done.
/// </summary>
public class TaskPoint : MonoBehaviour
{
    public LevelStoryController Story;

    void OnTriggerEnter(Collider other)
    {
        Story.Next = true;
    }
}
