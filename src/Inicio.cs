/*
 * Runs the start screen and passes the player's choices to the juego scene through the static
 * nivel and cantidad, which Botones, Graficos and Puntaje read. Jugar maps the label text to a
 * level before loading that scene. Info toggles between the menu buttons and the information
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Inicio : MonoBehaviour
{
    /// <summary>
    /// Defaults used if the player starts without choosing: level 1 and four beans.
    /// </summary>
    public static int nivel = 1;
    public static int cantidad = 4;
    public Text Nivel;


    public GameObject botones_inicio;
    public GameObject informacion;

    private int var_info;
    public Text info_inicio;

    // Start is called before the first frame update
    void Start()
    {
        var_info = 1;
        botones_inicio.SetActive(true);
        informacion.SetActive(false);
    }

    public void Jugar()
    {
        if(Nivel.text == "Tabla de Frecuencias")
        {
            nivel = 0;
        }

        if (Nivel.text == "Simulador Tendencia")
        {
            nivel = 1;
        }
        if (Nivel.text == "Solo Juego")
        {
            nivel = 2;
        }
        SceneManager.LoadScene("juego");
    }


    public void Cuatro()
    {
        cantidad = 4;
    }

    public void Ocho()
    {
        cantidad = 8;
    }

    public void Doce()
    {
        cantidad = 12;
    }

    public void Info()
    {
        // var_info 1 means the menu is showing; the button label names the view that the next
        // press will open.
        switch (var_info) 
        {
            case 0:
                botones_inicio.SetActive(true);
                informacion.SetActive(false);
                info_inicio.text = "Información";
                var_info = 1;
                break;

            case 1:
                botones_inicio.SetActive(false);
                informacion.SetActive(true);
                info_inicio.text = "Inicio Juego";
                var_info = 0;
                break;
        }
    }

    public void Salir()
    {
        Application.Quit();
    }
}
