/*
 * Holds shared static strings, three identifiers and several tag names, readable from any script
 * without an instance of this component.
 */
using UnityEngine;

public class Constants : MonoBehaviour 
{
	public static string AppID = "YOUR_APP_ID";
	public static string InterstitialZoneID = "YOUR_INTERSTITIAL_ZONE_ID";
	public static string CurrencyZoneID = "YOUR_CURRENCY_ZONE_ID";
	public static string GameControllerTag = "GameController";
	public static string AsteroidConfigureTag = "Asteroid Configure";
	public static string AsteroidRequestTag = "Asteroid Request";
	public static string AsteroidPlayTag = "Asteroid Play";
	public static string RocketTag = "Rocket";
}
