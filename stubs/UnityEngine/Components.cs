// Plain stand-in of the Unity engine (not the engine): the components that the scripts use, with 2D physics of plain boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Only sets isPlaying, which never turns false again here; in Unity, isPlaying becomes
		/// false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true; // bez dźwięku
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 × 720 here; Unity reports the current window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	// Położenie w jednostkach okna (0..1); trafienie w promieniu 30 px w poziomie i 20 px w pionie.
	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return Math.Abs(screenPosition.x - p.x * Screen.width) <= 30 && Math.Abs(screenPosition.y - p.y * Screen.height) <= 20;
		}
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
	}

	public class GUITexture : GUIElement { }

	public class Camera : Behaviour
	{
		public float aspect { get; set; } = 16f / 9f;
		public float orthographicSize { get; set; } = 5;
		public static Camera main { get { foreach (Camera c in Host.Aktywne<Camera>()) return c; return null; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
				p.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize, p.z + position.z);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public bool isKinematic { get; set; }
		public float rotation { get; set; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
	}

	// Prostokąt size × localScale wokół położenia, bez obrotu.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);
		internal Vector2 Polowa => new Vector2(Math.Abs(size.x * transform.localScale.x) / 2, Math.Abs(size.y * transform.localScale.y) / 2);
		internal bool Zawiera(Vector2 p, Vector2 polowa)
		{
			Vector3 s = transform.position;
			return Math.Abs(p.x - s.x) <= Polowa.x + polowa.x && Math.Abs(p.y - s.y) <= Polowa.y + polowa.y;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D
	{
		static HashSet<(Collider2D, Collider2D)> styki = new HashSet<(Collider2D, Collider2D)>();

		// Pierwszy włączony zderzacz, w którym leży punkt.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// The direction is ignored here, unlike Unity, which returns the first collider along
			// the ray.
			foreach (BoxCollider2D k in Host.Aktywne<BoxCollider2D>())
				if (k.enabled && k.Zawiera(origin, Vector2.zero)) return new RaycastHit2D { collider = k };
			return new RaycastHit2D();
		}

		internal static void Resetuj() => styki.Clear();

		// Krok fizyki: ruch ciał, potem wiadomości o stykach; bez odpowiedzi na zderzenie.
		internal static void Krok(float dt)
		{
			// Bodies move by velocity alone. There is no gravity, unlike Unity's default gravity
			// scale of 1, and isKinematic and rotation are not read.
			foreach (Rigidbody2D cialo in Host.Aktywne<Rigidbody2D>()) cialo.transform.position = cialo.transform.position + (Vector3)(cialo.velocity * dt);
			var kolidery = new List<BoxCollider2D>();
			foreach (BoxCollider2D k in Host.Aktywne<BoxCollider2D>()) if (k.enabled) kolidery.Add(k);
			var teraz = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < kolidery.Count; i++)
				for (int j = i + 1; j < kolidery.Count; j++)
				{
					BoxCollider2D a = kolidery[i], b = kolidery[j];
					if (a.gameObject == b.gameObject || (!a.rigidbody2D && !b.rigidbody2D) || !a.Zawiera(b.transform.position, b.Polowa)) continue;
					teraz.Add((a, b));
					bool nowy = !styki.Contains((a, b));
					if (a.isTrigger || b.isTrigger)
					{
						if (!nowy) continue;
						Host.Wyslij(a.gameObject, "OnTriggerEnter2D", b);
						Host.Wyslij(b.gameObject, "OnTriggerEnter2D", a);
						continue;
					}
					if (nowy)
					{
						Host.Wyslij(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
						Host.Wyslij(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
					}
					Host.Wyslij(a.gameObject, "OnCollisionStay2D", new Collision2D { gameObject = b.gameObject });
					Host.Wyslij(b.gameObject, "OnCollisionStay2D", new Collision2D { gameObject = a.gameObject });
				}
			styki = teraz;
		}
	}
}
