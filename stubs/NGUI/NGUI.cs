// Stand-in for NGUI: widgets, labels, sprites, buttons with their click delegates, and position and scale tweens.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UIAtlas : Object { }

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	/// <summary>
	/// A new sprite holds an atlas here; in NGUI a sprite has none until one is assigned.
	/// </summary>
	public UIAtlas atlas = new UIAtlas();
}

/// <summary>A tap on an enabled button runs its onClick; a disabled one does nothing.</summary>
public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
	public List<EventDelegate> onClick = new List<EventDelegate>();
}

public class EventDelegate
{
	readonly MonoBehaviour target;
	readonly string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public static void Add(List<EventDelegate> list, EventDelegate del)
	{
		list.Add(del);
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray())
			if (del.target != null) del.target.GetType().GetMethod(del.methodName, BindingFlags.Instance | BindingFlags.Public, System.Type.EmptyTypes).Invoke(del.target, null);
	}
}

/// <summary>Plays over its duration after its delay, then sends callWhenFinished to eventReceiver.</summary>
public class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	bool started;
	float startTime;

	void Update()
	{
		if (!started)
		{
			started = true;
			startTime = Time.time + delay;
		}
		if (Time.time < startTime) return;
		// Samples linearly and plays once; NGUI's tweener also shapes the factor by its animation
		// curve and can loop or ping-pong.
		float factor = duration > 0f ? (Time.time - startTime) / duration : 1f;
		Sample(factor > 1f ? 1f : factor);
		if (factor < 1f) return;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
	}

	protected virtual void Sample(float factor) { }

	internal void Restart(float time)
	{
		duration = time;
		delay = 0f;
		eventReceiver = null;
		callWhenFinished = null;
		started = false;
		enabled = true;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localPosition = from + (to - from) * factor; }

	/// <summary>Moves the object from where it stands to pos over the duration.</summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.Restart(duration);
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f);
	public Vector3 to = new Vector3(1f, 1f, 1f);

	protected override void Sample(float factor) { transform.localScale = from + (to - from) * factor; }
}
