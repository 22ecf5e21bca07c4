// A plain stand-in of the share service: nothing is posted, it prints what would be shared.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL (string text, string url)
	{
		Debug.Log ("share: " + text + " " + url);
	}
}
