/*
 * Runs a level's countdown and end panels. Update counts timer down while no crash is shown and
 * raises the time-out flag at 0. OnCollisionEnter raises the crash or finish flag by the hit
 * object's name, and OnGUI draws whichever panels the flags select. Each of these sets
 * Time.timeScale to 0, and every panel button sets it back to 1 as it loads a scene. Reaching the
 * finish stores Level2save as 1, which shows the next-level button on the crash and time-out
 * panels.
 */
using UnityEngine;

[System.Serializable]
public class crash : MonoBehaviour {

    public Texture btnmenuTexture;
    public Texture btnagainTexture;
    public Texture btnnextlevelTexture;
    public AudioClip sound;
    public GUIStyle style;
    public GUIStyle styletime;

    public float timer = 10.0f;
    public bool ShowButton = false;
    public bool ShowButtonsurebitti = false;
    public bool ShowfinishButton = false;
    /// <summary>
    /// Each crash sets this to 0; OnGUI then calls ReklamScript.InsterstitialGoster and sets it to
    /// 1, so that call happens once per crash.
    /// </summary>
    public int reklamgoster = 0;
    /// <summary>
    /// Gates the one-shot in sesdurdur; nothing in this class sets it back to 0.
    /// </summary>
    public int sesoynatildi = 0;

    // kod başında 0 (öldün arabadan)

    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        if (ShowButton)
        { }
        else
        {
            // With timeScale at 0, Time.deltaTime is 0, so the countdown stops after a time-out or
            // finish even though this branch still runs.
            timer -= Time.deltaTime;
        }

        if (timer <= 0)
        {
            timer = 0;
            // After a time-out, OnGUI puts timer back to 10, and with time frozen it stays there,
            // so this branch does not fire again.
            ShowButtonsurebitti = true;
            Time.timeScale = 0;
        }
    }


    public void OnCollisionEnter(Collision col)
    {
        // Names must match exactly; "cone2_fbx" and "araba" lead to the same crash state.
        if (col.gameObject.name == "cone2_fbx")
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
        GUI.Box(new Rect(Screen.width / 2, Screen.height / 25, Screen.width / 15, Screen.height / 8), string.Empty);
        // RoundToInt shows 9.6 seconds as 10, so the shown number drops only once timer falls
        // below 9.5.
        GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90 , Screen.height / 25 + Screen.height/50  , 35, 35), string.Empty + (Mathf.RoundToInt(timer)), styletime);


        // These sizes apply only from here on, so the timer above uses the size set on the
        // previous pass; at 1280 pixels wide they come to 36 and 51.
        styletime.fontSize = Screen.width / 35;
        style.fontSize = Screen.width / 25;


        if (ShowButton)
        {
	    
	    // OnGUI runs more than once per frame, so this flag limits the call to one per crash.
	    if(reklamgoster == 0)
            {
            ReklamScript.InsterstitialGoster();
	    
                reklamgoster = 1;
            }


            // At 1280 by 720, the panel is 640 by 432 at (320, 144); the menu, again and next
            // buttons sit at x 320, 533 and 746, each 213 wide.
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);

            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "CRASHED!", style);

            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }

            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }

            // The && skips drawing this button entirely until Level2save has been saved as 1.
            if (PlayerPrefs.GetInt("Level2save") == 1 && GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level2");
                    Time.timeScale = 1;
                }
        }



        if (ShowButtonsurebitti)
        {
            // Setting timer to 10 each pass keeps it off 0, and clearing the other two flags
            // removes the crash and finish panels from the next pass on.
            timer = 10;
            ShowButton = false;
            ShowfinishButton = false;


            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);

            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "Time Out!", style);
            sesdurdur();

            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }


            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }

            if (PlayerPrefs.GetInt("Level2save") == 1 && GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level2");
                    Time.timeScale = 1;
                }
        }





        if (ShowfinishButton)
        {
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);

            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "BRAVO!", style);
            sesdurdur();
            // This runs on every pass while the panel shows; PlayerPrefs keeps the value across
            // scene loads.
            PlayerPrefs.SetInt("Level2save", 1);


            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
            }


            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }

            // The finish panel draws this button without checking Level2save, which the line above
            // has just set.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level2");
                    Time.timeScale = 1;
                }
        }
    }


    public void sesoynat()
    {
        // Used for starting; sesdurdur stops and plays the one-shot on its first call only, as
        // OnGUI calls it on every pass while an end panel shows.
        audio.PlayOneShot(sound);
        audio.Play();
    }
    public void sesdurdur()
    {
        if (sesoynatildi == 0)
        {
            audio.PlayOneShot(sound);
            sesoynatildi = 1;
        }
        audio.Stop();
    }
}
