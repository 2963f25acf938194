/*
 * Sets one level button's lock icons every frame from the unlock flags. On enable, it shows the
 * highlight only on the last level of the leading run of unlocked levels.
 */
using UnityEngine;

public class LevelUnlockMeta : MonoBehaviour
{
    void OnEnable()
    {
        int unlocked = 0;
        // Counts the leading unlocked levels: with flags true, true, false the loop stops at 2, so
        // the button with LevelNo 2 is highlighted.
        for(; unlocked < DataCentre.UnlockLevels.Length; unlocked++)
        {
            if (DataCentre.UnlockLevels[unlocked] == false)
                break;
        }
        // When all levels are unlocked, the highlight follows the current level instead.
        if (unlocked == DataCentre.UnlockLevels.Length)
            unlocked = DataCentre.CurrentLevel + 1;
        if (unlocked == LevelNo)
        {
            ActiveRotator.SetActive(true);
        }
        else
        {
            ActiveRotator.SetActive(false);
        }
    }
	
	void Update ()
    {
        // LevelNo is one-based, hence the -1 when indexing the flags.
        UnLocked.SetActive(DataCentre.UnlockLevels[LevelNo - 1]);
        Locked.SetActive(!DataCentre.UnlockLevels[LevelNo - 1]);
    }
    public GameObject Locked;
    public GameObject UnLocked;
    public GameObject ActiveRotator;
    public int LevelNo;
}
