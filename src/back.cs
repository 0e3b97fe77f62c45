/*
 * Releasing Escape loads the mainMenu scene and sets the time scale back to 1.
 */
using UnityEngine;

[System.Serializable]
public class back : MonoBehaviour {
	
	public void Start () {
	}
	
	public void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
            Application.LoadLevel("mainMenu");
            Time.timeScale = 1;
        }
    }
}
