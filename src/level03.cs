/*
 * Menu button for "level3": it shows level3Unlock and reacts to touches only when PlayerPrefs key
 * Level3save equals 1.
 */
using UnityEngine;

public class level03 : MonoBehaviour {

    public Texture2D level3Unlock;
    void Start()
    {
        if (PlayerPrefs.GetInt("Level3save") == 1)
            guiTexture.texture = level3Unlock;
        // Horizontal inset at width 1200 is 3 * (1200 / 28) = 3 * 42 = 126, because integer
        // division drops the fraction first.
        guiTexture.pixelInset = new Rect(3 * (Screen.width / 28), 0, Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position) && PlayerPrefs.GetInt("Level3save") == 1)
            {
                Debug.Log("Touch");

                Application.LoadLevel("level3");
            }

            i++;
        }
    }
}
