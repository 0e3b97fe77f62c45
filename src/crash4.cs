/*
 * Runs one timed level: Update counts a 10-second timer down, and a collision with cone2_fbx or
 * araba, a collision with bitis, or the timer reaching zero freezes the game by setting
 * Time.timeScale to 0 and raises one of three flags. OnGUI draws the timer readout on every pass
 * and, for each raised flag, a panel reading CRASHED!, Time Out! or BRAVO! with texture buttons to
 * replay the scene, open levelmenu or load level5. Reaching bitis stores Level5save as 1, and that
 * stored value is what lets the other two panels offer the level5 button.
 */
using UnityEngine;

[System.Serializable]
public class crash4 : MonoBehaviour
{
    public Texture btnmenuTexture;
    public Texture btnagainTexture;
    public Texture btnnextlevelTexture;
    public AudioClip sound;
    public GUIStyle style;
    public GUIStyle styletime;
    /// <summary>
    /// Update lowers this by scaled frame time, so it stops moving once timeScale is 0; OnGUI shows
    /// it rounded, e.g. 9.6 as 10 and 3.2 as 3.
    /// </summary>
    public float timer=10f;
    public bool ShowButton=false;
    public bool ShowButtonsurebitti=false;
    public bool ShowfinishButton = false;
    /// <summary>
    /// Guards the single ReklamScript.InsterstitialGoster call, since OnGUI can run several times
    /// per frame while the crash panel shows.
    /// </summary>
    public int reklamgoster = 0;
    public int sesoynatildi = 0;

    public void Start()
    {

    }
    public void Update()
    {
        // The countdown halts after a crash; after a time-out or finish it stays put only because
        // timeScale 0 makes deltaTime zero.
        if (ShowButton == false)
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            timer = 0;
            ShowButtonsurebitti = true;
            Time.timeScale = 0;
        }
    }
  public  void OnCollisionEnter(Collision col)
    {
        // Matching is by exact GameObject name, and cone2_fbx and araba take the same crash path.
        if(col.gameObject.name == "cone2_fbx")
        {
            ShowButton = true;
            reklamgoster = 0;
            Time.timeScale = 0;
            sesoynat();


        }
      

        if (col.gameObject.name == "araba")
        {
            ShowButton = true;
            reklamgoster = 0;
            Time.timeScale = 0;
            sesoynat();

        }
        if (col.gameObject.name == "bitis")
        {
            ShowfinishButton = true;
            Time.timeScale = 0;
        }
    }
   public void OnGUI()
    {
        GUI.Box(new Rect(Screen.width / 2, Screen.height/25, Screen.width/15, Screen.height/8)," ");
        GUI.Box(new Rect(Screen.width / 2+Screen.width/90, Screen.height / 25+Screen.height/50,35,35), " " + timer.ToString("0"),styletime);
        // Sizes follow screen width by integer division, e.g. 1050 px gives 30 for the timer and
        // 42 for titles; the readout above uses the size set on the previous pass.
        styletime.fontSize = Screen.width / 35;
        style.fontSize = Screen.width / 25;
        if (ShowButton == true)
        {
            if(reklamgoster==0)
            {

                ReklamScript.InsterstitialGoster();
                reklamgoster = 1;
            }
            // On 800x600 the panel spans x 200 to 600 and y 120 to 480, and the buttons below sit
            // at x 200, 333 and 466, each 133 wide and 180 high from y 300.
            GUI.Box(new Rect(Screen.width / 2 -Screen.width / 4, Screen.height / 2-(Screen.height*3/10),Screen.width/2, Screen.height *3/5), " ");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height/2-Screen.height/6, Screen.width / 5, Screen.height / 10),"CRASHED!",style);
            if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3/10), btnagainTexture))
            {
                // Time.timeScale is global and outlasts the load, so without this reset the loaded
                // scene would start frozen.
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }
            // Level5save is written as 1 only by the BRAVO! panel below.
            if (PlayerPrefs.GetInt("Level5save")==1)
                 
                   if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                    {
                        Application.LoadLevel("level5");
                         Time.timeScale = 1;
                    }
        }


        if(ShowButtonsurebitti)
        {
            // Resetting to 10 on each pass keeps Update from meeting timer <= 0 again and puts 10
            // on the readout; clearing the other flags hides the crash and finish panels from the
            // next pass on.
            timer = 10;
            ShowButton = false;
            ShowfinishButton = false;
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "Time Out!",style);
            sesdurdur();
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2,
                Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }
            if (PlayerPrefs.GetInt("Level5save") == 1 )
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level5");
                    Time.timeScale = 1;
                }
        }


        if (ShowfinishButton == true)
        {

            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "BRAVO!", style);
            sesdurdur();
            // Written on every pass while this panel shows, which is why the level5 button below
            // needs no check.
            PlayerPrefs.SetInt("Level5save", 1);
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2,
                Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }
            
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level5");
                    Time.timeScale = 1;
                }
        }

    }

    public void sesoynat()
    {
        audio.PlayOneShot(sound);
        audio.Play();
    }

    public void sesdurdur()
    {

        // Stops the AudioSource's own clip; the PlayOneShot clip is started just before, on the
        // first call only, as OnGUI calls this on every pass while an end panel shows.
        if (sesoynatildi == 0)
        {
            audio.PlayOneShot(sound);
            sesoynatildi = 1;
        }
        audio.Stop();
    }
}
