/*
 * Menu button for "level2": both the unlocked texture and the touch response require PlayerPrefs
 * key Level2save to be 1.
 */
using UnityEngine;

public class level02 : MonoBehaviour {

    public Texture2D level2Unlock;
    void Start()
    {
        // GetInt yields 0 for an absent key, so the locked look from the Inspector texture stays.
        if (PlayerPrefs.GetInt("Level2save") == 1)
            guiTexture.texture = level2Unlock;
        guiTexture.pixelInset = new Rect(-(Screen.width / 40), 0, Screen.width / 15, Screen.height / 8);
    }
    void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch t = Input.touches[i];

            if (guiTexture.HitTest(t.position)&& PlayerPrefs.GetInt("Level2save") == 1)
            {
                Debug.Log("Touch");
             
                Application.LoadLevel("level2");
            }

            i++;
        }
    }
}
