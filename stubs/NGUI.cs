// Stand-in for NGUI's widgets (UILabel, UISprite, UISlicedSprite, UIAtlas) and NGUITools. Draws nothing:
// the host prints the labels. Not NGUI.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
}

public class UISlicedSprite : UISprite {}

public class UIAtlas : MonoBehaviour {}

public static class NGUITools
{
	/// <summary>
	/// From min to max, both included.
	/// </summary>
	public static int RandomRange(int min, int max) { return UnityEngine.Random.Range(min, max + 1); }
}
