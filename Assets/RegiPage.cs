/*
 * Draws a sign-up form at scaled positions and checks it when the offer button is pressed. Each
 * failed check raises its own flag and sets popup_or_not to 1, which disables the form and opens a
 * window; the window's OK button clears every flag. The QRCode scene loads only when no flag is
 * set. The entered values are static, so they can still be read after the scene changes. The city
 * comes from a separate picker object that this script shows, reads and hides.
 */
using UnityEngine;
using System.Text.RegularExpressions;
public class RegiPage : MonoBehaviour {
	public Texture back_bg;
	public static string name = string.Empty;
	public static string mobileno=string.Empty;
	public static string city=string.Empty;
	public static string email=string.Empty;
	public Texture2D aTexture,toggleFemaletext,toggleMaleText;
	public GUIStyle OfferStyle,nameStyle,Mobilestyle,emailstyle,cityStyle,popupskin,
	popstyle,okStyle,validStyle,mainmenuStyle,selectCityStyle,togglestyle,
		toogleMaleStyle,toggleFemaleStyle,doneStyle,tipsStyle;
	public bool toggleBoolmale,toggleBoolFemale;
	public static bool winflag;
	public static bool cityClicked=false;
	public bool name_check, gender_check, mobile_check, city_check, Email_check,win_check,winTrue,done_check;
	/// <summary>
	/// True once the number-pad keyboard has been opened for the mobile field; focusing name,
	/// e-mail or city sets it false, so the next focus on the mobile field opens the keyboard
	/// again.
	/// </summary>
	public bool valueMo;
	public int moLength;
	private char[] arr = new char[20];
	public GameObject pickerVerticalCountries;
	
	
	public Vector2 scrollPosition = Vector2.zero;
	
	public int xxx = 364;
	public int yyy = 673;
	int ypos = 32;
	
	string UDID;
	
	string stringtoPass;
	
	public iPhoneKeyboard keyboard;
	public bool nameTool;
	public bool moTool;
	public bool emailtool;
	public bool tt;
	bool GenderSelectedOnce;
	
	
	/// <summary>
	/// Holds 1 while the error window is open; controls drawn outside that window are then
	/// disabled.
	/// </summary>
	int popup_or_not = 0;
	
	public bool email_ok_not;
	
