/*
 * Plays a looping sprite-sheet animation over a full-screen notification background. It draws with
 * IMGUI in a fixed design resolution, and a GUI matrix scales that to the real screen. Start picks
 * the resolution from the screen width and scales the sheet so one cell fills a 57 by 57 box.
 * Update advances a timer and picks the frame, and OnGUI shows that cell by shifting the whole
 * sheet inside a clipping group. The timer, frame index and PlayAnimation are static, so all
 * instances share them and resetValue restarts them together.
 */
using UnityEngine;

public class IGVLoad : MonoBehaviour
{
	
	
	
	public Texture2D LoadingIGame;
	public int rowCount = 1;
	
	
	public int colCount = 1;
	
	public Rect DisplayCordSprite = new Rect(0, 0, 65, 57);
	
	public int framePerSeconds = 10;
	
	public Texture2D NotificationBG;
    
	public static bool PlayAnimation = true;
	public int depthOfGUI;
	int totalcell;
     
	Vector2 size = new Vector2();
	Vector2 offset = new Vector2();
	
	Vector2 scaleFactor = new Vector2();
    
	
	int FlickWidth;

    float Textwidth;
    float Textheight;

    float width;
    float height;

    static int index;
    static int Counter;
    static float waitTime;

// Use this for initialization
void Start() {

     resetValue();
  
    FlickWidth=Screen.width;
    takeResolution(FlickWidth);
    
  
    NotificationBG = Resources.Load("NotificationBG") as Texture2D;
    
    totalcell = rowCount * colCount;
    
    width = LoadingIGame.width;
    height = LoadingIGame.height;
    
    // Textwidth and Textheight must already be set by takeResolution, because the box's top-left
    // corner is placed at the centre of the design area.
    DisplayCordSprite = new Rect(Textwidth / 2, Textheight / 2, 57, 57);
    
   
    size = new Vector2((width / colCount), (height / rowCount));
    
    
    scaleFactor = new Vector2((DisplayCordSprite.width / size.x), (DisplayCordSprite.height / size.y));
    
    
    width *= scaleFactor.x;
    
    height *= scaleFactor.y;
    
    size.x = size.x * scaleFactor.x;
    
    size.y = size.y * scaleFactor.y;
    
   
   
}
	
	
	void takeResolution(float fliWidth)
    {
       
        // Widths 768 and 1536 both map to a 768 by 1024 design area, while 640 picks a height of
        // 960 or 1136 from the screen height; any other width draws at the screen's own size.
        switch (FlickWidth)
        {
            case 768:
                Textwidth = 768;
                Textheight = 1024;
                break;
            case 1536:
                Textwidth = 768;
                Textheight = 1024;
                break;
            case 640:
                Textwidth = 640;
                if (Screen.height == 960)
                {
                    Textheight = 960;
                }
                else
                {
                    Textheight = 1136;
                }
                break;
            case 320:
                Textwidth = 320;
                Textheight = 480;
                break;
            default:
                Textwidth = Screen.width;
                Textheight = Screen.height;
                break;


        }
        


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
		Counter++;	
           // The frame is the count of whole frames elapsed, modulo the cell count: with 8
           // columns, waitTime 0.95 and 10 fps give frame 9, which is column 1, row 1, so the
           // sheet shifts one cell left and one cell up.
           index = ((int)(waitTime * framePerSeconds) % (rowCount * colCount));
                      
           index = index % totalcell; 
        
        
           offset.x = (index % colCount) * -size.x;
        
           offset.y = (index / colCount) * -size.y;
	}
	void OnGUI()
	{
		
		GUI.depth=-35;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
		                           new Vector3((Screen.width/(Textwidth)), (Screen.height/(Textheight)), 1));
		
		
		GUI.DrawTexture(new Rect (0f, 0f, Textwidth,Textheight),NotificationBG);
		
		GUI.BeginGroup(DisplayCordSprite);
		GUI.DrawTexture(new Rect(offset.x, offset.y, width, height),LoadingIGame);
		
		GUI.EndGroup();
	}
	
	
	  public static void resetValue()
  	{
        waitTime=0;
  	    index=0;
        Counter=0;
  	}
	
	
	
}
