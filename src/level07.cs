/*
 * Menu button for "level7": it only unlocks, by texture and by touch, when PlayerPrefs key
 * Level7save holds 1.
 */
using UnityEngine;

public class level07 : MonoBehaviour {

    public Texture2D level7Unlock;
    void Start()
    {
        if (PlayerPrefs.GetInt("Level7save") == 1)
            guiTexture.texture = level7Unlock;
        // Same column as level02 with the second-row y, which is taken from the width, e.g. -160
        // at width 1200.
        guiTexture.pixelInset = new Rect(-(Screen.width / 40), -2 * (Screen.width / 15), Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position) && PlayerPrefs.GetInt("Level7save") == 1)
            {
                Debug.Log("Touch");

                Application.LoadLevel("level7");
            }

            i++;
        }
    }
}
