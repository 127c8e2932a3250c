using UnityEngine;

public class maintable : MonoBehaviour {
	
	public Transform cupPrefeb;
	
	private int count ;
	private int count1;
	

	// Use this for initialization
	void Start () {
		
		BallFireScript.ball_Counter=0;
	
		cupcollider.guirenderer =false;
		cupcollider.ballDestroy_count=0;
		cupcollider.consecutive_balls=0;
		cupcollider.collision_detected= false ;
		
		Timmer.startTime =Time.time;
		Timmer.wintime =0;
		Timmer.timmer_flag = true ;
		
		switch(challange.levelno)
		{
		case 1:
				Instantiate(cupPrefeb,new Vector3((float)-0.4752307,(float)1,(float)-36),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0.396,(float)1,(float)-37.8),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1.5,(float)1,(float)-37.8),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 2:
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-36.1),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0.9016035,(float)1,(float)-37.97),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-0.94,(float)1,(float)-37.97),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1.84,(float)1,(float)-39.76757),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-0.07,(float)1,(float)-39.68839),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.01,(float)1,(float)-39.70036),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 3:
				Instantiate(cupPrefeb,new Vector3((float)-1,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.85,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-3.640972,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1.758172,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0.1280285,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.014170,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)3.889292,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.85,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 4:
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-36.04),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-38),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1.9,(float)1,(float)-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1.9,(float)1,(float)-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)3.5,(float)1,(float)-38.23),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-3.5,(float)1,(float)-38.23),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-5,(float)1,(float)-39.62),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)5,(float)1,(float)-39.62),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 5:
				Instantiate(cupPrefeb,new Vector3((float)-2.5,(float)1,(float)-39.27),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.5,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.5,(float)1,(float)-34.3),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-39.27),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-34.3),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.5,(float)1,(float)-39.27),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.5,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.5,(float)1,(float)-34.3),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 6:
				Instantiate(cupPrefeb,new Vector3((float)-4,(float)1,(float)-38.9),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2,(float)1,(float)-36.8),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4,(float)1,(float)-34.67),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4,(float)1,(float)-34.67),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4,(float)1,(float)-38.9),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2,(float)1,(float)-36.8),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 7:
				Instantiate(cupPrefeb,new Vector3((float)-4.8,(float)1,(float)-38.56),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4.8,(float)1,(float)-38.56),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4.1,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4.1,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1.2,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1.2,(float)1,(float)-36.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.6,(float)1,(float)-35),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.51,(float)1,(float)-35),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-38.11),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 8:
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-33.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1,(float)1,(float)-35.2),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1,(float)1,(float)-35.2),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2,(float)1,(float)-37.07),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-37.07),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2,(float)1,(float)-37.07),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1,(float)1,(float)-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1,(float)1,(float)-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.98,(float)1,(float)-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.98,(float)1,(float)-39),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 9:
			float Tval1 = -39.7964f ;
			
			while(count<4)
			{
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)Tval1),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval1+=2;
				count++;
			}
				Instantiate(cupPrefeb,new Vector3((float)-6,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)6,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 10:
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4.9,(float)1,(float)-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4.9,(float)1,(float)-37),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)3.5,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)3.5,(float)1,(float)-35.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1.5,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1.5,(float)1,(float)-35.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1.5,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1.5,(float)1,(float)-35.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-3.5,(float)1,(float)-38.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-3.5,(float)1,(float)-35.5),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 11:
			float Tval2 = -6f ;
			
			while(count<6)
			{
				Instantiate(cupPrefeb,new Vector3((float)Tval2,(float)1,(float)-39.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)Tval2,(float)1,(float)-35.4),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval2+=2.5f;
				count++;
			}
				break;
		
		case 12:
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-33),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1,(float)1,(float)-34.7),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1,(float)1,(float)-34.7),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-36.45),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2,(float)1,(float)-36.45),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2,(float)1,(float)-36.45),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-3,(float)1,(float)-38.2),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-1,(float)1,(float)-38.2),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)3,(float)1,(float)-38.2),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1,(float)1,(float)-38.2),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4.38,(float)1,(float)-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.3,(float)1,(float)-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.3,(float)1,(float)-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4.38,(float)1,(float)-40),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 13:
			float Tval3 = -2.5f ;
			
			while(count<4)
			{
				Instantiate(cupPrefeb,new Vector3((float)Tval3,(float)1,(float)-39.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)Tval3,(float)1,(float)-36.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)Tval3,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval3+=2;
				count++;
			}
				Instantiate(cupPrefeb,new Vector3((float)-3.95,(float)1,(float)-38.32),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-3.95,(float)1,(float)-35.3),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)5,(float)1,(float)-38.32),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)5,(float)1,(float)-35.3),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 14:
			float Tval4 = -39.7964f ;
			
			while(count<4)
			{
				Instantiate(cupPrefeb,new Vector3((float)0,(float)1,(float)Tval4),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tval4+=2;
				count++;
			}
				Instantiate(cupPrefeb,new Vector3((float)-1.984012,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4.211792,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-6.32,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)1.909209,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4.384101,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)6.736421,(float)1,(float)-33.7964),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-2.503416,(float)1,(float)-39.6893),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-4.093953,(float)1,(float)-37.96148),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)-5.747482,(float)1,(float)-35.87523),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)2.688789,(float)1,(float)-39.6893),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)4.11916,(float)1,(float)-37.96148),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Instantiate(cupPrefeb,new Vector3((float)5.666575,(float)1,(float)-35.87523),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		case 15:
			float Tx1 = -5.029512f ;
			float Tz1 = -39.46344f ;
			
			while(count<7)
			{
				Instantiate(cupPrefeb,new Vector3((float)Tx1,(float)1,(float)Tz1),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				Tx1+=(float)1.673103f;
				Tz1+=(float)1.78936f;
				count++;
			}
			
			Instantiate(cupPrefeb,new Vector3((float)4.99507,(float)1,(float)-39.45815),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3((float)3.321967,(float)1,(float)-37.66879),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3((float)1.698736,(float)1,(float)-35.93888),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			
			Instantiate(cupPrefeb,new Vector3((float)-1.509119,(float)1,(float)-32.52505),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3((float)-3.133938,(float)1,(float)-30.79324),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
			Instantiate(cupPrefeb,new Vector3((float)-4.504822,(float)1,(float)-28.96985),Quaternion.Euler(new Vector3(0f, 50f, 0f)));
				break;
		
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
	
	}
}
