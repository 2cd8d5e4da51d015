// Stand-in for the Unity Ads plugin (UnityEngine.Advertisements). No video plays here: an
// initialized placement is always ready, and Show reports its result at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		[Flags]
		public enum DebugLevel { NONE = 0, ERROR = 1, WARNING = 2, INFO = 4, DEBUG = 8 }

		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static bool allowPrecache { get; set; }
		public static DebugLevel debugLevel { get; set; }

		// The result the next shown video reports; a test may ask for another.
		public static ShowResult nextResult = ShowResult.Finished;

		public static void Initialize(string appId, bool testMode)
		{
			if (!string.IsNullOrEmpty(appId)) isInitialized = true;
		}

		public static bool isReady(string zoneId) { return isInitialized; }

		public static void Show(string zoneId, ShowOptions options)
		{
			if (!isInitialized) return;
			if (options != null && options.resultCallback != null) options.resultCallback(nextResult);
		}

		internal static void Reset()
		{
			isInitialized = false;
			allowPrecache = false;
			debugLevel = DebugLevel.NONE;
			nextResult = ShowResult.Finished;
		}
	}
}
