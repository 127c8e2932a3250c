// Stand-in for the Facebook SDK's InteractiveConsole: no sign-in service is reached; init only
// prints, and nobody is signed in.
using UnityEngine;

public class InteractiveConsole
{
	public static readonly InteractiveConsole SharedInstance = new InteractiveConsole();
	public static bool dissablefb;

	public void CallFBInit ()
	{
		Debug.Log("Facebook: init (stand-in: not signed in)");
	}
}
