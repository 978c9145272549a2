// Stand-in for Unity, NGUI's UISprite and iTween: only what src/ and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
	}

	public record WaitForSeconds(float seconds);

	public class SerializeField : Attribute { }

	public class GameObject
	{
		public List<MonoBehaviour> components = new();
		public Transform transform;
		public bool activeSelf;
		public GameObject() => transform = AddComponent<Transform>();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components[^1];
		}

		/// <summary>
		/// When no component matches, this stub throws from First, unlike Unity, which returns
		/// null.
		/// </summary>
		public T GetComponent<T>() => components.OfType<T>().First();

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (!value) Time.Stop(this, null);
			SendMessage(value ? "OnEnable" : "OnDisable");
		}

		/// <summary>
		/// A method that no component has is silently skipped here, unlike Unity's default, which
		/// logs an error when no receiver is found.
		/// </summary>
		public void SendMessage(string name, params object[] args) => components.ForEach(component => component.Call(name, args));
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void StartCoroutine(string name) => Time.Run(gameObject, name, (IEnumerator)Call(name));
		public void StopCoroutine(string name) => Time.Stop(gameObject, name);
		internal object Call(string name, params object[] args) =>
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Transform : MonoBehaviour { public Vector3 position, localScale = new(1, 1, 1); }

	/// <summary>
	/// enabled starts false in this stub, unlike Unity, where a newly added component starts
	/// enabled.
	/// </summary>
	public class Collider2D : MonoBehaviour { public bool enabled; }

	/// <summary>
	/// Play and Stop do nothing here, unlike Unity, which starts and stops animation clips.
	/// </summary>
	public class Animation : MonoBehaviour { public void Play(string name) { } public void Stop() { } }

	public static class Time
	{
		static int frames;
		static List<(GameObject owner, string name, IEnumerator)> running = new();

		public static float time => frames * .02f;

		// The host's part: plays 20 ms frames.
		public static void Play(float seconds)
		{
			for (var n = MathF.Round(seconds * 50); n-- > 0;)
			{
				frames++;
				running.ToList().ForEach(Step);
			}
		}

		internal static void Run(GameObject owner, string name, IEnumerator routine)
		{
			running.Add((owner, name, Wait(routine)));
			Step(running[^1]);
		}

		internal static void Stop(GameObject owner, string name) =>
			running.RemoveAll(r => r.owner == owner && (name == null || r.name == name));

		static void Step((GameObject, string, IEnumerator routine) r)
		{
			if (running.Contains(r) && !r.routine.MoveNext()) running.Remove(r);
		}

		static IEnumerator Wait(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
				var end = time + (routine.Current as WaitForSeconds)?.seconds ?? 0;
				do yield return null; while (time < end);
			}
		}
	}
}

public class UISprite : MonoBehaviour { public float alpha = 1; }

public class iTween
{
	public enum EaseType { linear }

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (var i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// Linear: straight from the path's first point to its last.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Time.Run(target, "iTween", Move(target.transform, (Vector3[])args["path"], (float)args["time"]));
	}

	public static void Stop(GameObject target) => Time.Stop(target, "iTween");

	static IEnumerator Move(Transform trans, Vector3[] path, float seconds)
	{
		for (float start = Time.time, k = 0; k < 1; k = (Time.time - start) / seconds)
		{
			trans.position = path[0] * (1 - k) + path[^1] * k;
			yield return null;
		}
		trans.position = path[^1];
	}
}
