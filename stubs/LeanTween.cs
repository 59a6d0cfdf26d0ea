// Stand-in for the LeanTween library: tweens and delayed calls run on the engine stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LeanTween : MonoBehaviour
{
	private static readonly List<LTDescr> tweens = new List<LTDescr>();

	static LeanTween()
	{
		new GameObject("~LeanTween").AddComponent<LeanTween>();
	}

	public static LTDescr scaleX(GameObject gameObject, float to, float time) => LeanTween.Add(new LTDescr { set = value => gameObject.transform.localScale.x = value, from = gameObject.transform.localScale.x, to = to, time = time });

	public static LTDescr scaleY(GameObject gameObject, float to, float time) => LeanTween.Add(new LTDescr { set = value => gameObject.transform.localScale.y = value, from = gameObject.transform.localScale.y, to = to, time = time });

	public static LTDescr delayedCall(float delayTime, Action callback) => LeanTween.Add(new LTDescr { time = delayTime, callback = callback });

	private static LTDescr Add(LTDescr tween)
	{
		LeanTween.tweens.Add(tween);
		return tween;
	}

	private void Update()
	{
		foreach (LTDescr tween in LeanTween.tweens.ToArray())
		{
			if (tween.Step(Time.deltaTime))
			{
				LeanTween.tweens.Remove(tween);
			}
		}
	}
}

public class LTDescr
{
	internal Action<float> set;

	internal float from, to, time;

	internal Action callback;

	private float passed;

	private int repeat = 1;

	private bool pingPong;

	public LTDescr setRepeat(int repeat)
	{
		this.repeat = repeat;
		return this;
	}

	public LTDescr setLoopPingPong()
	{
		this.pingPong = true;
		return this;
	}

	internal bool Step(float deltaTime)
	{
		this.passed += deltaTime;
		float runs = this.repeat < 0 ? float.MaxValue : Math.Max(this.repeat, 1);
		float run = Math.Min(this.passed / this.time, runs);
		this.set?.Invoke(this.from + (this.to - this.from) * (this.pingPong ? 1f - Math.Abs(run % 2f - 1f) : run == runs ? 1f : run % 1f));
		if (run < runs)
		{
			return false;
		}
		this.callback?.Invoke();
		return true;
	}
}
