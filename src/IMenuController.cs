using UnityEngine;

/// <summary>
/// Base of every menu screen, and the plain menu for screens with no script of their own (the HUD).
/// </summary>
public class IMenuController : MonoBehaviour
{
    private IMenuController previousMenu;

    public void setPreviousMenu(IMenuController menu)
    {
        previousMenu = menu;
    }

    public void SwitchNextMenu(IMenuController next)
    {
        // next is shown last, so its OnEnable can clear the previous menu set here.
        next.setPreviousMenu(this);
        gameObject.SetActive(false);
        next.gameObject.SetActive(true);
    }

    public virtual void SwitchPreviousMenu()
    {
        if (previousMenu != null)
        {
            gameObject.SetActive(false);
            previousMenu.gameObject.SetActive(true);
        }
    }

    public virtual void Update()
    {
        // Escape is Android's back button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SwitchPreviousMenu();
        }
    }
}
