/// <summary>
/// Game state shared by the menus and the race. Nothing saves it, so each run starts from these values.
/// </summary>
public static class DataCentre
{
    // Levels are 0-based here; the level buttons are 1-based.
    public static int CurrentLevel = 0;
    public static bool[] UnlockLevels = { true, false, false, false, false, false, false, false, false, false };
    public static int TotalLaps = 1;
    // The app's store page; its id is the no-ads product id less ".noads".
    public static string GAME_URL = "https://play.google.com/store/apps/details?id=com.rallanex.grand.monster.truck.racer";
    public static bool showTutorial = true;
    public static bool IsRacing;
    // 0 buttons, 1 wheel, 2 tilt.
    public static int VehicleController = 0;
    public static bool Sound = true;
    public static bool Music = true;

    public static int CurrentVehicle = 0;
    public static bool[] UnlockVehicles = { true, false, false, false };
    // Stat bars, from 0 to 1, one per vehicle.
    public static float[] Speed = { 0.4f, 0.6f, 0.8f, 1f };
    public static float[] Acceleration = { 0.5f, 0.6f, 0.7f, 0.9f };
    public static float[] Brakes = { 0.4f, 0.5f, 0.7f, 0.8f };
    public static int Coins = 10000;
    public static int[] VehiclePrices = { 0, 10000, 25000, 50000 };
}
