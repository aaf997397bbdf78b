// Stand-in for NGUI, the UI plug-in: a label, and a scale tween that reaches `to` a frame after play.
using UnityEngine;

public class UILabel : Component
{
	public string text;
}

public class TweenScale : MonoBehaviour
{
	public Vector3 from, to = new(1, 1, 1);
	bool playing;

	public void ResetToBeginning() => transform.localScale = from;
	public void PlayForward() => playing = true;

	void Update()
	{
		if (playing)
			transform.localScale = to;
	}
}