	// Use this for initialization
	void Start () {
		
		
		UDID=	SystemInfo.deviceUniqueIdentifier;
		// A placeholder; the offer button treats a city still equal to Select as not chosen.
		city="Select";
	}
	void Update()
	{
		
		// While the picker is open, dragging the first touch moves scrollPosition vertically by
		// the touch delta.
		if(cityClicked==true)
		{
			if( iPhoneInput.touchCount > 0)
			{
				
				iPhoneTouch tempTouch= iPhoneInput.touches[0];
				if( tempTouch.phase == iPhoneTouchPhase.Moved)
					scrollPosition.y += tempTouch.deltaPosition.y;
			}	
		}
		
		
	}
	void OnGUI()
	{
		if(GUI.GetNameOfFocusedControl()=="city")
		{
			print("city label Focus");
			valueMo=false;
		}
		
		GUIPickerView pickerViewScript =(GUIPickerView) pickerVerticalCountries.GetComponent(typeof(GUIPickerView));
		
		int cityIndex =pickerViewScript.pickerParams[0].selectedIndexReadOnly;
		string cityString =pickerViewScript.pickerParams[0].column[cityIndex];
		
		
		
		// While the number keyboard is active, the mobile text is also filtered and cut here,
		// before its field is drawn.
		if(valueMo==true){
			mobileno=Regex.Replace(mobileno, @"[^0-9 ]", string.Empty);
			
			
			
			moLength=mobileno.Length;
			if(moLength>10){
				
				mobileno=mobileno.Substring(0,10);
			}
		}
		if(popup_or_not==1){
			
			GUI.enabled=false;
			
			
		}
		else{
			
			
			
			GUI.enabled=true;
			
		}
		
		GUI.SetNextControlName("name");
		name = GUI.TextField(ScaleRect.scaledRect(365,297,300,42),name, nameStyle);
		// Drops every character except letters, digits, underscore and space; digits survive here
		// and are rejected later by the offer button.
		name=Regex.Replace(name, @"[^a-zA-Z0-9_ ]", string.Empty);
		
		if(name.Length<1 && nameTool==false)
		{
			
				GUI.Label(ScaleRect.scaledRect(364,310,300,200),"Enter Name",tipsStyle);
		}
		
		if(mobileno.Length<1 && moTool==false)
		{
			GUI.Label(ScaleRect.scaledRect(364,471,300,200),"Enter Mobile no.",tipsStyle);
		}
		
		if(email.Length<1 && emailtool==false)
		{
			GUI.Label(ScaleRect.scaledRect(364,552,300,200),"Enter Email ID ",tipsStyle);
		}
		
		print(name.Length);
		if(GUI.GetNameOfFocusedControl()=="name")
		{
			nameTool=true;
			print("Name Focus");
			valueMo=false;
			// Beyond 19 characters the text is anchored right, so the end being typed stays
			// visible.
			if(name.Length>19){
				nameStyle.alignment=TextAnchor.LowerRight;
			}
			else{
				nameStyle.alignment=TextAnchor.LowerLeft;
			}
		}
		
		else
		{
			nameTool=false;
		}
		
		// Once either toggle has been on, GenderSelectedOnce stays true and the code below keeps
		// exactly one toggle on: turning one on clears the other, and neither can be switched off
		// directly.
		if(toggleBoolFemale==true || toggleBoolmale==true)
		{
			GenderSelectedOnce=true;
			
		}
		
		
		toggleBoolmale=GUI.Toggle(ScaleRect.scaledRect(365,383,30f,32f), toggleBoolmale,string.Empty, toogleMaleStyle);
		if(GenderSelectedOnce==true && toggleBoolFemale==false)
		{
			toggleBoolmale=true;
		}
		
		if(toggleBoolmale==true)
		{
		
			toggleBoolFemale=false;
			
			toggleFemaleStyle.onNormal.background=toggleFemaletext;
			toogleMaleStyle.onNormal.background=toggleMaleText;
		}
		
		toggleBoolFemale=GUI.Toggle(ScaleRect.scaledRect(521,383,30f,32f), toggleBoolFemale,string.Empty, toggleFemaleStyle);
		if(GenderSelectedOnce==true && toggleBoolmale==false)
		{
			toggleBoolFemale=true;
		}
		if(toggleBoolFemale==true)
		{
			
			toggleBoolmale=false;
			
			toogleMaleStyle.onNormal.background=toggleMaleText;
			toggleFemaleStyle.onNormal.background=toggleFemaletext;
		}
		
		
		GUI.SetNextControlName("mobileno");
		mobileno = GUI.TextField(ScaleRect.scaledRect(365,460,300,42),mobileno, Mobilestyle);
		
		// Keeps digits and spaces, then cuts the text to ten characters: for example, 98 765 43210
		// becomes 98 765 432, which still fails the offer button because of its spaces.
		mobileno=Regex.Replace(mobileno, @"[^0-9 ]", string.Empty);
		
		
		
		moLength=mobileno.Length;
		
		if(moLength>10){
			
			mobileno=mobileno.Substring(0,10);
		}
		if(GUI.GetNameOfFocusedControl()=="mobileno")
		{
			moTool=true;
			if(valueMo == false){
				keyboard =iPhoneKeyboard.Open(mobileno,iPhoneKeyboardType.NumberPad, false,false,false,false,"Enter Mobileno");
				valueMo=true;
			}
		}
		else
		{
			moTool=false;
		}
		
		
		if(GUI.GetNameOfFocusedControl()=="mobileno")
		{
			print("mobile Focus");
			
			if(mobileno.Length>19){
				Mobilestyle.alignment=TextAnchor.LowerRight;
			}
			else{
				Mobilestyle.alignment=TextAnchor.LowerLeft;
			}
			
		}
		
		
		GUI.SetNextControlName("email");
		email = GUI.TextField(ScaleRect.scaledRect(365,541,300,42),email, emailstyle);
		
		
		if(GUI.GetNameOfFocusedControl()=="email")
		{
			emailtool=true;
			print("email Focus");
			valueMo=false;
			
			if(email.Length>19){
				emailstyle.alignment=TextAnchor.LowerRight;
			}
			else{
				emailstyle.alignment=TextAnchor.LowerLeft;
			}
		}
		else
		{
			emailtool=false;
		}
		
		
		
		GUI.SetNextControlName("city");
		GUI.Label(ScaleRect.scaledRect(365,625,300,42),city,cityStyle);
		
		
		// An invisible button over the city label opens the picker and clears the picker's set
		// flag, so an earlier confirmation does not close it at once.
		if(GUI.Button(ScaleRect.scaledRect(365,624,300,42), string.Empty, GUIStyle.none))
		{
			
			GUI.FocusControl("city");
			
			cityClicked=!cityClicked;
			cityClicked=true;
			GUIPickerView.setClicked=false;		
			
		}
		
		// While the picker is open, the city copies its selected entry on each GUI call and the
		// picker object is placed at x 356.
		if(cityClicked==true){
			
			done_check=true;
			
			city=string.Empty+cityString;
			GameObject.Find("VerticalPickerWithIcons").GetComponent<GUIPickerView>().positionAndSize.x=356;
			
		
		}
		
		
		// The picker reports a confirmed choice through setClicked, which closes it and moves it
		// to x 1000.
		if(GUIPickerView.setClicked==true)
		{
			cityClicked=false;
			
			GameObject.Find("VerticalPickerWithIcons").GetComponent<GUIPickerView>().positionAndSize.x=1000;
			
			done_check=false;
			
			
		}
		
		
		// Enabled again so the error window stays usable; the offer button below is disabled again
		// while the window is open.
		GUI.enabled=true;
		if(popup_or_not==1){
			
			GUI.Window(0,ScaleRect.scaledRect(150,400,489,300),winfun,string.Empty,popupskin);
			winTrue=true;
		}
		
		
		if(popup_or_not==1){
			
			GUI.enabled=false;
			
			
		}
		else{
			
			
			
			GUI.enabled=true;
			
		}
		
		if(GUI.Button(ScaleRect.scaledRect(250,850,328f,59f), string.Empty, OfferStyle))
		{
			
			
			
			
			// Any digit in the name, or an empty name, marks it invalid.
			for(int i=0;i< name.Length;i++)
			{
				if(name[i] == '0' || name[i] == '1' || name[i] == '2' || name[i] == '3' || name[i] == '4' || name[i]=='5' || name[i]=='6' || name[i]=='7' || name[i]=='8' || name[i]=='9')
				{	
					name_check = true;	
				}
			}
			if(name == string.Empty)
			{
				name_check = true;
			}
			
			if( toggleBoolmale == false)
			{
				if( toggleBoolFemale == false)
				{
					gender_check = true;
				}
			}
			
			
			// Exactly ten characters, all of them digits, are required; a space within the ten
			// fails the loop.
			if( mobileno.Length != 10 )
			{
				mobile_check = true;
			}
			
			else
			{
				for( int i=0; i<mobileno.Length; i++)
				{
					if (mobileno[i].ToString().Contains("0") || mobileno[i].ToString().Contains("1") || mobileno[i].ToString().Contains("2") || mobileno[i].ToString().Contains("3") || mobileno[i].ToString().Contains("4") || mobileno[i].ToString().Contains("5") || mobileno[i].ToString().Contains("6") || mobileno[i].ToString().Contains("7") || mobileno[i].ToString().Contains("8") || mobileno[i].ToString().Contains("9"))
					{
						continue;
					}
					else
					{
						mobile_check = true;
						break;
					}
				}
			}
			
			email_ok_not=false;
			for(int i=0;i<email.Length;i++)
			{
				if(email[0].ToString()!="@")
				{
					if(email[i].ToString().Contains("@"))
					{
						for(int j=i+3;j<email.Length;j++)
						{
							if(email[j].ToString().Contains("."))
							{
								email_ok_not=true;
							}
						}
					}
				}
			}
			if(email_ok_not==false)
			{
				Email_check=true;
			}
			
			if(city == "Select")
			{
				city_check=true;
			}
			
			
			// Any raised flag opens the error window instead of loading the next scene.
			if(name_check == true || mobile_check == true || city_check == true ||gender_check == true ||Email_check == true )
			{
				popup_or_not=1;
			}
			else
			{
				Application.LoadLevel("QRCode");
				
			}
			
			
		}
		
		GUI.enabled=true;
		
	}
	
