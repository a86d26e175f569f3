/*
 * Lets the player pick one of four body materials by clicking four GUITexture buttons. The chosen
 * material goes on both trac_body objects and its button shows the selected texture, while the
 * others show unselected ones. texture_no records the choice as 1–4, and Start defaults to the
 * first option without resetting the other three buttons.
 */
using UnityEngine;

public class tractorselection : MonoBehaviour {
	
	public Material trac1;
	public Material trac2;
	public Material trac3;
	public Material trac4;
	
	public GameObject trac_body;
	public GameObject trac_body2;
	
	public GUITexture boat1;
	public GUITexture boat2;
	public GUITexture boat3;
	public GUITexture boat4;

	public Texture selected_boat1;
	public Texture selected_boat2;
	public Texture selected_boat3;
	public Texture selected_boat4;

	public Texture unselected_boat1;
	public Texture unselected_boat2;
	public Texture unselected_boat3;
	public Texture unselected_boat4;

	/// <summary>
	/// This is static, and Slider also writes it, so whichever class sets it last decides the
	/// value.
	/// </summary>
	public static int texture_no;

	public virtual void Start () {
	trac_body.renderer.material=trac1;
	trac_body2.renderer.material=trac1;
	boat1.texture=selected_boat1;
	texture_no = 1;
	}
	
	public virtual void Update ()
	{	
	
	// The four checks are separate ifs, so if overlapping buttons are hit together, the last one's
	// material, textures and number win.
	if(Input.GetMouseButtonDown(0))
		{
			if(boat1.HitTest(Input.mousePosition))
			{			
				trac_body.renderer.material=trac1;
				trac_body2.renderer.material=trac1;
				boat1.texture = selected_boat1;
				boat2.texture = unselected_boat2;
				boat3.texture = unselected_boat3;
				boat4.texture = unselected_boat4;
				texture_no = 1;
			}
			if(boat2.HitTest(Input.mousePosition))
			{
				
				trac_body.renderer.material=trac2;
				trac_body2.renderer.material=trac2;
				boat2.texture = selected_boat2;
				boat1.texture = unselected_boat1;
				boat3.texture = unselected_boat3;
				boat4.texture = unselected_boat4;
				texture_no = 2;
			}
			if(boat3.HitTest(Input.mousePosition))
			{
				
				trac_body.renderer.material=trac3;
				trac_body2.renderer.material=trac3;
								boat3.texture = selected_boat3;
				boat2.texture = unselected_boat2;
				boat1.texture = unselected_boat1;
				boat4.texture = unselected_boat4;
				texture_no = 3;
			}
			if(boat4.HitTest(Input.mousePosition))
			{
				
				trac_body.renderer.material=trac4;
				trac_body2.renderer.material=trac4;
								boat4.texture = selected_boat4;
				boat2.texture = unselected_boat2;
				boat3.texture = unselected_boat3;
				boat1.texture = unselected_boat1;
				texture_no = 4;
			}
		}		
	}
} // 파일 끝
