/*
 * Runs a ten-second countdown for one level and freezes play with Time.timeScale = 0 in three
 * cases: a collision with an object named "cone2_fbx" or "araba" (crash panel), a collision with
 * "bitis" (finish panel), or the count reaching zero (timeout panel). Update drives the countdown
 * and raises the timeout flag, OnCollisionEnter raises the crash or finish flag, and OnGUI reads
 * those flags on each GUI event to draw the matching panel. Reaching the finish stores
 * "Level7save" = 1, which later unlocks the next-level button on the other panels. Each button
 * loads a scene and then sets timeScale back to 1.
 */
using UnityEngine;

[System.Serializable]
public class crash6 : MonoBehaviour {
	
	public Texture btnmenuTexture;
	public Texture btnagainTexture;
	public Texture btnnextlevelTexture;
	public AudioClip sound;
	public GUIStyle style;
		public GUIStyle styletime;
	/// <summary>
	/// Seconds left; it counts down in Update and is shown rounded to a whole number in OnGUI.
	/// </summary>
	public float timer= 10.0f;
	public bool ShowButton;
	public bool ShowButtonsurebitti;
	public bool ShowfinishButton;
	
	
	
	/// <summary>
	/// Limits ReklamScript.InsterstitialGoster to one call per crash: OnCollisionEnter sets this to
	/// 0, and OnGUI sets it to 1 right after the call.
	/// </summary>
	public int reklamgoster;
	/// <summary>
	/// Set to 1 by sesdurdur after its first PlayOneShot, so later GUI calls do not play the clip
	/// again.
	/// </summary>
	public int sesoynatildi;
	
	
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		// The countdown stops once the crash flag is set; with timeScale at 0, deltaTime is also
		// 0, so every pause freezes it.
		if (ShowButton){
	} else timer -= Time.deltaTime;
	
