/*
 * Computes sprite-sheet frame offsets with the same timing and cell math as the loading overlay,
 * but draws nothing itself. Start takes the sheet as colCount by rowCount cells of DisplayCordSprite's
 * size and picks randomCounter. While PlayAnimation is true, each Update adds the frame's time to a
 * static timer that all instances share and recomputes the frame offset.
 */
using UnityEngine;

public class IGameCollectBonus : MonoBehaviour {

	int totalcell;

	float width;
	float height;
	
	int index;

	static int randomCounter;
	
	
	static float waitTime;
	
	
	
	public int rowCount = 1;
	
	
	public int colCount = 1;
	
	public Rect DisplayCordSprite = new Rect(0, 0, 100, 100);
	
	public int framePerSeconds = 10;
	
	
	
	Vector2 size = new Vector2();
	Vector2 offset = new Vector2();
	
	Vector2 scaleFactor = new Vector2();
	
	
	
	public bool PlayAnimation=true;

	// Use this for initialization
	void Start () {
	
	 totalcell = rowCount * colCount;
	 width = DisplayCordSprite.width * colCount;
	 height = DisplayCordSprite.height * rowCount;
        
        
        size = new Vector2((width / colCount), (height / rowCount));
        
        scaleFactor = new Vector2((DisplayCordSprite.width / size.x), (DisplayCordSprite.height / size.y));
        
        width *= scaleFactor.x;
        
        height *= scaleFactor.y;
        
        size.x = size.x * scaleFactor.x;
        
        size.y = size.y * scaleFactor.y;


		 // Integer Random.Range excludes its maximum, so the value falls between 225 and 249.
		 randomCounter=Random.Range(225,250);

	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayAnimation==true){
         
			waitTime += Time.deltaTime;
        
			LoadingSpritePlay();
		}
	}

	void LoadingSpritePlay()
	{
		   index = ((int)(waitTime * framePerSeconds) % (rowCount * colCount));
                      
           index = index % totalcell; 
        
        
           offset.x = (index % colCount) * -size.x;
        
           offset.y = (index / colCount) * -size.y;
	}


}
