/*
 * Switches the panels of the game scene according to the level that Inicio.nivel chose on the
 * start screen. Start hides the four panels and shows only the buttons that level uses. It then
 * reopens the lanzamiento or actividad panel when the static flag activo_lanzamiento or
 * activo_tabla is 1. Being static, those flags outlive a reload of the scene: levels 1 and 2 clear
 * them in Start, while level 0 keeps them. The button handlers swap panels and set the flags, and
 * Atras returns to the Inicio scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Botones : MonoBehaviour
{
    private int var_informacion;
    private int var_lanzamiento;

    public GameObject lanzamiento;
    public GameObject tendencia;
    public GameObject simulacion;
    public GameObject actividad;

    public GameObject b_simulacion;
    public GameObject b_actividad;
    public GameObject b_lanzamiento;
    public GameObject b_tendencia;
    public GameObject b_mesa;

    /// <summary>
    /// Static so the last open panel survives a reload of the scene; Start reads them back only at
    /// level 0, where they are not reset.
    /// </summary>
    public static int activo_tabla;
    public static int activo_lanzamiento;


    // Start is called before the first frame update
    void Start()
    {
        lanzamiento.SetActive(false);
        simulacion.SetActive(false);
        actividad.SetActive(false);
        tendencia.SetActive(false);
        switch (Inicio.nivel)
        {
            case 0:
                b_simulacion.SetActive(false);
                b_actividad.SetActive(true);
                b_tendencia.SetActive(false);
                b_lanzamiento.SetActive(true);
                break;
            case 1:
                b_simulacion.SetActive(true);
                b_actividad.SetActive(false);
                b_tendencia.SetActive(true);
                b_lanzamiento.SetActive(false);
                activo_tabla = 0;
                activo_lanzamiento = 0;
                break;
            case 2:
                b_simulacion.SetActive(false);
                b_actividad.SetActive(false);
                b_tendencia.SetActive(false);
                b_lanzamiento.SetActive(false);
                b_mesa.SetActive(false);
                activo_tabla = 0;
                activo_lanzamiento = 0;
                break;
        }
        // Example: at level 0 the player opened Lanzamiento, leaving the flags at 1 and 0; after
        // the scene reloads, this reopens the lanzamiento panel.
        if (activo_lanzamiento == 1)
        {
            lanzamiento.SetActive(true);
        }
        if (activo_tabla == 1)
        {
            actividad.SetActive(true);
        }

    }
    public void Lanzamiento()
    {
        actividad.SetActive(false);
        simulacion.SetActive(false);
        switch (Inicio.nivel)
        {
            case (0):
                lanzamiento.SetActive(true);
                tendencia.SetActive(false);
                break;
            // At level 1 the same button opens the tendencia panel instead; the flag is still set,
            // but Start clears it at this level.
            case (1):
                tendencia.SetActive(true);
                lanzamiento.SetActive(false);
                break;
        }
        activo_lanzamiento = 1;
        activo_tabla = 0;
    }
    public void Simulacion()
    {
        lanzamiento.SetActive(false);
        tendencia.SetActive(false);
        // At level 0 this button opens actividad and records it in activo_tabla; at level 1 it
        // opens simulacion and leaves both flags untouched.
        switch (Inicio.nivel)
        {
            case (0):
                simulacion.SetActive(false);
                actividad.SetActive(true);
                activo_tabla = 1;
                activo_lanzamiento = 0;
                break;
            case (1):
                simulacion.SetActive(true);
                actividad.SetActive(false);
                break;
        }
        

    }

    public void Desactivo()
    {
        lanzamiento.SetActive(false);
        simulacion.SetActive(false);
    }

    public void Atras()
    {
        SceneManager.LoadScene("Inicio");
    }
    public void Mesa()
    {
        lanzamiento.SetActive(false);
        simulacion.SetActive(false);
        actividad.SetActive(false);
        tendencia.SetActive(false);
        activo_tabla = 0;
        activo_lanzamiento = 0;
    }
}