	// Clamping to 0 keeps the display from showing a negative number before the timeout panel
	// freezes play.
	if (timer <=0 ){
	timer =0;
		ShowButtonsurebitti = true;
		Time.timeScale = 0;
	}
	}
		
	
	public virtual void  OnCollisionEnter ( Collision col  ){
		// Matching is by object name only; both crash names lead to identical steps.
		if (col.gameObject.name == "cone2_fbx"){
			ShowButton = true;
				reklamgoster =0;
				Time.timeScale =0;
				sesoynat();
		}
		if (col.gameObject.name == "araba"){
			ShowButton = true;
				reklamgoster =0;
				Time.timeScale =0;
				sesoynat();
		}
		// No sound is played here; the finish panel calls sesdurdur instead.
		if (col.gameObject.name == "bitis"){
			ShowfinishButton = true;
			Time.timeScale =0;
		
		}
	
	
	}
	
	public virtual void  OnGUI (){
		GUI.Box (new Rect ((Screen.width / 2), (Screen.height / 25), (Screen.width / 15), (Screen.height / 8)),string.Empty);
		
		// ToString("0") rounds, so 9.6 shows as "10"; at 1280 wide the box starts at 640 + 14 =
		// 654.
		GUI.Box (new Rect((Screen.width/2)+(Screen.width / 90),(Screen.height / 25)+(Screen.height / 50) , 35, 35), string.Empty+timer.ToString("0"), styletime); 
		
		
		
		// Font sizes scale with width, so 1280 gives 36 and 51; because they are set after the
		// timer box is drawn, they take effect from the next GUI call.
		styletime.fontSize = Screen.width / 35;
		style.fontSize = Screen.width / 25;
			if (ShowButton){
		
				
		
		// OnGUI runs several times per frame, so without this flag the call would repeat on every
		// event.
		if (reklamgoster==0){
	    ReklamScript.InsterstitialGoster ();
		reklamgoster =1;
		}
		
		
		
		
		// The panel is centred, half the screen wide and 3/5 tall; at 1280x720 integer division
		// gives x 320, y 144, 640 by 432.
		GUI.Box (new Rect((Screen.width/2)-(Screen.width / 4) , (Screen.height / 2)-(Screen.height *3/10) ,(Screen.width/2), (Screen.height *3/5)), string.Empty);
		
		
		GUI.Box(new Rect((Screen.width/2)-(Screen.width/4) , (Screen.height/2)-(Screen.height*3/10) , (Screen.width/2), (Screen.height*3/5)), string.Empty);
		
		
		GUI.Label(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/8) , (Screen.height/2)-(Screen.height / 6) ,(Screen.width / 5),(Screen.height/10)), "CRASHED!",style);
		
		
		// All buttons are width/6 wide and sit at mid-height: menu at the panel's left edge,
		// replay one slot right, next level two slots right. At 1280 wide they start at 320, 533
		// and 746.
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/6), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnagainTexture)){
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		}
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnmenuTexture)){
		Application.LoadLevel("levelmenu");
		Time.timeScale = 1;
		}
	
		// Because && short-circuits, this button is drawn only after the finish panel has stored
		// the key; GetInt returns 0 when the key is missing.
		if ((PlayerPrefs.GetInt("Level7save") == 1) && (GUI.Button (new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/3), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)), btnnextlevelTexture))) {
				Application.LoadLevel("level7");
				Time.timeScale = 1;
		}
		
		}
		if (ShowButtonsurebitti){
				// Resetting the timer stops Update from re-entering the timeout branch, and
				// clearing the other flags hides their panels from the next GUI call on.
				timer =10;
			ShowButton = false;
				ShowfinishButton = false;
		
		GUI.Box (new Rect((Screen.width/2)-(Screen.width / 4) , (Screen.height / 2)-(Screen.height *3/10) ,(Screen.width/2), (Screen.height *3/5)), string.Empty);
		
		
		GUI.Box(new Rect((Screen.width/2)-(Screen.width/4) , (Screen.height/2)-(Screen.height*3/10) , (Screen.width/2), (Screen.height*3/5)), string.Empty);
		
		
		GUI.Label(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/8) , (Screen.height/2)-(Screen.height / 6) ,(Screen.width / 5),(Screen.height/10)), "Time Out!",style);
		
	// This runs on every GUI event while the panel shows; sesoynatildi limits the one-shot to the
	// first of those calls.
	sesdurdur();
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/6), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnagainTexture)){
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		}
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnmenuTexture)){
		Application.LoadLevel("levelmenu");
		Time.timeScale = 1;
		}
		if ((PlayerPrefs.GetInt("Level7save") == 1) && (GUI.Button (new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/3), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)), btnnextlevelTexture))) {
				Application.LoadLevel("level7");
				Time.timeScale = 1;
		}
		}
		if (ShowfinishButton){
		
		GUI.Box (new Rect((Screen.width/2)-(Screen.width / 4) , (Screen.height / 2)-(Screen.height *3/10) ,(Screen.width/2), (Screen.height *3/5)), string.Empty);
		
		
		GUI.Box(new Rect((Screen.width/2)-(Screen.width/4) , (Screen.height/2)-(Screen.height*3/10) , (Screen.width/2), (Screen.height*3/5)), string.Empty);
		
		
		GUI.Label(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/8) , (Screen.height/2)-(Screen.height / 6) ,(Screen.width / 5),(Screen.height/10)), "BRAVO!",style);
		sesdurdur();
		
	
		// This is written on every GUI call while the panel shows, and it is what unlocks the
		// guarded next-level buttons.
		PlayerPrefs.SetInt("Level7save", 1);
		
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/6), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnagainTexture)){
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		}
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnmenuTexture)){
		Application.LoadLevel("levelmenu");
		Time.timeScale = 1;
		}
		
		// Unlike on the other panels, this button is always drawn here.
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/4)+(Screen.width/3), (Screen.height/2) ,(Screen.width /6),(Screen.height*3/10)),btnnextlevelTexture)){
		Application.LoadLevel("level7");
		Time.timeScale = 1;
		}
		}
	}
	
	
		public virtual void  sesoynat (){
		// Plays the clip once on top of any current sound, then starts the source's own clip.
		audio.PlayOneShot(sound);
		audio.Play();
	}
	
		public virtual void  sesdurdur (){
		// Only the first call plays the clip; every call then stops the source.
		if (sesoynatildi==0){
		audio.PlayOneShot(sound);
		sesoynatildi =1;
		}
		audio.Stop();
	}
}
