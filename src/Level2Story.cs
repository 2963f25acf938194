/*
 * Plays a two-stage level: the jeep is shown with the camera following it, then one Next signal
 * swaps in the trailer truck and retargets the camera, and a second Next signal completes the
 * level. The inherited Next flag is the only handoff between stages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level2Story : LevelStoryController
{
    public GameObject Jeep;
    public GameObject TraillerTruck;
    public GameObject StaticTrailer;
    public GameObject Task1;
    SmoothFollow cameraFollow;
    public GameObject HUD;
    public GameObject TrailerToFollow;

    public Transform startingCamPos;
    /// <summary>
    /// TaskList uses cameraFollow, which is only set here, so the main camera must carry a
    /// SmoothFollow component.
    /// </summary>
    private void OnEnable()
    {
        cameraFollow = Camera.main.gameObject.GetComponent<SmoothFollow>();
        cameraFollow.transform.position = startingCamPos.position;
    }

    public override IEnumerator TaskList()
    {
        Jeep.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        cameraFollow.target = Jeep.transform;
        cameraFollow.Jeep();
        HUD.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitUntil(() => Next);
        // Clearing Next here keeps the second wait from passing at once on the same signal.
        Next = false;
        Jeep.SetActive(false);
        Task1.SetActive(false);
        StaticTrailer.SetActive(false);
        TraillerTruck.SetActive(true);
        cameraFollow.target = TrailerToFollow.transform;
        cameraFollow.Trailer();
        HUD.SetActive(true);
        yield return new WaitUntil(() => Next);
        Next = false;
        // Reached only after both stages have each consumed one Next.
        Singleton<GameManager>.Instance.LevelComplete();
    }
}
