// Stand-in for Unity's camera and physics: box colliders on the screen plane, tap raycasts and trigger overlaps.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		/// <summary>The box's width and height around the object's position.</summary>
		public Vector3 size = new Vector3(10f, 10f, 0f);

		internal bool Contains(Vector3 p)
		{
			Vector3 c = transform.position;
			return Math.Abs(p.x - c.x) * 2f <= size.x && Math.Abs(p.y - c.y) * 2f <= size.y;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2f < size.x + other.size.x && Math.Abs(a.y - b.y) * 2f < size.y + other.size.y;
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Ray(Vector3 origin) { this.origin = origin; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.SceneObjects())
					if (o.activeInHierarchy && o.GetComponent<Camera>() != null) return o.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position); }
	}

	public static class Physics
	{
		/// <summary>Hits the topmost (last made) active collider under the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (GameObject o in Engine.SceneObjects())
			{
				Collider c = o.GetComponent<Collider>();
				if (c != null && o.activeInHierarchy && c.Contains(ray.origin)) hit.collider = c;
			}
			return hit.collider != null;
		}
	}
}
