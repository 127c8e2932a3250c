/*
 * Wraps one Java object that init creates and forwards each call to it through Unity's Java
 * bridge. Every member shares the static gg_jc, so the init coroutine has to run before any
 * property or method is used. Progress stops querying Java once it has seen 100 and then keeps
 * returning that cached value.
 */
using System;
using UnityEngine;

namespace CalraTra.Platform
{
    public class NativeWrapper
    {
        public delegate void Callback(string value);

		static AndroidJavaObject gg_jc;
		private static int _progress;
		private static Callback _on_download;

		/// <summary>
		/// Sent to the Java object during init, so changing it later does not reach the
		/// already-created object.
		/// </summary>
		public static string gameObjectName = "CalraTraRootObject";

		/// <summary>
		/// Builds the Java object, calls its init, then yields once, so the coroutine finishes on
		/// the next frame with on_init given the active theme. on_download is kept for Progress.
		/// </summary>
		public static System.Collections.IEnumerator init (string game_id, string[] units, Callback on_init, Callback on_download)
		{
			UnityEngine.Debug.Log ("Andorid-Wrapper 41");

			_on_download = on_download;
			gg_jc = new AndroidJavaObject ("com.calratra.android.unity.CalraTra");
			gg_jc.Call("init", gameObjectName, game_id, units);

			yield return null;
			if (on_init != null) on_init (ActiveTheme);
		}


		//when download status is update, on_download gets the new progress
		public static int Progress {
			get { 
				//android can not set values when 
				//download is done
				if(_progress < 100){
					int progress = _progress;
					_progress =(int)gg_jc.Call<float>("getProgress");
					if (_progress != progress && _on_download != null) _on_download (_progress.ToString ());
				}

				return _progress;
			}
		}

		public static string ActivePath {
			get { 
				return gg_jc.Call<string>("getActivePath");
			}
		}


		public static string ActiveTheme {
			get { 
				return gg_jc.Call<string>("activeTheme");
			}
		}

		public static string NewTheme {
			get { 
				return gg_jc.Call<string>("newTheme");
			}
		}

		public static void Dispose(){
		}

		public static void CancelDownload(){
			gg_jc.Call("cancelDownload");
		}

		/**
		 * checks if update is force
		*/
		public static bool isForced{
			get { 
				int f = gg_jc.Call<int> ("isForceUpdate");
				// Only 1 counts as forced; any other value, such as 0 or 2, gives false.
				if (f == 1) {
					return true;
				} else {
					return false;
				}
			}
		}
			
		public static bool isSupport {
			get { 
					return true;
			}
		}

		public static void fetchHeadAd(string unit_id){
			UnityEngine.Debug.Log (string.Format("Andorid-Wrapper fetchHeadAd - {0}", unit_id));

			// This check only logs; execution still reaches the Call below.
			if (gg_jc == null) {
				UnityEngine.Debug.LogError ("gg_jc is null");
			}

			gg_jc.Call("fetchHeadAd", unit_id);
		}

		public static void fetchHeadAd(string unit_id, int x, int y){
			UnityEngine.Debug.Log (string.Format("Andorid-Wrapper fetchHeadAd - {0} {1} {2}", unit_id, x, y));

			if (gg_jc == null) {
				UnityEngine.Debug.LogError ("gg_jc is null");
			}

			// Passing three arguments selects the Java fetchHeadAd overload that takes a position.
			gg_jc.Call("fetchHeadAd", unit_id, x, y);
		}

		public static void removeHeadAd(string unit_id){
			UnityEngine.Debug.Log (string.Format("Andorid-Wrapper removeHeadAd - {0}", unit_id));

			if (gg_jc == null) {
				UnityEngine.Debug.LogError ("gg_jc is null");
			}

			gg_jc.Call("removeHeadAd", unit_id);
		}

		public static void onStartEvent(){
			UnityEngine.Debug.Log ("Andorid-Wrapper onStartEvent");

			if (gg_jc == null) {
				UnityEngine.Debug.LogError ("gg_jc is null");
			}

			gg_jc.Call("onStartEvent");
		}

		public static void onDestroyEvent(){
			UnityEngine.Debug.Log ("Andorid-Wrapper onDestroyEvent");

			if (gg_jc == null) {
				UnityEngine.Debug.LogError ("gg_jc is null");
			}

			gg_jc.Call("onDestroyEvent");
		}
    }
}
