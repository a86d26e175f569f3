/*
 * Plays a looping loading animation and, after three cycles, loads the scene index in level_int
 * once Unity reports it fully streamed.
 */
using UnityEngine;

public class Preloader : MonoBehaviour {
public static int perloader_int = 23; // PreLoader LEVEL NO
	
	//Loading GUI
	public GUITexture loading_gui_texture; 
	public Texture[] texture;
	public float process_count;
	
	public static int level_int;
	
	public float percentageLoaded;
	
	//to play texture
	public float playRate;
	public float framePointer;
	public float timer;
	
	
	// Use this for initialization
	void Start () {
		process_count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		TextureAnimation();
	}
	
	void TextureAnimation(){
		// timer counts frames, not seconds, so playRate is a number of frames between animation
		// steps.
		timer++;
			if(timer>=playRate && framePointer<texture.Length){
				loading_gui_texture.texture = texture[(int)framePointer];
				framePointer++;
				if(framePointer == texture.Length-1){
					process_count++;
					if(process_count >=3){
						if(Application.GetStreamProgressForLevel(level_int) == 1)
						{
							Application.LoadLevel(level_int);
						}
						else
						{
							// Otherwise keeps the progress as a percentage: 0.4 becomes 40.
							percentageLoaded =  (Application.GetStreamProgressForLevel(level_int)*100);
						}
					}
					framePointer = 0;
				}
				timer = 0;
			}
	}
}
