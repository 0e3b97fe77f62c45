/*
 * Runs one level's countdown and end screens: Update lowers timer in scaled time, OnCollisionEnter
 * reacts to obstacle and finish objects by name, and OnGUI draws the countdown plus whichever end
 * panel the three Show flags select. Crash, timeout and finish each set Time.timeScale to 0, which
 * also stalls the countdown because Time.deltaTime then reads 0. The panel buttons retry, go to
 * the level menu, or, once PlayerPrefs key Level9save is 1, load level9; the finish panel is what
 * stores that 1.
 */
using UnityEngine;

public class crash8 : MonoBehaviour {

    public Texture btnmenuTexture,btnagainTexture,btnnextlevelTexture;
    public AudioClip sound;
    public GUIStyle style,styletime;
    public float timer = 10;
    public bool ShowButton;
    public bool ShowButtonsurebitti;
    public bool ShowfinishButton;
    /// <summary>
    /// Zero means the crash panel has not yet made its ReklamScript.InsterstitialGoster call; OnGUI
    /// sets it to 1 right after the call, so it happens once per crash.
    /// </summary>
    public int reklamgoster;
    public int sesoynatildi;
        void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (ShowButton == true)
        {

        }
        else
        timer -= Time.deltaTime;
        // Clamping keeps timer from going negative; nothing in this class clears the Time Out flag
        // afterwards, so it stays raised until a scene is loaded.
        if (timer <= 0)
        {
            timer = 0;
            ShowButtonsurebitti = true;
            Time.timeScale = 0;
        }
	}
    void OnCollisionEnter(Collision col)
    {
        // Obstacles are matched by exact GameObject name; "cone2_fbx" and "araba" take the same
        // path, and resetting reklamgoster lets each new crash trigger the OnGUI call again.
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
    /// <summary>
    /// OnGUI runs several times per frame, so anything done here that is not guarded, like the
    /// PlayerPrefs write, repeats while a panel is open.
    /// </summary>
    void OnGUI()
    {
        GUI.Box(new Rect(Screen.width / 2, Screen.height / 25, Screen.width / 15, Screen.height / 8),"");
        
        // Format "0" shows whole seconds with rounding, so 9.6 reads "10"; the fixed 35×35 text
        // box is nudged W/90 and H/50 inside the frame drawn above.
        GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50, 35, 35), "" + timer.ToString("0"),styletime);

        styletime.fontSize = Screen.width / 35;
        style.fontSize = Screen.width / 25;

        if (ShowButton == true)
        {
            if (reklamgoster == 0)
            {
                ReklamScript.InsterstitialGoster();
                reklamgoster = 1;
            }

            // The panel covers the middle half of the width and 3/5 of the height: at 1200×800 it
            // starts at x 300, y 160 and is 600×480.
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5),"");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height/2 - Screen.height/6, Screen.width / 5, Screen.height / 10),"CRASHED!",style);

            // Three W/6 buttons share the panel's lower half: menu at W/4, retry at W/4+W/6, next
            // at W/4+W/3, so at width 1200 they start at 300, 500 and 700.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 6, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnagainTexture))
            {
                Application.LoadLevel(Application.loadedLevel);
                // Time.timeScale is global and carries into the loaded scene, so it is put back to
                // 1 or the reloaded level would start frozen.
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnmenuTexture))
            {
                Application.LoadLevel("levelmenu");
                Time.timeScale = 1;
            }
            // GetInt gives 0 for an absent key, so the next-level button stays hidden until a
            // finish has stored 1.
            if (PlayerPrefs.GetInt("Level9save") == 1)
            {
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level9");
                    Time.timeScale = 1;
                }
            }
        }
        if (ShowButtonsurebitti == true)
        {
            
            // This runs on every pass while timed out: with time frozen, Update cannot lower the
            // restored 10 back to 0, and clearing the other two flags leaves only this panel
            // drawn.
            timer = 10;
            ShowButton = false;
            ShowfinishButton = false;
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "Time Out!",style);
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
            if (PlayerPrefs.GetInt("Level9save") == 1)
            {
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level9");
                    Time.timeScale = 1;
                }
            }
        }
        if (ShowfinishButton == true)
        {
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
            GUI.Box(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height * 3 / 10, Screen.width / 2, Screen.height * 3 / 5), "");
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 8, Screen.height / 2 - Screen.height / 6, Screen.width / 5, Screen.height / 10), "BRAVO!",style);
            sesdurdur();
            // This is written before the check below, so the next-level button always shows on
            // this panel.
            PlayerPrefs.SetInt("Level9save", 1);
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
            if (PlayerPrefs.GetInt("Level9save") == 1)
            {
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 + Screen.width / 3, Screen.height / 2, Screen.width / 6, Screen.height * 3 / 10), btnnextlevelTexture))
                {
                    Application.LoadLevel("level9");
                    Time.timeScale = 1;
                }
            }
        }
    }
    public void sesoynat()
    {
        // Starts the assigned clip as a one-shot and also plays the source's own clip; the latter
        // is what sesdurdur's Stop later ends.
        audio.PlayOneShot(sound);
        audio.Play();
    }
    /// <summary>
    /// Fires the clip on the first call only and stops the source, which does not cut off the
    /// one-shot.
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
