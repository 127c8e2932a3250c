// Stand-in for the Flurry analytics plug-in: no analytics service is reached; it keeps the
// events of the open session and prints each call.
using System.Collections.Generic;
using UnityEngine;

public class FlurryAndroid
{
	public static readonly List<string> events = new List<string>();

	public static void onStartSession (string apiKey, bool enableLogging, bool enableCrashReporting)
	{
		events.Clear();
		Debug.Log("Flurry: session started");
	}

	public static void logEvent (string eventName)
	{
		events.Add(eventName);
		Debug.Log("Flurry: event " + eventName);
	}

	public static void onEndSession ()
	{
		Debug.Log("Flurry: session ended with events: " + string.Join(", ", events));
	}
}
