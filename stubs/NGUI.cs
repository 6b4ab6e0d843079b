// A small working replacement of the NGUI UI kit, not NGUI itself: written from the members that src/
// calls, and beside them (UICamera.Click) the one piece of NGUI's input that a host needs.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1);

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget
{
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

// Add appends a line, and the UILabel on the same object shows all lines.
public class UITextList : MonoBehaviour
{
	List<string> mLines = new List<string>();

	public void Add(string text)
	{
		mLines.Add(text);
		GetComponent<UILabel>().text = string.Join("\n", mLines);
	}
}

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate(callback));
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToList()) d.mCallback();
	}

	// The same call on the copy of its target, for a copied prefab.
	internal EventDelegate CopyFor(Dictionary<object, object> map)
	{
		object target;
		if (mCallback.Target == null || !map.TryGetValue(mCallback.Target, out target)) return new EventDelegate(mCallback);
		return new EventDelegate((Callback)System.Delegate.CreateDelegate(typeof(Callback), target, mCallback.Method));
	}
}

// Plays over its duration on the frame clock while enabled (so one that its scene leaves enabled plays
// from its Start), sets its value on its object, and runs onFinished once when it ends.
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	int mFrames;

	public void PlayForward()
	{
		mFrames = 0;
		enabled = true;
	}

	protected void Update()
	{
		mFrames++;
		float factor = System.Math.Min(1f, mFrames / (duration * Engine.framesPerSecond));
		Sample(factor);
		if (factor < 1f) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	protected abstract void Sample(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float factor)
	{
		GetComponent<UIWidget>().alpha = from + (to - from) * factor;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from;
	public Vector3 to = new Vector3(1, 1, 1);

	protected override void Sample(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

// While its object is active, shows its UILabel's text a few characters a frame, and runs onFinished
// once when all of it shows.
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerFrame = 2;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	string mFullText;
	int mShown;
	bool mDone;

	protected void Update()
	{
		if (mDone) return;
		UILabel label = GetComponent<UILabel>();
		if (mFullText == null) mFullText = label.text;
		mShown = System.Math.Min(mFullText.Length, mShown + charsPerFrame);
		label.text = mFullText.Substring(0, mShown);
		if (mShown < mFullText.Length) return;
		mDone = true;
		EventDelegate.Execute(onFinished);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		return go;
	}
}

// NGUI's input: a click reaches the object's UIEventListener.onClick only while the object is active
// and its UIButton, where it has one, is enabled.
public static class UICamera
{
	public static void Click(GameObject go)
	{
		UIButton button = go.GetComponent<UIButton>();
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (go.activeInHierarchy && (button == null || button.isEnabled) && listener != null && listener.onClick != null) listener.onClick(go);
	}
}
