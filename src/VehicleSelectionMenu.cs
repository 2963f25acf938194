/*
 * On enable, spawns a copy of the model viewer and resets the vehicle index; on disable, destroys
 * that copy. Next and Prev move the viewer and the shared vehicle index together. Each frame it
 * eases the stat bars toward the current vehicle's values and shows the price and buy button only
 * for a locked vehicle. Buying spends coins when there are enough, a rewarded video adds coins,
 * and selecting an unlocked vehicle loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using RallaNex.Ads;

public class VehicleSelectionMenu : IMenuController
{
    public GameObject BikeMenuController;
    private BikeMenuMeta BikeMenuMeta;
    public Image speed;
    public Image accel;
    public Image brakes;
    public Text totalCash;
    public Text Price;
    public GameObject BuyButton;

    void OnEnable()
    {
        DataCentre.CurrentVehicle = 0;
        // The copy is placed at a fixed distant position, and its BikeMenuMeta is kept for Next
        // and Prev.
        BikeMenuMeta = Instantiate(BikeMenuController, new Vector3(10000, 100000, 100000), Quaternion.identity).GetComponent<BikeMenuMeta>();
    }

    void OnDisable()
    {
        Destroy(BikeMenuMeta.gameObject);
    }

	public void Next()
    {
        BikeMenuMeta.Next();
        // The index and viewer stay matched only while the viewer holds four models, since this
        // clamps to 3 and the viewer clamps to its own array length.
        DataCentre.CurrentVehicle = Mathf.Clamp(DataCentre.CurrentVehicle + 1, 0, 3);
	}

	public void Prev()
    {
        BikeMenuMeta.Prev();
        DataCentre.CurrentVehicle = Mathf.Clamp(DataCentre.CurrentVehicle - 1, 0, 3);
    }

    public void SelectBike(IMenuController controller)
    {
        // A press on a locked vehicle does nothing.
        if (DataCentre.UnlockVehicles[DataCentre.CurrentVehicle])
        {
            if (AdsManager.Instance.CanShowAd())
            {
                AdsManager.Instance.ShowAd(AdsManager.DracoAdType.NORMAL_MONETIZATION, delegate (bool arg) { });
            }
            MenuManager.Instance.LoadScene(2);
            SwitchNextMenu(controller);
        }
    }

    void Update()
    {
        // Bars move at 1 per second, so going from 0.2 to 0.8 takes 0.6 seconds.
        brakes.fillAmount = Mathf.MoveTowards(brakes.fillAmount, DataCentre.Brakes[DataCentre.CurrentVehicle], 1 * Time.deltaTime);
        accel.fillAmount = Mathf.MoveTowards(accel.fillAmount, DataCentre.Acceleration[DataCentre.CurrentVehicle], 1 * Time.deltaTime);
        speed.fillAmount = Mathf.MoveTowards(speed.fillAmount, DataCentre.Speed[DataCentre.CurrentVehicle], 1 * Time.deltaTime);
        totalCash.text = "$" + DataCentre.Coins.ToString();

        if (DataCentre.UnlockVehicles[DataCentre.CurrentVehicle])
        {
            BuyButton.SetActive(false);
            Price.text = string.Empty;
        }
        else
        {
            BuyButton.SetActive(true);
            Price.text = "$" + DataCentre.VehiclePrices[DataCentre.CurrentVehicle].ToString();
        }
    }

    public void ShowRewardedVideo()
    {
        AdsManager.Instance.ShowAd(AdsManager.DracoAdType.REVIVE, delegate (bool result)
        {
            if(result)
            {
                // Coins are added only when the ad reports success.
                DataCentre.Coins += 500000;
            }
        });
    }

    public void BuyVehcile()
    {
        // With 1000 coins and a price of 800, the vehicle unlocks and 200 coins remain; with fewer
        // coins than the price, nothing changes.
        if (DataCentre.Coins >= DataCentre.VehiclePrices[DataCentre.CurrentVehicle])
        {
            DataCentre.UnlockVehicles[DataCentre.CurrentVehicle] = true;
            DataCentre.Coins -= DataCentre.VehiclePrices[DataCentre.CurrentVehicle];
        }
    }
}
