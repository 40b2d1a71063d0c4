/*
 * Moves the panel's alpha toward a target by Time.deltaTime / duration on each Update until it
 * lands exactly on it; with deltaTime 0.1 and duration 0.3, a fade from 0 takes three updates. The
 * Now variants jump straight to the value and stop any fade.
 */
using UnityEngine;

/// <summary>
/// Fades the UIPanel of its object.
/// </summary>
public class AlphaTween : MonoBehaviour
{
	public float duration = 0.3f;
	private float to = 1f;
	private bool playing = false;

	void Update ()
	{
		if (!playing) {
			return;
		}
		UIPanel panel = GetComponent<UIPanel> ();
		float step = Time.deltaTime / duration;
		if (panel.alpha < to) {
			panel.alpha = panel.alpha + step < to ? panel.alpha + step : to;
		} else {
			panel.alpha = panel.alpha - step > to ? panel.alpha - step : to;
		}
		playing = panel.alpha != to;
	}

	public void PlayForward ()
	{
		to = 1f;
		playing = true;
	}

	public void PlayBack ()
	{
		to = 0f;
		playing = true;
	}

	public void PlayForwardNow ()
	{
		SetNow (1f);
	}

	public void PlayHide ()
	{
		SetNow (0f);
	}

	private void SetNow (float alpha)
	{
		playing = false;
		GetComponent<UIPanel> ().alpha = alpha;
	}
}
