using UnityEngine;

/// <summary>
/// Level overlay: counts the timer down, pauses the game on a crash, a timeout or the finish, and
/// draws the matching panel with retry, menu and next-level buttons.
/// </summary>
[System.Serializable]
public class crash2 :  MonoBehaviour {

	public Texture btnmenuTexture;
	
	public Texture btnagainTexture;//reset butonu referans

    public Texture btnnextlevelTexture;//next levelbutonu referans
	
	
	public AudioClip sound;
	
	
	public GUIStyle style;//yazı stilleri

    public GUIStyle styletime;//timer stili

    public float timer=10f;//timer


	public bool ShowButton;//istenilen de durma

    public bool ShowButtonsurebitti;//zaman bittiğinde

    public bool ShowfinishButton;//bitiş yolunda durma

    public int reklamgoster;//reklam int

    public int sesoynatildi;
	


	public void Start () 
	{
		
	}
	
	
	public void Update () {
	
		
		// On the finish, only the timeScale of 0 stops the countdown, because deltaTime becomes 0
		// too.
		if(ShowButton){}//button gösteriliyorsa timer akmasın
		
		else
		timer-=Time.deltaTime;//timerı birer birer azalt
		

		// This also fires on the first frame if timer starts at 0 or below in the Inspector. Once
		// timeScale is 0, deltaTime is 0, so the timer stays frozen until a scene load sets
		// timeScale back to 1.
		if(!(timer>0))//timer sıfır olduysa
		{
		   timer=0;//timerı sıfırla
		   
		   ShowButtonsurebitti=true;//zamanı bitenin button açılmasını sağla
		   
		   Time.timeScale=0;//oyunu durdur
		}

	}
	
	
	public void OnCollisionEnter(Collision col)//araç hangi yollarla temas ederse
	{
		// Matches use the exact GameObject name, so a renamed or "(Clone)" object is not caught.
		// More than one branch can run for one contact.
		if(col.gameObject.name=="cone2_fbx")//koniye çarparsa
		{
		   ShowButton=true;//buttonu gösteriyorsun 
		   
		   // Resetting to 0 lets OnGUI show the interstitial once for this crash.
		   reklamgoster=0;//reklam göstermek için bu 0
		
		   Time.timeScale=0;//oyunu durdur
		   
		   sesoynat();
		}

        if (col.gameObject.name == "araba")//arabaya çarparsa
        {
            ShowButton = true;//buttonu gösteriyorsun 

            reklamgoster = 0;//reklam göstermek için bu 0

            Time.timeScale = 0;//oyunu durdur

            sesoynat();
        }

        if (col.gameObject.name == "bitis")//bitiş yoluna gelirse
        {
          ShowfinishButton=true;//button gösteriyorsun
		  
		  Time.timeScale=0;//oyunu durdur
		
		}
		

	}
	
