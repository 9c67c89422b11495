// Working replacement for the NGUI interface kit: the widgets, panel, button and slider that src/
// uses, holding the state that the scripts set and the host shows. Nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public struct AnchorPoint
	{
		public float relative;
		public int absolute;

		public void Set(float relative, float absolute)
		{
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}

		public override string ToString() { return "(" + relative + ", " + absolute + ")"; }
	}

	public AnchorPoint bottomAnchor;

	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public Color color = Color.white;

	public override float alpha { get { return color.a; } set { color.a = value; } }
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public int width = 100;
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
}

public class UIPanel : UIRect
{
	public float panelAlpha = 1;

	public override float alpha { get { return panelAlpha; } set { panelAlpha = value; } }
}

public class UIButton : MonoBehaviour
{
	public Color defaultColor = Color.white;
}

public class UISlider : MonoBehaviour
{
	float mValue;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}
