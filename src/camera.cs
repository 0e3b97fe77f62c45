/*
 * Cycles three cameras when a touch lands on the cameradegistir GUITexture, which Awake finds by
 * name before Start enables only cam1. Each touch that begins over the texture moves the view from
 * cam1 to cam2 to cam3 and back to cam1. cameradegiskeni then latches at 1 and returns to 0 when
 * any touch ends, so further touches that begin before then do not cycle again.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour 
{
	
	public Camera cam1;
    public Camera cam2;
	public Camera cam3;
    public int cameradegiskeni;
    public GUITexture cameradegistir;
	
	public float cameradegistirEbat = 100.0f;
 
    public void Start()
    {
        cam1.enabled = true;
        cam2.enabled = false;
		cam3.enabled = false;
    }
	
	public void Awake()
	
	{
      cameradegistir = GameObject.Find("cameradegistir").guiTexture;
    }
	
    public void Update ()
    {
        var touchNumber = Input.touchCount;
        for(var i=0;i<touchNumber;i++)
        {
            var touch = Input.GetTouch(i);
            if(touch.phase == TouchPhase.Began) 
            {
                if(cameradegistir.HitTest(touch.position ))
                {
                    // If no camera is enabled, none of the branches match and only the latch is
                    // set.
                    if (cameradegiskeni == 0)
                    {
                        if (cam1.enabled)
                        {
                            cam1.enabled = false;
                            cam2.enabled = true;
							cam3.enabled = false;
                        }
                        else
                        
                            if (cam2.enabled)
                        
                            {
                            cam2.enabled = false;
							cam3.enabled = true;
							cam1.enabled = false;
                            }
						
						else if (cam3.enabled)
                        {
							cam1.enabled = true;
							cam2.enabled = false;
							cam3.enabled = false;
						}
                    }
                    cameradegiskeni = 1;
                }
            }
            else if( touch.phase == TouchPhase.Ended)
            {
                if (cameradegistir != null)
                {
                cameradegiskeni = 0;
                }
            }
        }
    }
}
