using UnityEngine;

/// <summary>
/// Transform extension.
/// </summary>
public static class TransformExtension
{
	/// <summary>
	/// Sets scale x, y; z stays.
	/// </summary>
	public static void setScaleXY(this Transform trans, float scale)
	{
		trans.localScale = new Vector3(scale, scale, trans.localScale.z);
	}
}
