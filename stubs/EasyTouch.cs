// Stand-in for the EasyTouch plug-in: a swipe picks a body within one unit of its first point.
using System;
using System.Linq;
using UnityEngine;

public class Gesture
{
	public GameObject pickedObject;
	public float swipeLength;
	public Vector2 swipeVector;
	public Vector3 point;

	/// <summary>
	/// Keeps the point, swapping in z; EasyTouch projects it through a camera instead.
	/// </summary>
	public Vector3 GetTouchToWorldPoint(float z) => point with { Z = z };
}

public static class EasyTouch
{
	public static event Action<Gesture> On_TouchStart, On_DragStart, On_DragEnd;

	public static void Swipe(float x1, float y1, float x2, float y2)
	{
		float dx = x2 - x1, dy = y2 - y1, length = MathF.Sqrt(dx * dx + dy * dy);
		Gesture gesture = new() { point = new(x1, y1, 0), swipeLength = length, swipeVector = new(dx / length, dy / length) };
		gesture.pickedObject = Application.objects.FirstOrDefault(o => o.GetComponent<Rigidbody2D>() != null
			&& Vector3.Distance(o.transform.position with { Z = 0 }, gesture.point) <= 1);
		On_TouchStart?.Invoke(gesture);
		On_DragStart?.Invoke(gesture);
		On_DragEnd?.Invoke(gesture);
	}
}
