// Stand-in for the TeldetixAli ad banner service: shows no ad, prints which banner the game asked for.
using System;

public static class TeldetixAli {

	public enum TeldetixAdPostion { Top_Center, BOTTOM_RIGHT }

	public static void ShowAddBanner (TeldetixAdPostion position) {
		Console.WriteLine ("banner TeldetixAli " + position);
	}
}
