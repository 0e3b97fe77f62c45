/*
 * Menu button for "level4": it swaps to level4Unlock and accepts touches only while PlayerPrefs
 * key Level4save is 1.
 */
using UnityEngine;

public class level04 : MonoBehaviour {

    public Texture2D level4Unlock;
    void Start()
    {
        if (PlayerPrefs.GetInt("Level4save") == 1)
            guiTexture.texture = level4Unlock;
        // At width 1200 the inset is 5 * 60 = 300 pixels right of the object's screen position.
        guiTexture.pixelInset = new Rect(5 * (Screen.width / 20), 0, Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position) && PlayerPrefs.GetInt("Level4save") == 1)
            {
                Debug.Log("Touch");

                Application.LoadLevel("level4");
            }

            i++;
        }
    }
}
