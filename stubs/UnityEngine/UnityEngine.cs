// Stands in for the Unity engine, which these machines lack: only the members that the game's
// scripts call, and the few that the start needs to build scenes and run frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Q = System.Numerics.Quaternion;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // The object goes at the end of the frame, so the caller's next lines still run.
        public static void Destroy(Object obj)
        {
            Motor.destruidos.Add(obj);
        }
    }

    public class GameObject : Object
    {
        private bool activo = true;
        private readonly List<Component> componentes = new List<Component>();
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name, GameObject padre = null)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (padre != null) transform.parent = padre.transform;
            Motor.objetos.Add(this);
        }

        public bool activeSelf => activo;

        // An object inside a hidden one is hidden too.
        public bool activeInHierarchy => activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activo = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            componentes.Add(c);
            return c;
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => componentes.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool iniciado;
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        private Q rotacion = Q.Identity;

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
        {
            // Z, then X, then Y, as the engine turns Euler angles.
            const float g = MathF.PI / 180;
            Q e = Q.CreateFromYawPitchRoll(yAngle * g, xAngle * g, zAngle * g);
            rotacion = relativeTo == Space.World ? e * rotacion : rotacion * e;
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Rotate(eulers.x, eulers.y, eulers.z, relativeTo);
        }

        // The object's own up axis in the world: its y is below 0 when the object lies upside down.
        public Vector3 up
        {
            get
            {
                var v = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitY, rotacion);
                return new Vector3(v.X, v.Y, v.Z);
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public static class Random
    {
        private static readonly System.Random azar = new System.Random();

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive) => azar.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Application
    {
        // Set by Quit; the start ends the program after the current frame.
        public static bool cerrada;

        public static void Quit()
        {
            cerrada = true;
        }
    }

    /// <summary>
    /// The engine's frame loop over the objects of the current scene.
    /// </summary>
    public static class Motor
    {
        public static List<GameObject> objetos = new List<GameObject>();
        public static string escena;
        /// <summary>
        /// Builds a scene by its name; the start hands it in.
        /// </summary>
        public static Action<string> construir;
        internal static string siguiente;
        internal static List<Object> destruidos = new List<Object>();

        public static void Cuadro()
        {
            foreach (MonoBehaviour s in Scripts())
            {
                if (!s.iniciado && s.gameObject.activeInHierarchy)
                {
                    s.iniciado = true;
                    Llamar(s, "Start");
                }
            }
            foreach (MonoBehaviour s in Scripts())
            {
                if (s.iniciado && s.gameObject.activeInHierarchy) Llamar(s, "Update");
            }
            // Physics: a body moves by its velocity and enters each collider whose height it reaches.
            var colliders = Activos().SelectMany(o => o.GetComponents<Collider>()).Select(c => (c, c.transform.position.y)).ToList();
            foreach (GameObject o in Activos())
            {
                Rigidbody cuerpo = o.GetComponent<Rigidbody>();
                if (cuerpo == null) continue;
                float antes = o.transform.position.y;
                o.transform.position = o.transform.position + cuerpo.velocity * Time.deltaTime;
                foreach (var (c, altura) in colliders)
                {
                    if (c.gameObject != o && antes > altura && o.transform.position.y <= altura)
                    {
                        foreach (MonoBehaviour s in o.GetComponents<MonoBehaviour>()) Llamar(s, "OnTriggerEnter", c);
                    }
                }
            }
            // End of the frame.
            objetos.RemoveAll(o => destruidos.Contains(o));
            destruidos.Clear();
            if (siguiente != null)
            {
                objetos.Clear();
                escena = siguiente;
                siguiente = null;
                construir(escena);
            }
        }

        /// <summary>
        /// Calls a script's method by name, as the engine does; what it throws goes to the log.
        /// </summary>
        public static void Llamar(MonoBehaviour script, string metodo, params object[] args)
        {
            MethodInfo m = script.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        private static List<GameObject> Activos() => objetos.Where(o => o.activeInHierarchy).ToList();

        private static List<MonoBehaviour> Scripts() => objetos.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // After the frame, the current scene's objects are gone and the named scene is built.
        public static void LoadScene(string sceneName)
        {
            Motor.siguiente = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        private float relleno;

        // Kept between 0 and 1, as the engine keeps it.
        public float fillAmount
        {
            get => relleno;
            set => relleno = Math.Clamp(value, 0f, 1f);
        }
    }
}
