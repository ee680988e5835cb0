// Stand-in for NGUI (not NGUI itself): the widgets and tweens that the game's scripts call, written from those calls.
using System;
using AnimationOrTween;
using UnityEngine;

/// <summary>What panels and widgets share: an alpha that the scripts read and set.</summary>
public class UIRect : MonoBehaviour
{
	public float alpha = 1f;
}

public class UIPanel : UIRect
{
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	float fill = 1f;

	/// <summary>Kept within 0 and 1.</summary>
	public float fillAmount
	{
		get { return fill; }
		set { fill = Mathf.Clamp01(value); }
	}
}

public class UISlider : UIWidget
{
	public float value = 1f;
}

public class UIScrollBar : UIWidget
{
	public float value;
}

/// <summary>
/// Animates from the current value to `to` (forward) or `from` (reverse) over `duration` seconds of unscaled time,
/// ends exactly on that value, then disables itself and calls onFinished. Playing again the way it already plays
/// goes on as it was. Enabling a tween plays it forward. A PingPong tween turns back at each end and goes on while enabled.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, PingPong }

	public Style style = Style.Once;
	public float duration = 0.5f;
	public Action onFinished;
	public Direction direction { get; private set; } = Direction.Forward;
	Vector3 start;
	float elapsed;
	bool playing;

	protected abstract Vector3 Value { get; set; }
	protected abstract Vector3 From { get; }
	protected abstract Vector3 To { get; }

	public void PlayForward() { Play(Direction.Forward); }
	public void PlayReverse() { Play(Direction.Reverse); }

	void Play(Direction toward)
	{
		if (playing && enabled && direction == toward)
			return;
		direction = toward;
		start = Value;
		elapsed = 0f;
		playing = true;
		enabled = true;
	}

	void OnEnable()
	{
		if (!playing)
			Play(Direction.Forward);
	}

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Vector3 end = direction == Direction.Forward ? To : From;
		Value = t < 1f ? Vector3.Lerp(start, end, t) : end;
		if (t < 1f)
			return;
		if (style == Style.PingPong)
		{
			Play(direction == Direction.Forward ? Direction.Reverse : Direction.Forward);
			return;
		}
		playing = false;
		enabled = false;
		onFinished?.Invoke();
	}
}

public class TweenAlpha : UITweener
{
	public float from = 0f;
	public float to = 1f;

	protected override Vector3 Value
	{
		get { return new Vector3(GetComponent<UIRect>().alpha, 0, 0); }
		set { GetComponent<UIRect>().alpha = value.x; }
	}

	protected override Vector3 From { get { return new Vector3(from, 0, 0); } }
	protected override Vector3 To { get { return new Vector3(to, 0, 0); } }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override Vector3 Value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override Vector3 From { get { return from; } }
	protected override Vector3 To { get { return to; } }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override Vector3 Value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override Vector3 From { get { return from; } }
	protected override Vector3 To { get { return to; } }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override Vector3 Value { get { return transform.localEulerAngles; } set { transform.localEulerAngles = value; } }
	protected override Vector3 From { get { return from; } }
	protected override Vector3 To { get { return to; } }
}
