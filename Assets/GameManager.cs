/*
 * Keeps one instance alive across scene loads and fills two static texture lists once. The first
 * instance to run Start claims the static field, loads the textures and survives scene changes.
 * Later copies destroy themselves, so the lists are not filled again.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour 
{
	public static GameManager gameManager;

	public static List<Texture2D> textures = new List<Texture2D>();
	public static List<Texture2D> textures1 = new List<Texture2D>();
	private bool loadMenu;

	//  Start is called before the first frame update
	void Start () 
	{   
		if (gameManager == null){
			gameManager = this;
			LoadTexture ();
			DontDestroyOnLoad(gameManager);
			// Runs only for the first instance, so Notnow is reset to 0 once per launch.
			PlayerPrefs.SetInt("Notnow", 0);
		}
		else
			Destroy (gameObject);
		
		Debug.Log (Application.persistentDataPath);
	}	


	void LoadTexture()
	{
		// Order sets the indices, sweet_strike at 0 through superb at 4; Resources.Load returns
		// null for a missing path, which leaves a null entry rather than shifting later indices.
		textures.Add(Resources.Load ("PNG NEW BEER/Shots/sweet_strike") as Texture2D);
		textures.Add(Resources.Load ("PNG NEW BEER/Shots/Wonderful") as Texture2D);
		textures.Add(Resources.Load ("PNG NEW BEER/Shots/fantastic") as Texture2D);
		textures.Add(Resources.Load ("PNG NEW BEER/Shots/perfect_shot") as Texture2D);
		textures.Add(Resources.Load ("PNG NEW BEER/Shots/superb") as Texture2D);
		
		textures1.Add (Resources.Load ("PNG NEW BEER/Shots/combo_X2") as Texture2D);
	}
}
