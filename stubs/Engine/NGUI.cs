// Stand-in for the NGUI interface kit: panels, labels, sprites, sliders, buttons and event
// delegates, with the members the game's scripts use. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color = Color.white;
	public Vector2 localSize;
	public UIAtlas atlas;
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UIAtlas
{
	public List<UISpriteData> spriteList = new List<UISpriteData> ();

	public UISpriteData GetSprite (string name)
	{
		return spriteList.Find (s => s.name == name);
	}
}

public class UISlider : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate> ();
	float sliderValue = 0f;

	/// <summary>
	/// Kept between 0 and 1.
	/// </summary>
	public float value {
		get {
			return sliderValue;
		}
		// Unlike NGUI, a change here runs no onChange delegates.
		set {
			sliderValue = value < 0f ? 0f : value > 1f ? 1f : value;
		}
	}
}

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate> ();

	void OnClick ()
	{
		// NGUI resets current to null after onClick runs; this stub leaves it set.
		current = this;
		EventDelegate.Execute (onClick);
	}
}

public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate (MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public static void Execute (List<EventDelegate> list)
	{
		foreach (EventDelegate d in list) {
			d.target.Call (d.methodName);
		}
	}
}
