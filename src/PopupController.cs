/*
 * Shows an instruction popup that types its text one letter at a time while game time is stopped.
 * It reacts to level events: a pause sets a flag so that closing the popup leaves time stopped, a
 * resume clears that flag, and a restart closes the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupController : GameController
{
    private string Instruction;
    public Text InstructionPopupText;
    public GameObject GOtoActivate;
    public GameObject FUllBG;
    private bool isPaused;

    public void ActivatePopup(string instruction)
    {
        Instruction = instruction;
        InstructionPopupText.text = string.Empty;
        GOtoActivate.SetActive(true);
        FUllBG.SetActive(true);
        // The game stops while the popup is up; ShowText types on real time.
        Time.timeScale = 0;
        StartCoroutine(ShowText());
    }

    public void DisablePopup()
    {
        // Stopping the typing first keeps letters from being added after the popup is hidden.
        StopAllCoroutines();
        GOtoActivate.SetActive(false);
        FUllBG.SetActive(false);
        // The pause menu keeps the time stopped until it resumes.
        if (!isPaused)
            Time.timeScale = 1;
    }

    IEnumerator ShowText()
    {
        foreach (char letter in Instruction)
        {
            // At 0.05 seconds per letter, a 40-letter instruction takes about two seconds.
            InstructionPopupText.text += letter;
            // A scaled wait would never finish while the time scale is 0, which is why this uses
            // the real-time form.
            yield return new WaitForSecondsRealtime(0.05f);
        }
    }

    public override void OnLevelRestart()
    {
        StopAllCoroutines();
        DisablePopup();
    }

    public override void OnLevelPaused()
    {
        isPaused = true;
    }

    public override void OnLevelResume()
    {
        isPaused = false;

    }

    void ShowScript()
    {

    }
}
