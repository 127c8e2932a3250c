/*
 * Keeps the first music object alive across scene loads; later copies destroy themselves and leave
 * the survivor in the static fields.
 */
using UnityEngine;

public class MusicObjSound : MonoBehaviour {
	public static Transform MusicObj;
	public static MusicObjSound current;
	// Use this for initialization
	void Start () {
		if(current!=null && current!=this)
		{
			Destroy(this.gameObject);
		}
		else
		{
			
			DontDestroyOnLoad(this.gameObject);
			
			current=this;
			
			MusicObj=this.transform;
		}	
	
	}
}
