// Stand-in for Unity's UnityEngine objects: Object, GameObject, Component, Transform, MonoBehaviour (plain C#, no native engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies only the name with (Clone), the position and a fresh default instance of each
		/// component type. No field values, tag, layer or children are copied, whereas Unity copies
		/// all of these.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = source.transform.position;
			foreach (var part in source.components.Where(c => !(c is Transform)))
				copy.AddComponent((Component)Activator.CreateInstance(part.GetType()));
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) => Engine.Destroy((GameObject)obj, t);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public readonly Transform transform;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent(new Transform());
			if (inScene) Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag, where Unity also sends OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		// Adds a component set up as the inspector would, then wakes it.
		public T AddComponent<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script) Engine.Call(script, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, methodName);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		public T[] GetComponentsInChildren<T>() where T : class =>
			gameObject.components.OfType<T>().Concat(transform.children.Where(c => c.gameObject.activeInHierarchy).SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			// Adds the parent and local positions, ignoring the parent's rotation and scale, which
			// Unity applies.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

		public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int frame;
	}
}
