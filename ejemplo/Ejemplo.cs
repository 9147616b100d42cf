/*
 * Drives the game from standard input: it gives Motor a scene builder, then reads one command a
 * line, and after each command runs frames until nothing falls and prints every shown object as an
 * indented tree. A line with "=" writes the text after it into the shown field named before it.
 * Any other non-empty line calls the method of that name on the first shown script that declares
 * it. "Inicio" builds only its start script, and any other scene name builds the game table.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It builds the scenes "Inicio" and "juego" in code, runs
/// frames and takes typed commands as clicks and typing.
/// </summary>
public static class Ejemplo
{
    public static void Main()
    {
        // cerrada is static, so it is cleared here; otherwise a second run in the same process, as
        // the tests make, would stop before reading a line.
        Application.cerrada = false;
        // LoadScene only records the name, and the first frame of Asentar ends by clearing the
        // object list and calling construir with "Inicio", so construir must be set first.
        Motor.construir = Construir;
        SceneManager.LoadScene("Inicio");
        Asentar();
        string linea;
        while (!Application.cerrada && (linea = Console.ReadLine()) != null)
        {
            linea = linea.Trim();
            int igual = linea.IndexOf('=');
            // A "=" at position 0 leaves no field name, so that whole line goes to Clic; "Nivel="
            // with nothing after it writes an empty text.
            if (igual > 0)
            {
                Escribir(linea.Substring(0, igual), linea.Substring(igual + 1));
            }
            else if (linea != "")
            {
                Clic(linea);
            }
            // This runs for empty lines too, so each line read prints exactly one screen.
            Asentar();
            if (linea == "Salir") break;
        }
    }

    static void Construir(string escena)
    {
        if (escena == "Inicio")
        {
            Inicio inicio = Script<Inicio>(null);
            inicio.info_inicio.text = "Información";
            return;
        }
        // Any scene name but "Inicio" builds this table; the three panel scripts sit inside the
        // Botones children tendencia, simulacion and actividad, so hiding such a child hides its
        // whole panel.
        Botones botones = Script<Botones>(null);
        Graficos graficos = Script<Graficos>(botones.tendencia);
        Simulador simulador = Script<Simulador>(botones.simulacion);
        Tabla tabla = Script<Tabla>(botones.actividad);
        for (int i = 1; i <= 4; i++)
        {
            Mover(graficos, "cuatrohabas", "habas4_" + i);
            Mover(graficos, "ochohabas", "habas8_" + i);
            Mover(graficos, "unohabas", "habas1_" + i);
        }
        // Rows 9 to 25 go into their own tablaN groups while rows 1 to 8 stay directly under the
        // script, so each group shows or hides its row's three cells together.
        for (int n = 9; n <= 25; n++)
        {
            Mover(simulador, "tabla" + n, "blancas" + n, "negras" + n, "puntaje" + n);
        }
        Mover(tabla, "BarraB", "BarraBlancas");
        Mover(tabla, "BarraN", "BarraNegras");
        tabla.BarraB.SetActive(false);
        tabla.BarraN.SetActive(false);

        // The table: the basket, the falling beans above it, and the plate under it.
        Canasto canasto = Script<Canasto>(null);
        // The basket stays at the origin, so its collider height 0 lies between beans dropped from
        // 30 and the plate at -10, and a bean passing 0 gets OnTriggerEnter with this collider.
        canasto.gameObject.tag = "Canasto";
        canasto.gameObject.AddComponent<Collider>();
        Puntaje puntaje = Script<Puntaje>(null);
        canasto.puntaje = puntaje;
        Revolvedor revolvedor = Script<Revolvedor>(null);
        // The bean groups are moved into the hidden lanzar, so no bean falls, starts or updates
        // until a script shows lanzar.
        revolvedor.lanzar.SetActive(false);
        foreach (GameObject grupo in new[] { puntaje.cuatrohabas, puntaje.ochohabas, puntaje.docehabas })
        {
            grupo.transform.parent = revolvedor.lanzar.transform;
            for (int i = 1; i <= 4; i++)
            {
                GameObject haba = new GameObject("haba", grupo);
                haba.transform.position = new Vector3(0, 30, 0);
                haba.AddComponent<Habas>().funcion = canasto;
                haba.AddComponent<Rigidbody>();
                haba.AddComponent<Collider>();
            }
        }
        Plato plato = Script<Plato>(null);
        plato.gameObject.AddComponent<Collider>();
        plato.transform.position = new Vector3(0, -10, 0);
    }

    /// <summary>
    /// The script on an object of its own, with an object inside it for each public field that
    /// holds a GameObject, Text, InputField or Image.
    /// </summary>
    static T Script<T>(GameObject padre) where T : MonoBehaviour, new()
    {
        // Only fields declared on T itself and of the four types get a child; other fields, such
        // as the basket's puntaje, are left for the caller to set.
        T script = new GameObject(typeof(T).Name, padre).AddComponent<T>();
        foreach (FieldInfo campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Type tipo = campo.FieldType;
            if (tipo != typeof(GameObject) && tipo != typeof(Text) && tipo != typeof(InputField) && tipo != typeof(Image)) continue;
            GameObject hijo = new GameObject(campo.Name, script.gameObject);
            campo.SetValue(script, tipo == typeof(GameObject) ? hijo : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(hijo, null));
        }
        return script;
    }

    static GameObject Hijo(Component script, string nombre)
    {
        return Motor.objetos.First(o => o.name == nombre && o.transform.parent == script.transform);
    }

    static void Mover(Component script, string grupo, params string[] nombres)
    {
        GameObject destino = Hijo(script, grupo);
        foreach (string nombre in nombres) Hijo(script, nombre).transform.parent = destino.transform;
    }

    static void Clic(string metodo)
    {
        // Only public parameterless instance methods declared on the script's own type count, so
        // inherited methods cannot be clicked.
        var scripts = Motor.objetos.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Where(s => s.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null).ToList();
        // Scripts are tried in Motor.objetos order, and one under any hidden object is passed
        // over.
        MonoBehaviour visible = scripts.FirstOrDefault(s => s.gameObject.activeInHierarchy);
        if (visible == null)
        {
            Console.WriteLine("No se muestra ningún botón " + metodo + ".");
            return;
        }
        Motor.Llamar(visible, metodo);
    }

    static void Escribir(string nombre, string texto)
    {
        GameObject o = Motor.objetos.FirstOrDefault(x => x.name == nombre && x.activeInHierarchy && (x.GetComponent<Text>() != null || x.GetComponent<InputField>() != null));
        if (o == null)
        {
            Console.WriteLine("No se muestra ningún campo " + nombre + ".");
            return;
        }
        Text t = o.GetComponent<Text>();
        if (t != null) t.text = texto;
        else o.GetComponent<InputField>().text = texto;
    }

    /// <summary>
    /// Runs frames until nothing falls any more, then prints what the screen shows.
    /// </summary>
    static void Asentar()
    {
        int cuadros = 0;
        // At least two frames run, so a scene built at the end of the first frame gets Start and
        // Update before printing; after that, frames go on while any shown body moves down, up to
        // 1000.
        do
        {
            Motor.Cuadro();
            cuadros++;
        } while (!Application.cerrada && (cuadros < 2 || Motor.objetos.Any(o => o.activeInHierarchy && o.GetComponent<Rigidbody>()?.velocity.y < 0)) && cuadros < 1000);
        Console.WriteLine("== " + Motor.escena + " ==");
        foreach (GameObject o in Motor.objetos.Where(o => o.transform.parent == null)) Mostrar(o, "");
    }

    static void Mostrar(GameObject o, string sangria)
    {
        // Returning here leaves out the whole subtree, even children that are active themselves.
        if (!o.activeSelf) return;
        string linea = sangria + o.name;
        if (o.GetComponent<Text>() is Text t) linea += ": " + t.text;
        if (o.GetComponent<InputField>() is InputField campo) linea += ": " + campo.text;
        if (o.GetComponent<Image>() is Image imagen) linea += ": relleno " + imagen.fillAmount;
        // A bean in the basket shows the side that lies up.
        if (o.transform.parent?.GetComponent<Canasto>() != null) linea += o.transform.up.y < 0 ? ": negra" : ": blanca";
        Console.WriteLine(linea);
        foreach (GameObject hijo in Motor.objetos.Where(h => h.transform.parent == o.transform)) Mostrar(hijo, sangria + "  ");
    }
}
