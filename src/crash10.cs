/*
 * Runs the same countdown and end-panel flow for a level with no next-level step. Update counts
 * down until a crash, and OnCollisionEnter sets the crash or finish flag from the hit object's
 * name and freezes time. OnGUI draws the panels, each with only again and menu buttons that
 * restore time and load a scene. Nothing is written to PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class crash10 : MonoBehaviour {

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
    /// Starts at 0 and is set to 1 after OnGUI's first call to ReklamScript.InsterstitialGoster.
    /// Only the crash panel's again and menu buttons set it back to 0; a collision does not.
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
            // With timeScale at 0, Time.deltaTime is 0, so the countdown also stops after a
            // time-out or finish.
            timer -= Time.deltaTime;
        }

        if (timer <= 0)
        {
            timer = 0;
            // OnGUI then puts timer back to 10, and with time frozen it stays there, so this fires
            // only once.
            ShowButtonsurebitti = true;
            Time.timeScale = 0;
        }
    }


    public void OnCollisionEnter(Collision col)
    {
        // Names must match exactly; "cone2_fbx" and "araba" both lead to the same crash state.
        if (col.gameObject.name == "cone2_fbx")
        {
            ShowButton = true;
            Time.timeScale = 0;
            sesoynat();
        }

        if (col.gameObject.name == "araba")
        {
            ShowButton = true;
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
        // RoundToInt shows 9.6 seconds as 10, so the number drops only once timer falls below 9.5.
        GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90 , Screen.height / 25 + Screen.height/50  , 35, 35), string.Empty + (Mathf.RoundToInt(timer)) , styletime);


        // The timer above was already drawn with the previous pass's size; at 1280 pixels wide
        // these come to 36 and 51.
        styletime.fontSize = Screen.width / 35;
        style.fontSize = Screen.width / 25;


        if (ShowButton)
        {

	   // OnGUI runs more than once per frame, so this flag limits the call to one until a button
	   // resets it.
	   if(reklamgoster == 0)
            {
            ReklamScript.InsterstitialGoster();
	    
                reklamgoster = 1;
            }


            // At 1280 by 720, the panel is 640 by 432 at (320, 144), with the menu and again
            // buttons at x 320 and 533, each 213 wide.
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);

            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "CRASHED!", style);

            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
		// This is set after LoadLevel is called in the same pass, so it clears the flag on the
		// component still running.
		reklamgoster = 0;
            }

            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
		reklamgoster = 0;
            }
        }



        if (ShowButtonsurebitti)
        {
            // Setting timer to 10 keeps it off 0, and clearing the other flags drops the crash and
            // finish panels from the next pass on.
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
        }





        if (ShowfinishButton)
        {
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), string.Empty);

            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "BRAVO!", style);
            // This is called on every pass while the finish panel shows, as with the time-out
            // panel.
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
        }
    }


    public void sesoynat()
    {
        // The one-shot plays, then the source's clip is started; sesdurdur stops it and plays the
        // one-shot on its first call only.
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
