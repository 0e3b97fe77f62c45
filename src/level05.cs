/*
 * Menu button for "level5", locked until PlayerPrefs key Level5save reads 1, which both sets
 * level5Unlock and enables the touch.
 */
using UnityEngine;

public class level05 : MonoBehaviour {

    public Texture2D level5Unlock;
    void Start()
    {
        if (PlayerPrefs.GetInt("Level5save") == 1)
            guiTexture.texture = level5Unlock;
        // At width 1200 the x inset is 7 * (1200 / 18) = 7 * 66 = 462.
        guiTexture.pixelInset = new Rect(7 * (Screen.width / 18), 0, Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position) && PlayerPrefs.GetInt("Level5save") == 1)
            {
                Debug.Log("Touch");

                Application.LoadLevel("level5");
            }

            i++;
        }
    }
}
