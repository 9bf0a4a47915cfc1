// Stand-in for Unity's 2D physics: Rigidbody2D, box colliders, Physics2D. Plain: gravity, velocity, landing on solid
// colliders, trigger enter messages and circle overlaps; no rotation, friction or sideways collisions.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;

		public void AddForce(Vector2 force) => velocity += force * Engine.FixedStep;
	}

	// An axis-aligned box of size, around the object's position plus offset.
	public class Collider2D : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal Vector2 Min => (Vector2)transform.position + offset - size * 0.5f;
		internal Vector2 Max => (Vector2)transform.position + offset + size * 0.5f;

		internal bool Overlaps(Collider2D o) => Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y;
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static List<Collider2D> Colliders() =>
			Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToList();

		internal static void Step(float dt)
		{
			var colliders = Colliders();
			foreach (var body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
			{
				body.velocity.y -= 9.81f * body.gravityScale * dt;
				body.transform.position += (Vector3)(body.velocity * dt);
				var own = body.GetComponent<Collider2D>();
				// Only a falling body lands, lifted onto the solid's top. A rising body passes
				// through solids, which Unity would block.
				if (own == null || !own.enabled || own.isTrigger || body.velocity.y > 0) continue;
				foreach (var solid in colliders.Where(c => c != own && !c.isTrigger && own.Overlaps(c)))
				{
					body.transform.position += new Vector3(0, solid.Max.y - own.Min.y, 0);
					body.velocity.y = 0;
				}
			}
			colliders = Colliders();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null)) continue;
					// Leaving only drops the pair. No OnTriggerExit2D or OnTriggerStay2D is sent,
					// as Unity would send.
					if (!a.Overlaps(b)) touching.Remove((a, b));
					else if (touching.Add((a, b)) && !a.gameObject.destroyed && !b.gameObject.destroyed)
					{
						Enter(a.gameObject, b);
						if (!b.gameObject.destroyed) Enter(b.gameObject, a);
					}
				}
		}

		static void Enter(GameObject gameObject, Collider2D other)
		{
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, "OnTriggerEnter2D", other);
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Colliders().FirstOrDefault(c =>
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) return false;
				float dx = point.x - System.Math.Clamp(point.x, c.Min.x, c.Max.x), dy = point.y - System.Math.Clamp(point.y, c.Min.y, c.Max.y);
				return dx * dx + dy * dy <= radius * radius;
			});
	}
}