	void winfun(int i)
	{
		
		
		ypos=120;
		
		// Only the first failing check is shown, in the order name, gender, mobile, e-mail, city.
		if(name_check==true)
		{
			GUI.Label(ScaleRect.scaledRect(85,ypos,350,60),"Please Enter Valid Name.",validStyle);
			ypos+=50;
		}
		else if(gender_check==true)
		{
			GUI.Label(ScaleRect.scaledRect(95,ypos,350,80),"Please Select Gender.",validStyle);
			ypos+=50;
		}
		else if(mobile_check==true)
		{
			GUI.Label(ScaleRect.scaledRect(70,ypos,380,80),"Please Enter Valid Mobile No.",validStyle);
			ypos+=50;
		}
		else if(Email_check==true)
		{
			GUI.Label(ScaleRect.scaledRect(85,ypos,350,60),"Please Enter Valid Email.",validStyle);
			ypos+=50;
		}
		else if(city_check==true)
		{
			GUI.Label(ScaleRect.scaledRect(122,ypos,350,60),"Please Select City.",validStyle);
		}
		
		
		// OK clears all flags and closes the window, so the next press of the offer button checks
		// the form from scratch.
		if(GUI.Button(ScaleRect.scaledRect(185,194,94,60), string.Empty, okStyle))
		{
			
			name_check=false;
			city_check=false;
			gender_check=false;
			mobile_check=false;			
			Email_check=false;
			popup_or_not=0;
		}
	}
}
