// Stand-in for the Unity Ads SDK: no ad network; ready once initialized.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;
		public static void Initialize(string gameId, bool testMode) { ready = true; }
		public static bool IsReady() => ready;
		public static void Show() { System.Console.WriteLine("Unity Ads video shows"); }
	}
}
