// Plain stand-in of the Unity engine (not the engine): objects, components and transforms of the scene, written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string nazwa;
		public virtual string name { get => nazwa; set => nazwa = value; }

		static bool Brak(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static implicit operator bool(Object o) => !Brak(o);
		public static bool operator ==(Object a, Object b) => Brak(a) || Brak(b) ? Brak(a) && Brak(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) { if (!Brak(obj)) Host.doZniszczenia.Add(obj); }

		public static T[] FindObjectsOfType<T>() where T : Component => new List<T>(Host.Aktywne<T>()).ToArray();

		// Kopia całej hierarchii z każdym komponentem i polem; odwołania wewnątrz hierarchii wskazują na kopie.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			if (Brak(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject zrodlo = original as GameObject ?? ((Component)(Object)original).gameObject;
			var kopie = new Dictionary<Object, Object>();
			GameObject kopia = Kopiuj(zrodlo, kopie);
			foreach (Object o in kopie.Values)
				for (Type t = o.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
					foreach (FieldInfo pole in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (pole.GetValue(o) is Object wartosc && kopie.TryGetValue(wartosc, out Object nowa)) pole.SetValue(o, nowa);
			kopia.name = zrodlo.name + "(Clone)";
			// The copy is always activated here. Unity keeps the original's active state, so an
			// inactive template yields an inactive clone there.
			kopia.SetActive(true);
			kopia.transform.position = position;
			kopia.transform.rotation = rotation;
			return (T)kopie[original];
		}

		static GameObject Kopiuj(GameObject zrodlo, Dictionary<Object, Object> kopie)
		{
			var kopia = new GameObject(zrodlo.name) { tag = zrodlo.tag };
			kopia.SetActive(zrodlo.activeSelf);
			kopie[zrodlo] = kopia;
			Transform t = zrodlo.transform;
			kopia.transform.localPosition = t.localPosition;
			kopia.transform.rotation = t.rotation;
			kopia.transform.localScale = t.localScale;
			kopie[t] = kopia.transform;
			foreach (Component c in zrodlo.components)
			{
				if (c is Transform) continue;
				var nowy = (Component)c.MemberwiseClone();
				nowy.gameObject = kopia;
				if (nowy is MonoBehaviour m) m.started = false;
				kopia.components.Add(nowy);
				kopie[c] = nowy;
			}
			foreach (Transform dziecko in t.children)
				Kopiuj(dziecko.gameObject, kopie).transform.SetParentLocal(kopia.transform);
			return kopia;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.scena.Add(this);
		}

		/// <summary>
		/// Only sets the flag here; Unity also calls OnEnable or OnDisable on the components.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable is called here, unlike Unity when a component is added to an
			// active object.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(c => !c.destroyed && type.IsInstanceOfType(c));
		public Component GetComponent(string type) => components.Find(c => !c.destroyed && c.GetType().Name == type);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		// "a/b" znajduje b, którego rodzicem jest a, na dowolnej głębokości.
		public static GameObject Find(string name)
		{
			string[] czesci = name.Split('/');
			foreach (Transform t in Host.Aktywne<Transform>())
			{
				Transform k = t;
				int i = czesci.Length - 1;
				while (i >= 0 && !ReferenceEquals(k, null) && k.name == czesci[i]) { k = k.parent; i--; }
				if (i < 0) return t.gameObject;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var wynik = new List<GameObject>();
			// An undefined tag gives an empty array here, while Unity throws for a tag that is not
			// defined.
			foreach (Transform t in Host.Aktywne<Transform>()) if (t.gameObject.tag == tag) wynik.Add(t.gameObject);
			return wynik.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Renderer renderer => gameObject.renderer;
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;
		public AudioSource audio => gameObject.audio;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var rutyna = new Coroutine { wlasciciel = this, przebieg = routine };
			if (rutyna.Dalej()) Host.rutyny.Add(rutyna);
			return rutyna;
		}
	}

	// Położenie dziecka to położenie rodzica plus jego własne przesunięcie; obrót i skala nie przechodzą w dół.
	public sealed class Transform : Component, IEnumerable
	{
		internal Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform>();
		Transform rodzic;
		Quaternion obrot = Quaternion.identity;

		internal Transform() { }

		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 position
		{
			get => ReferenceEquals(rodzic, null) ? localPosition : rodzic.position + localPosition;
			set => localPosition = ReferenceEquals(rodzic, null) ? value : value - rodzic.position;
		}
		public Quaternion rotation { get => obrot; set => obrot = Quaternion.Normalize(value); }
		public Vector3 right => obrot * Vector3.right;

		public Transform parent
		{
			get => rodzic;
			set { Vector3 p = position; SetParentLocal(value); position = p; }
		}

		internal void SetParentLocal(Transform nowy)
		{
			rodzic?.children.Remove(this);
			rodzic = nowy;
			rodzic?.children.Add(this);
		}

		public Transform root => ReferenceEquals(rodzic, null) ? this : rodzic.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string czesc in name.Split('/'))
			{
				t = t.children.Find(d => d.name == czesc);
				if (ReferenceEquals(t, null)) return null;
			}
			return t;
		}

		public void Translate(Vector3 translation) => position = position + obrot * translation;

		public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();
	}
}
