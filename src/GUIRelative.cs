/// <summary>
/// Converts a fraction of screen width or height into pixels, negated for Right or Bottom anchors:
/// 0.1 of 1920 from Right gives -192.
/// </summary>
public static class GUIRelative
{
	public static float xPercentFrom(MUIxAnchor anchor, float width, float percentOffset)
	{
		float calculated = width * percentOffset;
		if (anchor == MUIxAnchor.Right)
		{
			calculated = -calculated;
		}
		return calculated;
	}
	public static float yPercentFrom(MUIyAnchor anchor, float height, float percentOffset)
	{
		float calculated = height * percentOffset;
		if (anchor == MUIyAnchor.Bottom)
		{
			calculated = -calculated;
		}
		return calculated;
	}
}
