// Stand-in for Unity's rendering, animation, audio and particle components and inspector attributes: they keep their
// values, and what Unity would play is printed, one line each.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class RuntimeAnimatorController : Object { }

	public class Animator : Component
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public RuntimeAnimatorController runtimeAnimatorController;

		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
		public void SetFloat(string name, float value) => parameters[name] = value;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		/// <summary>
		/// Only prints the clip name and volume, where Unity plays the sound.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Console.WriteLine("sound: " + clip?.name + " " + volumeScale.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// Prints a line, where Unity emits particles.
		/// </summary>
		public void Play() => Console.WriteLine("particles: " + name + " at " + (Vector2)transform.position);
	}

	public class PropertyAttribute : Attribute { }

	public class TooltipAttribute : PropertyAttribute
	{
		public TooltipAttribute(string tooltip) { }
	}
}
