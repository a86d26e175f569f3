/// <summary>
/// Scales a GUITexture's inset size once, in Awake, by the screen's ratio to 1920x1200. Each frame
/// it then places the inset's corner at a percentage of the screen through GUIRelative. On a
/// 960x600 screen, a 200x100 inset becomes 100x50, and xpercentage 0.1 with a Right anchor puts x
/// at -96.
/// </summary>
[System.Serializable]
public class UI : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture texture;
	public float xpercentage;
	public float ypercentage;
	public MUIxAnchor anchorx;
	public MUIyAnchor anchory;
	public UnityEngine.Vector2 resolution;
	public virtual void Awake()
	{
		if (texture == null)
		{
			this.texture = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
		}
		this.resolution = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
		// The scale factors are stored in x and y but used only here in Awake, so later resolution
		// changes move the texture without resizing it.
		x = UnityEngine.Screen.width / 1920f;
		y = UnityEngine.Screen.height / 1200f;
		float scaledWidth = texture.pixelInset.width * x;
		UnityEngine.Rect widthInset = texture.pixelInset;
		widthInset.width = scaledWidth;
		texture.pixelInset = widthInset;
		float scaledHeight = texture.pixelInset.height * y;
		UnityEngine.Rect heightInset = texture.pixelInset;
		heightInset.height = scaledHeight;
		texture.pixelInset = heightInset;
	}
	public virtual void Update()
	{
		float px = GUIRelative.xPercentFrom(this.anchorx, UnityEngine.Screen.width, this.xpercentage);
		UnityEngine.Rect xInset = this.texture.pixelInset;
		xInset.x = px;
		this.texture.pixelInset = xInset;
		float py = GUIRelative.yPercentFrom(this.anchory, UnityEngine.Screen.height, this.ypercentage);
		UnityEngine.Rect yInset = this.texture.pixelInset;
		yInset.y = py;
		this.texture.pixelInset = yInset;
	}
	public float x;
	public float y;
}
