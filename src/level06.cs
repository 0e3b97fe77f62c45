/*
 * Menu button for "level6": its unlock texture and touch loading both depend on PlayerPrefs key
 * Level6save equalling 1.
 */
using UnityEngine;

public class level06 : MonoBehaviour {

    public Texture2D level6Unlock;
    void Start()
    {
        if (PlayerPrefs.GetInt("Level6save") == 1)
            guiTexture.texture = level6Unlock;
        // The x inset matches level01's column; y = -2 * (W/15) drops it one row, e.g. -160 at
        // width 1200.
        guiTexture.pixelInset = new Rect(-(Screen.width / 6), -2 * (Screen.width / 15), Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position) && PlayerPrefs.GetInt("Level6save") == 1)
            {
                Debug.Log("Touch");

                Application.LoadLevel("level6");
            }

            i++;
        }
    }
}
