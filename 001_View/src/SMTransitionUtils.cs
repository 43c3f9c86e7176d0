/*
 * Turns elapsed time into 0–1 progress for transition effects and turns fractional sizes into
 * pixel counts.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

using UnityEngine;

public class SMTransitionUtils
{
	public static float SmoothProgress(float startOffset, float duration, float time)
	{
		return Mathf.SmoothStep(0f, 1f, Progress(startOffset, duration, time));
	}

	public static float Progress(float startOffset, float duration, float time)
	{
		return Mathf.Clamp(time - startOffset, 0f, duration) / duration;
	}

	public static int ToAbsoluteSize(float value, int maxSize)
	{
		// Values up to 1 are fractions of maxSize, so 0.5 of 800 gives 400. Larger values are
		// taken as pixels. Both are then floored and clamped to 0..maxSize.
		if(value <= 1f) value = maxSize * value;
		
		return (int)Mathf.Clamp(Mathf.Floor(value), 0, maxSize);
	}
}
