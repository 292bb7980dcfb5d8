// Stand-in for the Unity Ads service, which isn't reached from here: in the test mode that the game
// asks for, ads are ready once the service is initialised; interstitials are counted, and a rewarded
// video plays to its end.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		// Interstitial ads shown
		public static int shown;
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return isSupported && initialized;
		}

		public static bool IsReady(string placementId)
		{
			return IsReady();
		}

		public static void Show()
		{
			if (IsReady())
				shown++;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			if (IsReady(placementId))
				options.resultCallback(ShowResult.Finished);
		}
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public enum ShowResult
	{
		Finished
	}
}
