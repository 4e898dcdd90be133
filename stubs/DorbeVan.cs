// Stand-in for the DorbeVan ad banner service: shows no ad, prints which banner the game asked for.
using System;

public static class DorbeVan {

	public enum TeldetixAdPostion { Bottom, BottomLeft, BottomRight }

	public static void ShowAddBanner (TeldetixAdPostion position) {
		Console.WriteLine ("banner DorbeVan " + position);
	}
}
