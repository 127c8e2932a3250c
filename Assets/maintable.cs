/*
 * Sets up a round when the scene starts. It zeroes static counters and flags held on other classes
 * and records the current time on the timer class. It then reads a level number from another class
 * and clones one cup prefab at that level's fixed table positions. Levels 1 to 15 each have their
 * own layout: some are written out point by point, and some are built by short loops that step a
 * coordinate. Any other level number spawns nothing. All the work happens once in Start, and the
 * per-frame method is empty.
 */
using UnityEngine;

/// <summary>
/// Each instance of this component runs its own Start, so two instances in one scene would spawn
/// every layout twice on top of itself.
/// </summary>
public class maintable : MonoBehaviour {
	
	/// <summary>
	/// A public field that Unity serializes, so it is set in the Inspector; every cup in every
	/// layout is a clone of this one prefab.
	/// </summary>
	public Transform cupPrefeb;
	
	/// <summary>
	/// Loop counter for the stepped layouts in cases 9, 11, 13, 14 and 15. It relies on the field's
	/// default of 0, which holds because Start runs once and only one case runs.
	/// </summary>
	private int count ;
	private int count1;
	

	// Use this for initialization
	void Start () {
		
		// These are static fields, so they keep their values from an earlier round across scene
		// reloads; clearing them here, before any cup exists, stops old counts and flags from
		// carrying into this layout.
		BallFireScript.ball_Counter=0;
	
		cupcollider.guirenderer =false;
		cupcollider.ballDestroy_count=0;
		cupcollider.consecutive_balls=0;
		cupcollider.collision_detected= false ;
		
		// Time.time is seconds since the application started, so this gives the base from which
		// this round's elapsed time can be taken.
		Timmer.startTime =Time.time;
		Timmer.wintime =0;
		Timmer.timmer_flag = true ;
		
		// There is no default branch, so a level number outside 1 to 15 leaves the table empty
		// while the resets above still apply. Every cup below sits at height 1 with a 50 degree
		// turn about the vertical axis.
		switch(challange.levelno)
		{
		// Three cups in a triangle: one at z -36 in front of two at z -37.8.
		case 1:
				Instantiate(cupPrefeb,new Vector3(-0.4752307f,1,-36),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0.396f,1,-37.8f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1.5f,1,-37.8f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Six cups in rows of one, two and three, stepping back from z -36.1 to about -39.7.
		case 2:
				Instantiate(cupPrefeb,new Vector3(0,1,-36.1f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0.9016035f,1,-37.97f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-0.94f,1,-37.97f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1.84f,1,-39.76757f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-0.07f,1,-39.68839f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.01f,1,-39.70036f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Nine cups: four at z -36.5 and five at z -38.5, spaced about 1.88 apart from x -3.64 to
		// 3.89.
		case 3:
				Instantiate(cupPrefeb,new Vector3(-1,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.85f,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-3.640972f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1.758172f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0.1280285f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.014170f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(3.889292f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.85f,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Nine cups: three down the centre at z -36.04, -38 and -40, and mirrored pairs at x ±1.9,
		// ±3.5 and ±5 that move further back as they move out, giving a V.
		case 4:
				Instantiate(cupPrefeb,new Vector3(0,1,-36.04f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-38),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1.9f,1,-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1.9f,1,-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(3.5f,1,-38.23f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-3.5f,1,-38.23f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-5,1,-39.62f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(5,1,-39.62f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// A three by three grid with x at -2.5, 0 and 2.5 and z at -39.27, -36.7964 and -34.3.
		case 5:
				Instantiate(cupPrefeb,new Vector3(-2.5f,1,-39.27f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.5f,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.5f,1,-34.3f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-39.27f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-34.3f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.5f,1,-39.27f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.5f,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.5f,1,-34.3f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Nine cups: three columns of cups at x -4 and x 4, joined by a middle row at z about
		// -36.8 with x -2, 0 and 2.
		case 6:
				Instantiate(cupPrefeb,new Vector3(-4,1,-38.9f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2,1,-36.8f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4,1,-34.67f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4,1,-34.67f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4,1,-38.9f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2,1,-36.8f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Nine cups, mostly left and right pairs in three rows, with one centre cup at z -38.11.
		case 7:
				Instantiate(cupPrefeb,new Vector3(-4.8f,1,-38.56f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4.8f,1,-38.56f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4.1f,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4.1f,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1.2f,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1.2f,1,-36.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.6f,1,-35),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.51f,1,-35),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-38.11f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Ten cups in rows of one, two, three and four, from z -33.5 back to z -39.
		case 8:
				Instantiate(cupPrefeb,new Vector3(0,1,-33.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1,1,-35.2f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1,1,-35.2f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2,1,-37.07f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-37.07f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2,1,-37.07f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1,1,-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1,1,-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.98f,1,-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.98f,1,-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 9:
			// Four cups down x 0 at z -39.7964, -37.7964, -35.7964 and -33.7964. The last one lies
			// on the same row as the six cups below at x ±2, ±4 and ±6, giving a seven-cup row
			// across the front, ten cups in all.
			float Tval1 = -39.7964f ;
			
			while(count<4)
			{
				Instantiate(cupPrefeb,new Vector3(0,1,Tval1),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval1+=2;
				count++;
			}
				Instantiate(cupPrefeb,new Vector3(-6,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(6,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		// Eleven cups: a middle row at z -37 with x 0 and ±4.9, and pairs at x ±1.5 and ±3.5, each
		// placed at z -38.5 and z -35.5.
		case 10:
				Instantiate(cupPrefeb,new Vector3(0,1,-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4.9f,1,-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4.9f,1,-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(3.5f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(3.5f,1,-35.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1.5f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1.5f,1,-35.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1.5f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1.5f,1,-35.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-3.5f,1,-38.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-3.5f,1,-35.5f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 11:
			// Six steps of 2.5 in x take Tval2 through -6, -3.5, -1, 1.5, 4 and 6.5. Each step
			// places one cup on the back row and one on the front row, for twelve cups.
			float Tval2 = -6f ;
			
			while(count<6)
			{
				Instantiate(cupPrefeb,new Vector3(Tval2,1,-39.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(Tval2,1,-35.4f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval2+=2.5f;
				count++;
			}
				break;
		
		// Fifteen cups in rows of one to five, from z -33 back to z -40.
		case 12:
				Instantiate(cupPrefeb,new Vector3(0,1,-33),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1,1,-34.7f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1,1,-34.7f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-36.45f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2,1,-36.45f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2,1,-36.45f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-3,1,-38.2f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-1,1,-38.2f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(3,1,-38.2f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1,1,-38.2f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4.38f,1,-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.3f,1,-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(0,1,-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.3f,1,-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4.38f,1,-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 13:
			// Four steps of 2 in x take Tval3 through -2.5, -0.5, 1.5 and 3.5. Each step places
			// three cups, giving a four by three block of twelve; the four cups after the loop add
			// side cups at z -38.32 and -35.3.
			float Tval3 = -2.5f ;
			
			while(count<4)
			{
				Instantiate(cupPrefeb,new Vector3(Tval3,1,-39.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(Tval3,1,-36.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(Tval3,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval3+=2;
				count++;
			}
				Instantiate(cupPrefeb,new Vector3(-3.95f,1,-38.32f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-3.95f,1,-35.3f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(5,1,-38.32f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(5,1,-35.3f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 14:
			// Builds the same four-cup centre column as case 9, ending on the row at z -33.7964.
			// Six cups then widen that row, and six more form two slanted arms, for sixteen cups.
			float Tval4 = -39.7964f ;
			
			while(count<4)
			{
				Instantiate(cupPrefeb,new Vector3(0,1,Tval4),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval4+=2;
				count++;
			}
				Instantiate(cupPrefeb,new Vector3(-1.984012f,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4.211792f,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-6.32f,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(1.909209f,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4.384101f,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(6.736421f,1,-33.7964f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-2.503416f,1,-39.6893f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-4.093953f,1,-37.96148f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(-5.747482f,1,-35.87523f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(2.688789f,1,-39.6893f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(4.11916f,1,-37.96148f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3(5.666575f,1,-35.87523f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 15:
			// Seven steps of (1.673103, 1.78936) lay one diagonal. It runs from (-5.03, -39.46)
			// through (-0.01, -34.10) at count 3 to (5.01, -28.73) at count 6.
			float Tx1 = -5.029512f ;
			float Tz1 = -39.46344f ;
			
			while(count<7)
			{
				Instantiate(cupPrefeb,new Vector3(Tx1,1,Tz1),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tx1+=1.673103f;
				Tz1+=1.78936f;
				count++;
			}
			
			// These three run down the opposite diagonal, from the back right corner toward the
			// centre. They stop short of the crossing point, which the loop's fourth cup already
			// fills.
			Instantiate(cupPrefeb,new Vector3(4.99507f,1,-39.45815f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3(3.321967f,1,-37.66879f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3(1.698736f,1,-35.93888f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			
			// These continue that second diagonal on past the centre toward the front left,
			// completing a crossing of thirteen cups.
			Instantiate(cupPrefeb,new Vector3(-1.509119f,1,-32.52505f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3(-3.133938f,1,-30.79324f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3(-4.504822f,1,-28.96985f),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
	
	}
}
