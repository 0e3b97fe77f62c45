/*
 * Runs one timed level: Update counts a 10-second timer down, and a collision with cone2_fbx or
 * araba, a collision with bitis, or the timer reaching zero freezes play by setting Time.timeScale
 * to 0 and raises one of three flags. OnGUI draws the timer readout on every pass and, per raised
 * flag, a CRASHED!, Time Out! or BRAVO! panel with texture buttons to replay the scene, open
 * levelmenu or load level6. Reaching bitis stores Level6save as 1, and that value gates the level6
 * button on the other two panels.
 */
using UnityEngine;

[System.Serializable]
public class crash5 : MonoBehaviour
{
    public Texture btnmenuTexture;
    public Texture btnagainTexture;
    public Texture btnnextlevelTexture;
    public AudioClip sound;
    public GUIStyle style;
    public GUIStyle styletime;
    /// <summary>
    /// Lowered by scaled frame time in Update, so it freezes when timeScale is 0; OnGUI rounds it
    /// for display, e.g. 4.7 shows as 5.
    /// </summary>
    public float timer=10f;
    public bool ShowButton = false;
    public bool ShowButtonsurebitti = false;
    public bool ShowfinishButton = false;
    /// <summary>
    /// Set to 1 after the one ReklamScript.InsterstitialGoster call, because OnGUI can run more
    /// than once per frame while the crash panel is up.
    /// </summary>
    public int reklamgoster = 0;
    public int sesoynatildi = 0;

    public void Start()
    {

    }
    public void Update()
    {
        // After a crash the countdown stops here; after a time-out or finish it is held only by
        // deltaTime being zero at timeScale 0.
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
        // Comparison is by exact object name; cone2_fbx and araba lead to the same crash state and
        // sound.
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
        // Integer division ties sizes to screen width, e.g. 700 px gives 20 for the timer and 28
        // for titles; the readout drawn above still uses the previous pass's size.
        styletime.fontSize = Screen.width / 35;
        style.fontSize = Screen.width / 25;
        if (ShowButton == true)
        {
            if (reklamgoster == 0)
            {

                ReklamScript.InsterstitialGoster();
                reklamgoster = 1;
            }
            // On 1200x800 the panel covers x 300 to 900 and y 160 to 640, with the menu, replay
            // and next buttons at x 300, 500 and 700, each 200 wide and 240 high from y 400.
            GUI.Box(new Rect(Screen.width / 2 -Screen.width / 4, Screen.height / 2-(Screen.height*3/10),Screen.width/2, Screen.height *3/5), " ");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height/2-Screen.height/6, Screen.width / 5, Screen.height / 10),"CRASHED!",style);
            if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3/10), btnagainTexture))
            {
                // timeScale persists across scene loads, so it has to go back to 1 here or the
                // loaded scene starts frozen.
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }
            // Only the BRAVO! panel sets Level6save to 1.
            if (PlayerPrefs.GetInt("Level6save")==1 )
                   if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                    {
                        Application.LoadLevel("level6");
                        Time.timeScale = 1;
                    }
        }


        if(ShowButtonsurebitti)
        {
            // Resetting to 10 on every pass keeps Update from reaching timer <= 0 again and shows
            // 10 on the readout; clearing the other flags stops the crash and finish panels from
            // drawing on later passes.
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
            if (PlayerPrefs.GetInt("Level6save") == 1)
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level6");
                    Time.timeScale = 1;
                }
        }


        if (ShowfinishButton == true)
        {

            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - (Screen.height * 3 / 10), Screen.width / 2, Screen.height * 3 / 5), " ");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "BRAVO!", style);
            sesdurdur();
            // Rewritten on every pass while shown, so the level6 button below is drawn without a
            // check.
            PlayerPrefs.SetInt("Level6save", 1);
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
                    Application.LoadLevel("level6");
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

        // Stop halts the source's own clip; the one-shot clip is started just before, on the first
        // call only, as OnGUI calls this on every pass while an end panel shows.
        if (sesoynatildi == 0)
        {
            audio.PlayOneShot(sound);
            sesoynatildi = 1;
        }
        audio.Stop();
    }
}
