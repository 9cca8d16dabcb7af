// Stand-in for Unity Ads: nothing is shown; an ad is ready once the service is initialised with a
// game id, and each call prints what was asked of it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		public static bool isSupported { get { return true; } }
		public static void Initialize(string id) { gameId = id; Engine.Log("ad: unity ads initialised " + id); }
		public static bool IsReady() { return !string.IsNullOrEmpty(gameId); }
		public static void Show() { Engine.Log("ad: unity ad shown"); }
	}
}
