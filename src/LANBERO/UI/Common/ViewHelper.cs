/*
 * Static helpers for Razor views that turn flags into CSS class names, pick a random background
 * class and choose a culture for formatting currency.
 */
using System.Collections.Generic;
using System.Globalization;

namespace LANBERO.UI.Common;

public static class ViewHelper
{
	/// <summary>
	/// Pool of twelve background classes that RandomBgColour draws from.
	/// </summary>
	private static List<string> BackgroundColours =
		new List<string> { "bg-purple", "bg-info", "bg-danger", "bg-blue", "bg-indigo", "bg-azure", "bg-orange", "bg-teal", "bg-light", "bg-dark", "bg-gray", "bg-secondary" };

	public static string ShouldHide(bool hide)
	{
		if (!hide)
		{
			return string.Empty;
		}

		return "d-none";
	}

	/// <summary>
	/// Only the exact, case-sensitive value "USD" gives en-US; every other value, null included,
	/// gives en-GB.
	/// </summary>
	public static CultureInfo GetCulture(string currency)
	{
		if (currency == "USD")
		{
			return new CultureInfo("en-US");
		}

		return new CultureInfo("en-GB");
	}

	public static string GetStatusIcon(bool status)
	{
		if (!status)
		{
			return "text-danger ni ni-cross-circle";
		}

		return "text-success ni ni-check-circle";
	}

	public static string GetStatusClass(bool status)
	{
		if (status)
		{
			return "text-dark";
		}

		return "text-danger";
	}

	public static string RandomBgColour()
	{
		// A new Random on each call; Next's upper bound is exclusive, so the index runs from 0 to
		// Count - 1.
		Random random = new Random();
		int randomIndex = random.Next(0, BackgroundColours.Count);
		return BackgroundColours[randomIndex];
	}
}
