/*
 * Runs the level-select screen, with twenty level buttons, a back button and a sound toggle drawn
 * as GUITextures. Start reads saved progress from PlayerData and swaps locked buttons to their
 * unlocked textures. Update hit-tests mouse clicks against buttons whose texture shows them as
 * unlocked, plays the click sound when it is enabled, shows the glow texture and starts a
 * coroutine. Each coroutine waits, stores the chosen scene index in Preloader.level_int and loads
 * the preloader scene, which then loads that scene.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour {
	
	/// <summary>
	/// A level button counts as unlocked when its texture is the matching _levelN texture, and
	/// Update reacts only to clicks on such buttons.
	/// </summary>
	public GUITexture Level1,Level2,Level3,Level4,Level5,Level6,Level7,Level8,Level9,
						Level10,Level11,Level12,Level13,Level14,Level15,Level16,Level17,
						Level18,Level19,Level20;
	
	
	public Texture _level1;
	
	/// <summary>
	/// Unlocked textures for levels 2 to 20, assigned in Start as progress allows; the glow
	/// textures below mark a button that has already been pressed.
	/// </summary>
	public Texture _level2,_level3,_level4,_level5,_level6,_level7,_level8,_level9,
					_level10,_level11,_level12,_level13,_level14,_level15,_level16,
					_level17,_level18,_level19,_level20;
					
	
	public Texture _level2_glow,_level3_glow,_level4_glow,_level5_glow,_level6_glow,
					_level7_glow,_level8_glow,_level9_glow,_level10_glow,_level11_glow,
					_level12_glow,_level13_glow,_level14_glow,_level15_glow,_level16_glow,
					_level17_glow,_level18_glow,_level19_glow,_level20_glow;
	
	public GUITexture Back_Bttn;
	public Texture _BackBttn;
	
	public GUITexture Sound_Bttn;
	
	
	public Texture Sound_on,Sound_off;
	
	/// <summary>
	/// Static, so the value survives scene loads instead of belonging to one instance of this
	/// screen.
	/// </summary>
	public static bool sound;
	
	/// <summary>
	/// Scene indices that are handed to the preloader for the back button and for each level.
	/// </summary>
	public int Back_Screen,Level_1,Level_2,Level_3,Level_4,Level_5,Level_6,Level_7,Level_8, 
				Level_9,Level_10,Level_11,Level_12,Level_13,Level_14,Level_15,Level_16, 
				Level_17,Level_18,Level_19,Level_20 ;
	
	
	public AudioClip audio_clip;
	
	// Use this for initialization

	void Awake(){
		// Resets sound to on each time this screen wakes, whatever it was when the screen was
		// left.
		sound = true;
	}
	void Start () {
		

		Debug.Log("LEVEL COUNT " + PlayerData.getLevel());
		// A stored value of 0 means no progress yet: level one becomes current and 3 is saved,
		// which the loop below treats as nothing unlocked beyond level 1.
		if(PlayerData.getLevel() == 0)
		{ 
			LevelManager.current_level = LEVEL.ONE;
			PlayerData.SetLevel(3);
		}
		else
		{
			int count = PlayerData.getLevel();
			Debug.Log("COUNT " + count);
		
			// The stored value is the highest unlocked level plus 2, so button i - 2 unlocks for
			// each i from 4: a count of 6 unlocks levels 2, 3 and 4, and values above 22 unlock
			// nothing past level 20.
			for(int i=4;i <= count;i++)
			{
				if(i==4)
				    Level2.texture = _level2;
				if(i==5)
				    Level3.texture = _level3;
				if(i==6)
				    Level4.texture = _level4;
				if(i==7)
				    Level5.texture = _level5;
			    if(i==8)
				    Level6.texture = _level6;
				if(i==9)
				    Level7.texture = _level7;
			    if(i==10)
				    Level8.texture = _level8;
				if(i==11)
				    Level9.texture = _level9;
			    if(i==12)
				    Level10.texture = _level10;
				if(i==13)
				    Level11.texture = _level11;
			    if(i==14)
				    Level12.texture = _level12;
				if(i==15)
				    Level13.texture = _level13;
			    if(i==16)
				    Level14.texture = _level14;
				if(i==17)
				    Level15.texture = _level15;
			    if(i==18)
				    Level16.texture = _level16;
				if(i==19)
				    Level17.texture = _level17;
			    if(i==20)
				    Level18.texture = _level18;
				if(i==21)
				    Level19.texture = _level19;
			    if(i==22)
				    Level20.texture = _level20;

			}
		}



	}
	
	// Update is called once per frame
	void Update () {
		// Clicks are handled only on the frame the left button goes down, by testing the mouse
		// position against each button's screen area.
		if(Input.GetMouseButtonDown(0))
		{
			// Level 1 has no unlock check and responds to every click on it.
			if(Level1.HitTest(Input.mousePosition))
			{
				// The click sound plays only while sound is on; every button below follows the
				// same pattern.
				if(sound == true)
					audio.PlayOneShot(audio_clip);
				Level1.texture=_level1;
				StartCoroutine(LoadGamePlay(0.5f));
			}
			
			// Swapping to the glow texture makes this texture test fail from then on, so a second
			// click on the same button does not start another load.
			if((Level2.texture == _level2) && Level2.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level2.texture=_level2_glow;
				StartCoroutine(LoadLevel2(0.5f));
			 }
		  	if((Level3.texture == _level3) && Level3.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level3.texture=_level3_glow;
				StartCoroutine(LoadLevel3(0.5f));
			 }
		    if((Level4.texture == _level4) && Level4.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level4.texture=_level4_glow;
				StartCoroutine(LoadLevel4(0.5f));
			 }
			if((Level5.texture == _level5) && Level5.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level5.texture=_level5_glow;
				StartCoroutine(LoadLevel5(0.5f));
			 }
		    if((Level6.texture == _level6) && Level6.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level6.texture=_level6_glow;
				StartCoroutine(LoadLevel6(0.5f));
			 }
			if((Level7.texture == _level7) && Level7.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level7.texture=_level7_glow;
				StartCoroutine(LoadLevel7(0.5f));
			 }
		    if((Level8.texture == _level8) && Level8.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level8.texture=_level8_glow;
				StartCoroutine(LoadLevel8(0.5f));
			 }
			if((Level9.texture == _level9) && Level9.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level9.texture=_level9_glow;
				StartCoroutine(LoadLevel9(0.5f));
			 }
		    if((Level10.texture == _level10) && Level10.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level10.texture=_level10_glow;
				StartCoroutine(LoadLevel10(0.5f));
			 }
			if((Level11.texture == _level11) && Level11.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level11.texture=_level11_glow;
				StartCoroutine(LoadLevel11(0.5f));
			 }
		    if((Level12.texture == _level12) && Level12.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level12.texture=_level12_glow;
				StartCoroutine(LoadLevel12(0.5f));
			 }
			if((Level13.texture == _level13) && Level13.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level13.texture=_level13_glow;
				StartCoroutine(LoadLevel13(0.5f));
			 }
		    if((Level14.texture == _level14) && Level14.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level14.texture=_level14_glow;
				StartCoroutine(LoadLevel14(0.5f));
			 }
			if((Level15.texture == _level15) && Level15.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level15.texture=_level15_glow;
				StartCoroutine(LoadLevel15(0.5f));
			 }
		    if((Level16.texture == _level16) && Level16.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level16.texture=_level16_glow;
				StartCoroutine(LoadLevel16(0.5f));
			 }
			if((Level17.texture == _level17) && Level17.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level17.texture=_level17_glow;
				StartCoroutine(LoadLevel17(0.5f));
			 }
		    if((Level18.texture == _level18) && Level18.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level18.texture=_level18_glow;
				StartCoroutine(LoadLevel18(0.5f));
			 }
			if((Level19.texture == _level19) && Level19.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level19.texture=_level19_glow;
				StartCoroutine(LoadLevel19(0.5f));
			 }
		    if((Level20.texture == _level20) && Level20.HitTest(Input.mousePosition)  )
			 {
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			    Level20.texture=_level20_glow;
				StartCoroutine(LoadLevel20(0.5f));
			 }
		}
		
		
		// Like Level 1, the back button has no texture check, so any click on it starts the
		// return.
		if(Input.GetMouseButtonDown(0) &&  Back_Bttn.HitTest(Input.mousePosition)  )
			{
				if(sound == true)
					audio.PlayOneShot(audio_clip);
			  Back_Bttn.texture=_BackBttn;
			    StartCoroutine(BackLevel(0.5f));
			}
		
		// Each click on the button flips the flag, and the two checks below show the matching icon
		// every frame.
		if(Input.GetMouseButtonDown(0) &&  Sound_Bttn.HitTest(Input.mousePosition)  )
			sound = !sound;
		

	  if(sound)
      Sound_Bttn.texture = Sound_on;
	  
	  if(!sound)
	  Sound_Bttn.texture = Sound_off;
	}
	
	
	/// <summary>
	/// Waiting 0.5 s lets the click sound and glow show. The target index must go into
	/// Preloader.level_int before the preloader scene loads, because the preloader reads it to know
	/// which scene to load next.
	/// </summary>
	IEnumerator LoadGamePlay(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_1;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	/// <summary>
	/// Same wait-then-preload sequence as LoadGamePlay, with Back_Screen as the target.
	/// </summary>
	IEnumerator BackLevel(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Back_Screen;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	
	
	/// <summary>
	/// LoadLevel2 through LoadLevel20 differ only in which Level_N index they hand to the
	/// preloader.
	/// </summary>
	IEnumerator LoadLevel2(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_2;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	IEnumerator LoadLevel3(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_3;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel4(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_4;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel5(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_5;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	IEnumerator LoadLevel6(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_6;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel7(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_7;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel8(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_8;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel9(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_9;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel10(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_10;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel11(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_11;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	IEnumerator LoadLevel12(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_12;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel13(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_13;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel14(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_14;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel15(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_15;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	IEnumerator LoadLevel16(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_16;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	IEnumerator LoadLevel17(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_17;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel18(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_18;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel19(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_19;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	IEnumerator LoadLevel20(float time)
	{ 
		yield return new WaitForSeconds(time);
		Preloader.level_int=Level_20;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	
	
	
	
}
