// Stand-in for the Unity engine: what src/ uses, and a plain player loop.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
	public static Vector2 zero => default;
	public static Vector2 operator *(float d, Vector2 a) => new(d * a.x, d * a.y);
	public static Vector2 operator /(Vector2 a, float d) => new(a.x / d, a.y / d);
}

public struct Quaternion { public static Quaternion identity; }

public enum KeyCode { Escape }

public record WaitForSeconds(float seconds);

public class Object
{
	public string name;

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		// The copy keeps the prefab's name, where Unity appends (Clone).
		GameObject prefab = (GameObject)original, copy = new GameObject(prefab.name);
		copy.transform.position = position;
		copy.components = prefab.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		foreach (Component component in copy.components)
		{
			component.gameObject = copy;
			foreach (FieldInfo field in component.GetType().GetFields())
				if (field.GetValue(component) is Component own && own.gameObject == prefab)
					field.SetValue(component, copy.components[prefab.components.IndexOf(own)]);
		}
		copy.components.ForEach(component => component.ComeToLife());
		return copy;
	}
}

public class Transform
{
	public Vector3 position, localScale = new(1, 1, 1);
}

public class GameObject : Object
{
	public Transform transform = new();
	public bool activeSelf = true;
	internal List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		Application.objects.Add(this);
	}

	/// <summary>
	/// Only sets the flag; Unity also runs OnEnable or OnDisable.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new() { gameObject = this };
		components.Add(component);
		// Wakes components even on inactive objects; Unity delays Awake and OnEnable until the
		// object is active.
		if (Application.objects.Contains(this))
			component.ComeToLife();
		return component;
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	internal void Call(string method) =>
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

	internal void ComeToLife()
	{
		Call("Awake");
		Call("OnEnable");
	}
}

public class MonoBehaviour : Component
{
	internal bool started;

	public void StartCoroutine(IEnumerator routine) => Application.Resume(routine);

	public static void print(object message) => Console.WriteLine(message);
}

public class Rigidbody2D : Component
{
	public Vector2 velocity;
	/// <summary>
	/// Adds the force straight to velocity, ignoring mass, time step and position; Unity scales by
	/// mass and adds torque.
	/// </summary>
	public void AddForceAtPosition(Vector2 force, Vector3 position) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public class AudioClip : Object { }

public class AudioSource : Component
{
	public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
}

public static class Time
{
	public static float timeScale = 1, time;
}

public static class Input
{
	public static KeyCode? keyDown;
	public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Application
{
	public static string loadedLevelName;
	public static bool quit;
	public static Dictionary<string, Action> levels;
	public static List<GameObject> objects = new();
	static string nextLevel;
	static List<(IEnumerator routine, float until)> routines = new();

	public static void LoadLevel(string name) => nextLevel = name;

	public static void Quit() => quit = true;

	internal static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
			routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}

	// A frame of 1/64 s.
	public static void Frame()
	{
		if (nextLevel != null)
		{
			objects.SelectMany(o => o.components).ToList().ForEach(c => c.Call("OnDisable"));
			objects.Clear();
			routines.Clear();
			loadedLevelName = nextLevel;
			nextLevel = null;
			levels[loadedLevelName]();
		}
		Time.time += Time.timeScale / 64;
		foreach (MonoBehaviour script in objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
		{
			if (!script.started)
				script.Call("Start");
			script.started = true;
			script.Call("Update");
		}
		foreach (var entry in routines.ToList())
			if (entry.until <= Time.time)
			{
				routines.Remove(entry);
				Resume(entry.routine);
			}
		Input.keyDown = null;
	}
}
