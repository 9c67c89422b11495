// Stand-in for the Unity engine (UnityEngine): camera, ray cast, colliders, meshes, materials, sound
// and GUI text, as plain data holders. Nothing is rendered, played or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// One plain orthographic projection along the camera's forward.
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in PlayerLoop.objects)
				{
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled && g.tag == "MainCamera" && g.live) return c;
				}
				return null;
			}
		}

		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }

		float pixelsPerUnit { get { return Screen.height * rect.height / 2 / orthographicSize; } }
		Vector2 centre { get { return new Vector2(Screen.width * (rect.x + rect.width / 2), Screen.height * (rect.y + rect.height / 2)); } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(centre.x + v.x * pixelsPerUnit, centre.y + v.y * pixelsPerUnit, v.z);
		}

		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 v = new Vector3((s.x - centre.x) / pixelsPerUnit, (s.y - centre.y) / pixelsPerUnit, 0);
			return new Ray(transform.position + transform.rotation * v, transform.rotation * Vector3.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		// The nearest enabled BoxCollider on an active object that the ray crosses; the box is the
		// object's position and scale.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject g in PlayerLoop.objects)
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !g.live) continue;
				Vector3 c = g.transform.position, h = g.transform.lossyScale * 0.5f;
				float near = float.MinValue, far = float.MaxValue;
				if (!Slab(ray.origin.x, ray.direction.x, c.x, Math.Abs(h.x), ref near, ref far)) continue;
				if (!Slab(ray.origin.y, ray.direction.y, c.y, Math.Abs(h.y), ref near, ref far)) continue;
				if (!Slab(ray.origin.z, ray.direction.z, c.z, Math.Abs(h.z), ref near, ref far)) continue;
				if (far < 0 || near > far) continue;
				float t = Math.Max(near, 0);
				if (t < best)
				{
					best = t;
					hit.collider = box;
					hit.point = ray.origin + ray.direction * t;
				}
			}
			return hit.collider != null;
		}

		static bool Slab(float o, float d, float c, float h, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-9f) return o >= c - h && o <= c + h;
			float t1 = (c - h - o) / d, t2 = (c + h - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return true;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}

	// What the host hands to OnCollisionEnter: no physics is simulated.
	public class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public class Mesh : Object
	{
		Vector3[] mNormals = new Vector3[0];
		List<int[]> submeshes = new List<int[]>();

		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals { get { return (Vector3[])mNormals.Clone(); } set { mNormals = (Vector3[])value.Clone(); } }
		public int subMeshCount { get { return submeshes.Count; } }
		public int[] GetTriangles(int submesh) { return (int[])submeshes[submesh].Clone(); }

		public void SetTriangles(int[] triangles, int submesh)
		{
			while (submeshes.Count <= submesh) submeshes.Add(new int[0]);
			submeshes[submesh] = (int[])triangles.Clone();
		}

		public override string ToString() { return name + " normals " + string.Join(" ", mNormals) + " triangles " + string.Join(" ", submeshes.ConvertAll(t => string.Join(",", t))); }

		internal Mesh Copy()
		{
			Mesh m = new Mesh();
			m.name = name + " Instance";
			m.vertices = (Vector3[])vertices.Clone();
			m.normals = mNormals;
			for (int i = 0; i < submeshes.Count; i++) m.SetTriangles(submeshes[i], i);
			return m;
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		Mesh own;

		// The first read gives this filter its own copy, so the shared mesh is not changed.
		public Mesh mesh
		{
			get
			{
				if (own == null) own = sharedMesh.Copy();
				sharedMesh = own;
				return own;
			}
		}
	}

	public class MeshRenderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
		bool own;

		// Reading gives this renderer its own copies of its materials, as the engine does.
		public Material[] materials
		{
			get
			{
				if (!own)
				{
					for (int i = 0; i < sharedMaterials.Length; i++) if (sharedMaterials[i] != null) sharedMaterials[i] = new Material(sharedMaterials[i]);
					own = true;
				}
				return (Material[])sharedMaterials.Clone();
			}
			set
			{
				sharedMaterials = (Material[])value.Clone();
				own = false;
			}
		}

		public Material material
		{
			get { return materials[0]; }
			set { materials = new Material[] { value }; }
		}
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material(string name) { this.name = name; }

		public Material(Material source)
		{
			name = source.name + " (Instance)";
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }

		public Vector2 GetTextureOffset(string property)
		{
			Vector2 v;
			return offsets.TryGetValue(property, out v) ? v : new Vector2(0, 0);
		}

		public override string ToString()
		{
			string s = name;
			foreach (KeyValuePair<string, Vector2> pair in offsets) s += " " + pair.Key + pair.Value;
			return s;
		}
	}

	// Play is recorded, so that the host can print the sound that played.
	public class AudioSource : Behaviour
	{
		public static readonly List<AudioSource> played = new List<AudioSource>();
		public void Play() { played.Add(this); }
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	// The text drawn in this frame's OnGUI, with the object that drew it, for the host to print.
	public static class GUI
	{
		public static readonly List<KeyValuePair<GameObject, string>> drawn = new List<KeyValuePair<GameObject, string>>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(new KeyValuePair<GameObject, string>(PlayerLoop.current.gameObject, text));
		}
	}
}
