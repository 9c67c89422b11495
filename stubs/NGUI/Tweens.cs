// Working replacement for the NGUI interface kit: the tweens and the typewriter that src/ uses. A
// tween runs while enabled: after its delay its factor moves toward 1 (forward) or 0 (reverse) by
// deltaTime/duration a frame and its value is applied; at the end it disables itself and calls
// onFinished.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public float delay;
	public float tweenFactor;
	public Action onFinished;

	int direction = 1;
	float waited;

	public void PlayForward() { Play(1); }
	public void PlayReverse() { Play(-1); }

	void Play(int way)
	{
		direction = way;
		waited = 0;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		tweenFactor = direction > 0 ? 0 : 1;
		waited = 0;
		OnUpdate(tweenFactor);
	}

	void Update()
	{
		if (waited < delay)
		{
			waited += Time.deltaTime;
			return;
		}
		tweenFactor += direction * (duration > 0 ? Time.deltaTime / duration : 1);
		// A hair of slack, so that a sum of frame steps that lands on the end ends the tween.
		bool done = direction > 0 ? tweenFactor >= 0.9999f : tweenFactor <= 0.0001f;
		tweenFactor = Mathf.Clamp01(tweenFactor);
		OnUpdate(tweenFactor);
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void OnUpdate(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void OnUpdate(float f) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f)); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void OnUpdate(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;

	protected override void OnUpdate(float f)
	{
		UIRect rect = GetComponent<UIRect>();
		if (rect != null) rect.alpha = Mathf.Lerp(from, to, f);
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;

	protected override void OnUpdate(float f)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.color = Color.Lerp(from, to, f);
	}
}

public class TweenTransform : UITweener
{
	public Transform from, to;

	protected override void OnUpdate(float f)
	{
		if (from == null || to == null) return;
		transform.position = Vector3.Lerp(from.position, to.position, f);
		transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, f);
		transform.localScale = Vector3.Lerp(from.localScale, to.localScale, f);
	}
}

// While enabled, reveals the text of the UILabel on its object a few characters a frame; it takes
// the full text when it is enabled or reset, and calls onFinished when all is shown.
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerFrame = 2;
	public Action onFinished;

	string full;
	int shown;
	bool reset = true;

	void OnEnable() { reset = true; }

	public void ResetToBeginning() { reset = true; }

	void Update()
	{
		UILabel label = GetComponent<UILabel>();
		if (reset)
		{
			full = label.text;
			shown = 0;
			reset = false;
		}
		shown = Math.Min(full.Length, shown + charsPerFrame);
		label.text = full.Substring(0, shown);
		if (shown == full.Length)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}
