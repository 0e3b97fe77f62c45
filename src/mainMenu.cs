/*
 * Tints this object red on hover and white on exit. Releasing a click on it quits if isQuit is set
 * and loads build index 1 otherwise, and holding Escape quits.
 */
using UnityEngine;

[System.Serializable]
public class mainMenu : MonoBehaviour {
	
	public bool isQuit = false;
	
	
	public void OnMouseEnter () {
		
		renderer.material.color = Color.red;
	}
	
	
	public void OnMouseExit () {
		
		renderer.material.color = Color.white;
	}
	
	
	public void OnMouseUp () {
		
		if (isQuit) {
			
			Application.Quit();
		}
		
		else {
			Application.LoadLevel(1);
		}
	}
	
	public void Update () {
		if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
