// Stand-in for the ad manager plug-in (AdManager): no ad network here, each call prints what was asked.
using System;

public class AdManager
{
	public static readonly AdManager instance = new AdManager();

	public void ShowAdBanner(bool show) { Console.WriteLine("[ad] banner " + (show ? "on" : "off")); }

	public void SetDirectTap(bool show, int size, int count, string orientation, string position)
	{
		Console.WriteLine("[ad] DirectTap " + (show ? "on" : "off") + " " + size + " " + count + " " + orientation + " " + position);
	}

	public void SetFelloState(bool show) { Console.WriteLine("[ad] Fello " + (show ? "on" : "off")); }
}
