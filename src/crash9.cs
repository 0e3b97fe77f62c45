/*
 * Runs a level's countdown and end screens: Update lowers timer by scaled delta time until a crash
 * pauses it, OnCollisionEnter reacts to obstacle and finish objects by name, and OnGUI renders the
 * countdown and whichever end panel its flags select. Crash, timeout and finish all set
 * Time.timeScale to 0, and every panel button restores it to 1 after requesting a scene load.
 * Finishing stores Level10save = 1 in PlayerPrefs, which unlocks the panel's button to "level10".
 */
using UnityEngine;

public class crash9 : MonoBehaviour {
    public Texture btnmenuTexture, btnagainTexture, btnnextlevelTexture;
    public AudioClip sound;
    public GUIStyle style, styletime;
    public float timer = 10;
    public bool ShowButton;
    public bool ShowButtonsurebitti;
    public bool ShowfinishButton;
    /// <summary>
    /// Flag for the once-per-crash ReklamScript.InsterstitialGoster call; a collision clears it and
    /// the first crash-panel pass sets it.
    /// </summary>
    public int reklamgoster;
    public int sesoynatildi;
        void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {
       
        // Only a crash stops the countdown directly; after a finish or a timeout it stalls because
        // frozen time makes deltaTime 0.
        if (ShowButton == true)
        {

        }
        else
            timer -= Time.deltaTime;
        // When the countdown expires it is pinned at 0, the Time Out flag is raised, and the game
        // freezes.
        if (timer <= 0)
        {
            timer = 0;
            ShowButtonsurebitti = true;
            Time.timeScale = 0;
        }
    }
    void OnCollisionEnter(Collision col)
    {
        // Each branch compares the full GameObject name; the two obstacle names get identical
        // handling.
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
        // The finish only sets its flag and freezes; Level10save is written later, from OnGUI.
        if (col.gameObject.name == "bitis")
        {
            ShowfinishButton = true;
            Time.timeScale = 0;
        }
    }
    void OnGUI()
    {
            // Top countdown frame: its left edge sits on the midline and it is W/15 × H/8, e.g.
            // 64×90 at 960×720.
            GUI.Box(new Rect(Screen.width / 2, Screen.height / 25, Screen.width / 15, Screen.height / 8), "");

            // Whole-second display; because of rounding, 0.4 s left already shows "0" before the
            // timeout fires.
            GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50, 35, 35), "" + timer.ToString("0"), styletime);

            styletime.fontSize = Screen.width / 35;
            style.fontSize = Screen.width / 25;

            if (ShowButton == true)
            {
                if (reklamgoster == 0)
                {
                    ReklamScript.InsterstitialGoster();
                    reklamgoster = 1;
                }

                // Centred panel, W/2 × 3H/5 placed at (W/4, H/5): at 960×720 it sits at 240,144
                // and is 480×432.
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "CRASHED!", style);

                // Buttons fill the lower half of the panel in three W/6 columns; at width 960,
                // menu starts at 240, retry at 400 and next at 560.
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
                {
                    Application.LoadLevel(Application.loadedLevel);
                    // Resetting the global time scale keeps the loaded scene from inheriting the
                    // frozen 0.
                    Time.timeScale = 1;
                }
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
                {
                    Application.LoadLevel("levelmenu");
                    Time.timeScale = 1;
                }
                // An unset key reads as 0, so this button appears only once a finish of this level
                // has saved 1.
                if (PlayerPrefs.GetInt("Level10save") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                    {
                        Application.LoadLevel("level10");
                        Time.timeScale = 1;
                    }
                }
            }
            if (ShowButtonsurebitti == true)
            {

                // Repeated on each pass: restoring 10 and clearing the crash and finish flags
                // leave only this panel, and frozen time keeps Update from counting back down.
                timer = 10;
                ShowButton = false;
                ShowfinishButton = false;
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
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
                if (PlayerPrefs.GetInt("Level10save") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                    {
                        Application.LoadLevel("level10");
                        Time.timeScale = 1;
                    }
                }
            }
            if (ShowfinishButton == true)
            {
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "BRAVO!", style);
                sesdurdur();
                // Set before the check below, so this panel always offers the next level.
                PlayerPrefs.SetInt("Level10save", 1);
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
                if (PlayerPrefs.GetInt("Level10save") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                    {
                        Application.LoadLevel("level10");
                        Time.timeScale = 1;
                    }
                }
            }
    }
    public void sesoynat()
    {
        // Plays sound once on top of anything else, then restarts the source's assigned clip,
        // which sesdurdur later stops.
        audio.PlayOneShot(sound);
        audio.Play();
    }
    /// <summary>
    /// The one-shot plays on the first call only; Stop does not cancel it.
    /// </summary>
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
