// Stand-ins for the native alert and analytics plug-ins: each call prints a line.
using System;

public static class EtceteraAndroid
{
	public static void showAlert(string title, string message, string button) { Console.WriteLine("Alert: " + title + ": " + message + " [" + button + "]"); }
}

public static class FlurryAndroid
{
	public static void logEvent(string eventName, bool isTimed) { Console.WriteLine("Event: " + eventName); }
}
