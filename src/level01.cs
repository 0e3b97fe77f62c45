/*
 * Sizes this GUITexture as a W/15 by H/8 button and loads "level1" whenever a touch hits it; no
 * unlock key is checked.
 */
using UnityEngine;

public class level01 : MonoBehaviour {

    void Start()
    {
        guiTexture.pixelInset = new Rect(-(Screen.width / 6), 0, Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position))
            {
                Debug.Log("Touch");

                Application.LoadLevel("level1");
            }

            i++;
        }
    }
}
