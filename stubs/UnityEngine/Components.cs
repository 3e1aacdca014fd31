// Stand-in for the Unity engine (not Unity): the components that the game's scripts use. Art, clips and
// sounds are blank placeholders with a name; what a player would hear is printed.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object { }

	public class Sprite : Object { }

	public class Material : Object {
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
			Engine.Log("sound " + gameObject.name);
		}

		public void Stop() { isPlaying = false; }
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class AnimationState {
		public AnimationClip clip;
		public float speed = 1;
	}

	// Plays one named clip at a time, for its length at its speed in game time.
	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState current;
		float started;

		public AnimationState this[string name] { get { return states[name]; } }

		public bool isPlaying { get { return current != null && (Time.time - started) * current.speed < current.clip.length; } }

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { clip = clip }; }

		public void Play(string animation) {
			current = states[animation];
			started = Time.time;
		}
	}

	public class Animator : Behaviour {
		public string state;

		public void Play(string stateName) { state = stateName; }
	}

	// No physics here: contacts come from the host, and a collider's closest point is its centre.
	public class Collider : Component {
		public Vector3 ClosestPointOnBounds(Vector3 position) { return transform.position; }
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public enum RigidbodyConstraints { None }

	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
	}
}
