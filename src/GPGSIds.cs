// GENERATED CONTENT - DO NOT EDIT

public static class GPGSIds
{
	public const string achievement_unlock_car_10 = "ACHIEVEMENT_ID_UNLOCK_CAR_10"; // Jaguar
	public const string achievement_gather_cash_10000 = "ACHIEVEMENT_ID_GATHER_CASH_10000"; // Bank Roll
	public const string achievement_gather_cash_50000 = "ACHIEVEMENT_ID_GATHER_CASH_50000"; // Queen Of The Bakery
	public const string achievement_unlock_car_2 = "ACHIEVEMENT_ID_UNLOCK_CAR_2"; // Bentley
	public const string achievement_unlock_car_4 = "ACHIEVEMENT_ID_UNLOCK_CAR_4"; // Maserati
	public const string achievement_unlock_car_6 = "ACHIEVEMENT_ID_UNLOCK_CAR_6"; // Bugatti
	public const string achievement_unlock_car_8 = "ACHIEVEMENT_ID_UNLOCK_CAR_8"; // Dodge
	public const string achievement_win_knockout = "ACHIEVEMENT_ID_WIN_KNOCKOUT"; // Last Man Standing
	public const string achievement_unlock_map_3 = "ACHIEVEMENT_ID_UNLOCK_MAP_3"; // Soul Survivor
	public const string achievement_unlock_map_5 = "ACHIEVEMENT_ID_UNLOCK_MAP_5"; // The Boss
	public const string leaderboard_cash = "LEADERBOARD_ID_CASH"; // Cash
}
