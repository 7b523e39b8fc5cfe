using System;
using UnityEngine;

/// <summary>
/// Store links, built from the build's identifier and company name.
/// </summary>
public static class GameUtilities
{
	public static void rateUsLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}

	public static void moreAppsLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=" + Uri.EscapeDataString(Application.companyName));
	}
}
