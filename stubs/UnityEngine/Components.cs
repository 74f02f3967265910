// Stand-in for the game engine's built-in components, written for this project from the scripts' calls; not the engine.
// There is no physics solver, renderer or sound: the host delivers contacts, and these keep the state the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public void SetTextureScale(string name, Vector2 scale) { scales[name] = scale; }
		public Vector2 GetTextureOffset(string name) { return offsets.GetValueOrDefault(name); }
		public Vector2 GetTextureScale(string name) { return scales.GetValueOrDefault(name, new Vector2(1, 1)); }

		internal Material Copy()
		{
			var m = (Material)MemberwiseClone();
			m.offsets = new Dictionary<string, Vector2>(offsets);
			m.scales = new Dictionary<string, Vector2>(scales);
			return m;
		}
	}

	public class Renderer : Behaviour
	{
		/// <summary>This renderer's own material.</summary>
		public Material material = new Material();

		internal override Component Clone()
		{
			var k = (Renderer)base.Clone();
			k.material = material.Copy();
			return k;
		}
	}

	public class SkinnedMeshRenderer : Renderer {}

	public class AnimationState
	{
		public float speed = 1;
		public float normalizedSpeed = 1;
		public static implicit operator bool(AnimationState s) { return (object)s != null; }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		/// <summary>The state of the clip with that name.</summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		/// <summary>The default clip.</summary>
		public bool Play() { return Play(""); }
		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation) { playing = animation; }
		public bool IsPlaying(string name) { return playing == name; }

		internal override Component Clone()
		{
			var k = (Animation)base.Clone();
			k.states = states.ToDictionary(p => p.Key, p => new AnimationState { speed = p.Value.speed, normalizedSpeed = p.Value.normalizedSpeed });
			return k;
		}
	}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		/// <summary>Plays the clip from a new object at that point.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource s = go.AddComponent<AudioSource>();
			s.clip = clip;
			s.Play();
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>A non-kinematic body moves by it each frame.</summary>
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public bool detectCollisions = true;

		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

		/// <summary>Pushes the body away from the centre, less with distance, if it lies within the radius; the upwards modifier lowers the centre.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			float distance = away.magnitude;
			if (distance > explosionRadius) return;
			away.y += upwardsModifier;
			velocity += away.normalized * explosionForce * (1 - distance / explosionRadius);
		}
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Collision
	{
		public GameObject gameObject;
		/// <summary>Stand-in only: made by the host for a contact with that object.</summary>
		public Collision(GameObject other) { gameObject = other; }
	}

	public static class Physics
	{
		/// <summary>The enabled colliders of active objects whose position lies within the radius.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Host.All().Where(g => g.activeInHierarchy && (g.transform.position - position).magnitude <= radius)
				.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToArray();
		}
	}

	public class ParticleEmitter : Behaviour
	{
		public bool emit;
	}

	public class Camera : Behaviour {}
}
