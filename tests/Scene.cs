using System;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects the way a scene holds them: fields are set before Awake.</summary>
static class Scene
{
	/// <summary>An object in the scene, or a part of the prefab or object given as parent.</summary>
	public static GameObject Make(string name, float x = 0f, float y = 0f, float size = 1f, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0f);
		go.transform.localScale = new Vector3(size, size, size);
		return go;
	}

	public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component, new()
	{
		bool active = go.activeSelf;
		go.SetActive(false);
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		go.SetActive(active);
		return c;
	}

	/// <summary>The Character, tagged Player, that triggers what it runs into.</summary>
	public static GameObject Deer(float x = 0f)
	{
		GameObject deer = Make("Character", x);
		deer.tag = "Player";
		deer.Add<Collider>();
		deer.Add<Rigidbody>();
		return deer;
	}

	/// <summary>An object that can be clicked: a collider box and a renderer.</summary>
	public static GameObject Clickable(string name, float x, float y, GameObject parent = null)
	{
		GameObject go = Make(name, x, y, 10f, parent);
		go.Add<Collider>();
		go.Add<Renderer>();
		return go;
	}

	public static GameObject Label(string name, GameObject parent = null)
	{
		GameObject go = Make(name, 0f, 0f, 1f, parent);
		go.Add<TextMesh>();
		return go;
	}

	public static string Text(this GameObject go) { return go.GetComponent<TextMesh>().text; }

	public static Vector2 Offset(this GameObject go) { return go.renderer.material.mainTextureOffset; }

	public static void Clip(this GameObject go, string name, float length)
	{
		(go.animation ?? go.Add<Animation>()).AddClip(new AnimationClip { length = length }, name);
	}

	public static void ClickOn(GameObject go)
	{
		Host.Click(new Vector2(go.transform.position.x, go.transform.position.y));
		Host.Frame();
	}
}
