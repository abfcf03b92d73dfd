// Stand-in for the NGUI package: a label and the position and scale tweens, written from this
// project's callers. A tween plays forward once it is added, eases linearly from `from` to `to`
// over `duration` after `delay`, then sets `to`, disables itself and calls onFinished.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	public float delay;
	public AnimationCurve animationCurve = new AnimationCurve();
	public bool steeperCurves;
	public System.Action onFinished;
	float waited, factor;

	public void PlayForward () {
		waited = factor = 0;
		enabled = true;
	}

	protected void Update () {
		waited += Time.deltaTime;
		if (waited <= delay) return;
		factor += Time.deltaTime / duration;
		Sample(factor);
		if (factor < 1) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}

	// Applies the tween at the given progress; from 1 on, exactly `to`.
	protected abstract void Sample (float factor);
}

public class TweenPosition : UITweener {
	public Vector3 from, to;
	protected override void Sample (float factor) {
		transform.localPosition = factor >= 1 ? to : from + (to - from) * factor;
	}
}

public class TweenScale : UITweener {
	public Vector3 from, to;
	protected override void Sample (float factor) {
		transform.localScale = factor >= 1 ? to : from + (to - from) * factor;
	}
}
