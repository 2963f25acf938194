/*
 * Shows one vehicle model at a time from Vehicles. Each step hides every model, moves the index
 * within the array bounds, then shows the model at that index. Enabling the object always restarts
 * at the first model.
 */
using UnityEngine;

public class BikeMenuMeta : MonoBehaviour
{
    public GameObject[] Vehicles;
    private int currentSelected;

    void OnEnable()
    {
        DisableAll();
        currentSelected = 0;
        Vehicles[currentSelected].SetActive(true);
    }

    public void Next()
    {
        DisableAll();
        // The index is clamped, not wrapped, so Next on the last of four models (index 3) stays at
        // 3.
        currentSelected = Mathf.Clamp(currentSelected + 1, 0, Vehicles.Length - 1);
        Vehicles[currentSelected].SetActive(true);
    }

    public void Prev()
    {
        DisableAll();
        currentSelected = Mathf.Clamp(currentSelected - 1, 0, Vehicles.Length - 1);
        Vehicles[currentSelected].SetActive(true);
    }

    void DisableAll()
    {
        foreach (GameObject vehicle in Vehicles)
        {
            vehicle.SetActive(false);
        }
    }
}
