using UnityEngine;

public class menu : MonoBehaviour {
	
	
	public GameObject helpdiaglogue;// assign this var as HelpDiaglogue
	public GameObject menubuttons;// assign this var as MenuButtons
	public GameObject quittexdialgue;// assign this var as quitdialogue
	public GameObject backbutton;   // assign this var as backbutton
	
	public GameObject musicon; // assign this var as soundonbtn
	public GameObject musicoff; // assign this var as soundoffbtn
	public GameObject helpscreen; // assign this var as help
	
	
	
	public int temp;
	public bool musictrue = true;
	
	// Use this for initialization
	void Start () {
		
		
	menubuttons.SetActive(true);
	quittexdialgue.SetActive(false);
	helpscreen.SetActive(false);
	helpdiaglogue.SetActive(false);
	backbutton.SetActive(false);
		
	musicon.SetActive(true);
	musicoff.SetActive(false);

		
		AdsManager.ShowBanner();
		
		AdsManager.ShowLeadboltInterstial();
		
		// temp starts from the saved "sound" preference (on when never saved); the level scene
		// may have left timeScale at 0, so it is set back here as the level's Starts do.
		temp=PlayerPrefs.GetInt("sound", 1);
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The back key (Escape on Android) always opens the quit dialog, even from the help
		// screen.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			quitdialogue();
		}
		
		
		// Update rewrites both sound buttons and the listener volume every frame from temp, so
		// temp alone decides sound state; values other than 0 and 1 leave things as they are.
		if(temp == 1)
		{
		musicon.SetActive(true);
		musicoff.SetActive(false);
			AudioListener.volume=1;
		}
		
		else if(temp == 0)
		{	
			musicon.SetActive(false);
			musicoff.SetActive(true);
			AudioListener.volume=0;
	
		}
		
		
	}
	
	
	public void helpcall()
	{
	helpscreen.SetActive(true);
	menubuttons.SetActive(false);
	quittexdialgue.SetActive(false);
	helpdiaglogue.SetActive(true);
	backbutton.SetActive(true);
		
	}
	
	
	
	/// <summary>
	/// Shows only the quit dialog; helpscreen stays as it was, so opening this from help leaves the
	/// help screen visible underneath.
	/// </summary>
	public void quitdialogue()
	{
	quittexdialgue.SetActive(true);
	menubuttons.SetActive(false);
	helpdiaglogue.SetActive(false);
	backbutton.SetActive(false);
	}
	
	
	
	public void soundondia()
	{
		musicon.SetActive(true);
		musicoff.SetActive(false);
	 
		
		
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.Save();
		// Reading the value back keeps temp equal to what was saved, which the next Update applies
		// to the volume.
		temp = PlayerPrefs.GetInt("sound");
		
		audio.Play();
		
	}
	
	
	public void soundoffdia()
	{
		musicon.SetActive(false);
		musicoff.SetActive(true);
		

		
		PlayerPrefs.SetInt("sound", 0);
		PlayerPrefs.Save();
		temp = PlayerPrefs.GetInt("sound");
		
		
		audio.Stop();
	
	}
	
	
	
	
	public void backbuttondia()
	{
	helpscreen.SetActive(false);
	backbutton.SetActive(false);
	helpdiaglogue.SetActive(false);
	menubuttons.SetActive(true);
	quittexdialgue.SetActive(false);
	}
	
	
	public void sharebtn()
	{
		SocialNetworks.ShareURL("Title:", "http://www.google.com.pk");
	}
	
	
	
	public void appoff()
	{
		Application.Quit();
	}
	
	
}
