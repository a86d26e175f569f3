/*
 * Handles the accept and back buttons. A click plays a sound and shows the pressed texture. After
 * half a second it stores gamelevel or backlevel in Preloader.level_int and loads the scene at
 * Preloader.perloader_int.
 */
using UnityEngine;
using System.Collections;

public class UISelection : MonoBehaviour {

	public Texture accept_down_texture;
	public Texture back_down_texture;

	public GUITexture accept;
	public GUITexture back;
	public AudioClip audio_clip;

	public int gamelevel;
	public int backlevel;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {

		if (Input.GetMouseButtonDown (0)) {

			if(accept.HitTest(Input.mousePosition)){
				Debug.Log("Hello");				
				audio.PlayOneShot(audio_clip);

				accept.texture = accept_down_texture;
				StartCoroutine(LoadGamePlay(0.5f));
			}else 
			if(back.HitTest(Input.mousePosition)){				
				audio.PlayOneShot(audio_clip);
				back.texture = back_down_texture;
				StartCoroutine(LoadBackLevel(0.5f));
			}

		}

	}

	/// <summary>
	/// The delay leaves the pressed texture and sound a moment before the scene changes.
	/// </summary>
	public virtual IEnumerator LoadGamePlay(float time) {
		yield return new WaitForSeconds(time);
		Preloader.level_int = gamelevel;
		Application.LoadLevel(Preloader.perloader_int);
	}
	
	public virtual IEnumerator LoadBackLevel(float time) {
		yield return new WaitForSeconds(time);
		Preloader.level_int = backlevel;
		Application.LoadLevel(Preloader.perloader_int);

	}
} // 파일 끝
