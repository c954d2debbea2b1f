// Stand-in for NGUI's widgets: UIWidget (colour, alpha, size, depth), UILabel (text and its
// outline), UISprite (sprite name and fill), UITexture (its material), UIPanel, UIButton and
// UIProgressBar. They hold their state; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
	public int depth;

	public float alpha
	{
		get { return color.a; }
		set { color = new Color(color.r, color.g, color.b, value); }
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	public string text = "";
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	/// <summary>The filled part, 0 to 1.</summary>
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Material material = new Material();
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	public int depth;
}

public class UIButton : MonoBehaviour
{
}

public class UIProgressBar : MonoBehaviour
{
	float current;

	/// <summary>How full the bar is, kept within 0 to 1.</summary>
	public float value
	{
		get { return current; }
		set { current = Mathf.Clamp01(value); }
	}
}
