using UnityEngine;

[System.Serializable]
public class back : MonoBehaviour {
	
	public void Start () {
	}
	
	public void Update () {
		var b = true;
		// GetKeyUp fires once per release, so holding Escape loads the menu only once.
		if(Input.GetKeyUp(KeyCode.Escape) == b)
		{
            Application.LoadLevel("mainMenu");
            Time.timeScale = 1;
        }
    }
}
