// Stand-in for the ad SDK's AdController: no ad service is reached here. It shows no ad and
// prints each request.
using System;

public static class AdController
{
	public const int TYPE_DISPLAY = 1;

	public static void initAdWithSectionId(string sectionId, int type)
	{
		Console.WriteLine("Ad section " + sectionId + ", type " + type);
	}

	public static void loadAd() { Console.WriteLine("Ad requested; none shown"); }
}
