// Stand-in for the Android permissions plug-in and the phone's dialog, where the player grants each permission asked.
using System;
using System.Collections.Generic;

public class AndroidPermissionCallback
{
	public Action<string> granted;
	public AndroidPermissionCallback(Action<string> granted, Action<string> denied) => this.granted = granted;
}

public static class AndroidPermissionsManager
{
	public static HashSet<string> Granted = new();
	public static bool IsPermissionGranted(string name) => Granted.Contains(name);
	public static void RequestPermission(string[] names, AndroidPermissionCallback callback)
	{
		foreach (var name in names)
		{
			Granted.Add(name);
			callback.granted(name);
		}
	}
}
