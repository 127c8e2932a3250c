// Stand-in for the Java side of com.calratra.android.unity.CalraTra, the Android plug-in that
// NativeWrapper drives through the Java bridge: it prints and keeps what it is told and answers
// from what it keeps. The download state (progress, paths, themes, forced update) is set by
// whoever plays the Java side.
using System.Collections.Generic;
using UnityEngine;

namespace com.calratra.android.unity
{
	public class CalraTra
	{
		public static CalraTra current;
		public string gameObjectName, gameId;
		public string[] units;
		public float progress;
		public int progressAsked;
		public string activePath = string.Empty, theme = string.Empty, nextTheme = string.Empty;
		public int forceUpdate;
		public bool cancelled, started;
		public readonly List<string> headAds = new List<string>();

		public CalraTra ()
		{
			current = this;
		}

		static void Told (string call)
		{
			Debug.Log("java CalraTra." + call);
		}

		public void init (string gameObjectName, string gameId, string[] units)
		{
			this.gameObjectName = gameObjectName;
			this.gameId = gameId;
			this.units = units;
			Told(string.Format("init({0}, {1}, [{2}])", gameObjectName, gameId, string.Join(", ", units)));
		}

		public float getProgress ()
		{
			progressAsked++;
			return progress;
		}

		public string getActivePath () { return activePath; }
		public string activeTheme () { return theme; }
		public string newTheme () { return nextTheme; }
		public int isForceUpdate () { return forceUpdate; }

		public void cancelDownload ()
		{
			cancelled = true;
			Told("cancelDownload()");
		}

		public void fetchHeadAd (string unitId)
		{
			headAds.Add(unitId);
			Told("fetchHeadAd(" + unitId + ")");
		}

		public void fetchHeadAd (string unitId, int x, int y)
		{
			headAds.Add(unitId);
			Told(string.Format("fetchHeadAd({0}, {1}, {2})", unitId, x, y));
		}

		public void removeHeadAd (string unitId)
		{
			headAds.Remove(unitId);
			Told("removeHeadAd(" + unitId + ")");
		}

		public void onStartEvent ()
		{
			started = true;
			Told("onStartEvent()");
		}

		public void onDestroyEvent ()
		{
			started = false;
			Told("onDestroyEvent()");
		}
	}
}
