/*
 * Makes this GUITexture a touch button that loads the "mainMenu" scene whenever any current touch
 * lands inside it.
 */
using UnityEngine;

public class exitlevelmenu : MonoBehaviour {

    void Start()
    {
        // Inset at width 1200: x = 7*66 = 462 and y = -7*80/2 = -280.
        guiTexture.pixelInset = new Rect(7 * (Screen.width / 18), - 7 * (Screen.width / 15)/2, Screen.width / 15, Screen.height / 8);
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
                
                Application.LoadLevel("mainMenu");
            }

            i++;
        }
    }
}