	public void OnGUI()
    {
       GUI.Box(new Rect(Screen.width/2,Screen.height/25,Screen.width/15,Screen.height/8), "" );//timer için oval beyaz arkaplan alan

        // The "0" format rounds, so 9.6 seconds left shows as "10".
        GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50, 35, 35), "" + timer.ToString("0"), styletime);//timer textinin görünvmesini sağlayan textbox

        // The size is set after the timer box is drawn, so it takes effect on the next OnGUI call.
        styletime.fontSize = Screen.width/35;//eklentidekine göre tb style size

        style.fontSize = Screen.width/25;//eklentidekine göre style size

       if(ShowButton)//crash olunca
	   {
        // OnGUI runs several times per frame, so the ad is called only while this is 0 and then it
        // is set to 1.
        if(reklamgoster==0)//reklam görünmediyse
		{
          ReklamScript.InsterstitialGoster();//reklamı çağır
		
		  reklamgoster=1;//aynı şekilde 1 olarak tanımlayalım
		}

		// The crash panel and its buttons stay hidden while this object's animation plays. The ad
		// above is still called.
		if(animation.isPlaying)//hareket halindeyse bunlar yapılmaz
		{}
		else//hareket halinde değilse
		{
		// The panel is half the screen wide and 3/5 high, centered. For 1200x800 it gives x=300,
		// y=160, w=600, h=480.
		GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), "" );//buttonun durduğu beyaz box
		
		GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), "" );//buttonun durduğu beyaz box
		
		GUI.Label(new Rect(Screen.width/2-Screen.width/4 + Screen.width/8, Screen.height/2 - Screen.height/6,Screen.width/5, Screen.height/10), "CRASHED!", style);//kırmızı yazı
		
	   // Buttons are width/6 wide and sit at the left edge plus 0, width/6 and width/3. For 1200
	   // wide that is x=300 (menu), 500 (again), 700 (next), at y=400.
	   if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 +Screen.width/6, Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture))
        {
            // timeScale carries over to the loaded scene, so it is set back to 1 here. Otherwise
            // the new scene would start paused.
            Application.LoadLevel (Application.loadedLevel); //loadedleveli tekrar yükler yani yeniden başlar
			
			 Time.timeScale=1;//oyunu devam ettirirz
        }
       
        
        if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 , Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture))
        {
            Application.LoadLevel("levelmenu");//bölüm seçme menüsüne gider
			
			  Time.timeScale=1;//oyunu devam ettirirz
        }

        // In the crash panel, the next-level button shows only after Level3save has been set to 1
        // on the finish.
        if(PlayerPrefs.GetInt("Level3save")==1)//eğer level3 savelenmişse yani bir defa tamamlandıysa
		{
         if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 +Screen.width/3, Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture))
         {
            Application.LoadLevel("level3");//keez olduğumuz 2. Leveldan 3. Levele atlarız
			
			 Time.timeScale=1;//oyunu devam ettirirz
         }
		}//if
	  }
	   }
	   
	   if(ShowButtonsurebitti)//timer sıfır olunca
		{
		 // The timer is set back to 10 so Update does not re-enter the zero branch. The flag stays
		 // true, so this panel keeps showing.
		 timer=10;//ve tekrar o hareket tamamlanmadan button 10sn içinde üzerine basılırsa 
		 
		 // Clearing the other flags leaves the timeout panel as the only one drawn.
		 ShowButton=false;//crashdeki buttonların ve
         ShowfinishButton=false;//bitişteki butonun görünmesini istemeyes

		GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), "" );//buttonun durduğu beyaz box
		
		GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), "" );//buttonun durduğu beyaz box
		
		GUI.Label(new Rect(Screen.width/2-Screen.width/4 + Screen.width/8, Screen.height/2 - Screen.height/6,Screen.width/5, Screen.height/10), "Time Out!", style);//kırmızı yazı

		sesdurdur();
		
	   if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 +Screen.width/6, Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture))
        {
            Application.LoadLevel (Application.loadedLevel); //loadedleveli tekrar yükler yani yeniden başlar
			
			 Time.timeScale=1;//oyunu devam ettirirz
        }
       
        
        if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 , Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture))
        {
            Application.LoadLevel("levelmenu");//bölüm seçme menüsüne gider
			
			  Time.timeScale=1;//oyunu devam ettirirz
        }

        if(PlayerPrefs.GetInt("Level3save")==1)//eğer level3 savelenmişse yani bir defa tamamlandıysa
		{
         if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 +Screen.width/3, Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture))
         {
            Application.LoadLevel("level3");//keez olduğumuz 2. Leveldan 3. Levele atlarız
			
			 Time.timeScale=1;//oyunu devam ettirirz
         }
		}//if

		}

		if(ShowfinishButton)//tamamlandığında çıkan button
		{
		    GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), "" );//buttonun durduğu beyaz box
		
		    GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), "" );//buttonun durduğu beyaz box
		
		    GUI.Label(new Rect(Screen.width/2-Screen.width/4 + Screen.width/8, Screen.height/2 - Screen.height/6,Screen.width/5, Screen.height/10), "BRAVO!", style);//kırmızı yazı

			sesdurdur();
			
		    // This is written on every OnGUI call while the finish panel shows. In this panel the
		    // next-level button shows whether or not this key was set before.
		    PlayerPrefs.SetInt("Level3save", 1);//işlem tamamlanmışsa level3 savele değerini 1 yap
		
	     	if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 + Screen.width/6, Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture))
             {
               Application.LoadLevel (Application.loadedLevel); //loadedleveli tekrar yükler yani yeniden başlar
			
			   Time.timeScale=1;//oyunu devam ettirirz
             }
       
        
            if (GUI.Button(new Rect(Screen.width/2-Screen.width/4, Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture))
             {
               Application.LoadLevel("levelmenu");//bölüm seçme menüsüne gider
			
			   Time.timeScale=1;//oyunu devam ettirirz
              }
        
              if (GUI.Button(new Rect(Screen.width/2-Screen.width/4 + Screen.width/3, Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture))
              {
                Application.LoadLevel("level3");//keez olduğumuz 2. Leveldan 3. Levele atlarız
			
			     Time.timeScale=1;//oyunu devam ettirirz
              }

	   }


    }//onGUI


		/// <summary>
		/// PlayOneShot plays the clip once over whatever is playing. Play then starts the source's
		/// own clip.
		/// </summary>
		public void sesoynat()
       {
       audio.PlayOneShot(sound);//açılış müziği tek seferlik oynat
       
       audio.Play();//müziği çal
       }
	//play fonksiyonu
	
	
	public void sesdurdur()
       {
       if(sesoynatildi==0)
       {
       audio.PlayOneShot(sound);//açılış müziği tek seferlik oynat
       sesoynatildi=1;
       }
       
       audio.Stop();//müziği durdur
      
       }
}
