/*
 * Keeps the black and white tallies that Canasto increments, shows them, and scores the throw.
 * Start turns on the display groups cumulatively: 4 beans shows one group, 8 shows two, and 12
 * shows all three.
 */
using UnityEngine;
using UnityEngine.UI;

public class Puntaje : MonoBehaviour
{
    public int total_habas;
    public int negras;
    public int blancas;
    public int puntos;

    public GameObject cuatrohabas;
    public GameObject ochohabas;
    public GameObject docehabas;

    public Text N_blancas;
    public Text N_negras;
    public Text N_puntos;

    void Start()
    {
        total_habas = Inicio.cantidad;

        switch (total_habas)
        {
            case (4):
                cuatrohabas.SetActive(true);
                ochohabas.SetActive(false);
                docehabas.SetActive(false);
                break;
            case (8):
                cuatrohabas.SetActive(true);
                ochohabas.SetActive(true);
                docehabas.SetActive(false);
                break;
            case (12):
                cuatrohabas.SetActive(true);
                ochohabas.SetActive(true);
                docehabas.SetActive(true);
                break;
        }

        switch (Inicio.nivel)
        {
            case 0:
                Debug.Log("basica");
                break;
            case 1:
                Debug.Log("media");
                break;
        }
    }


    public void Conteo()
    {
        N_blancas.text = blancas.ToString();
        N_negras.text = negras.ToString();
        Puntajes();
    }

    private void Puntajes()
    {
        // Scoring: equal tallies give 1 point, all beans of one colour give 2, and any other split
        // gives 0. Example: 2 black and 2 white give 1, 4 black and 0 white give 2, and 3 black
        // and 1 white give 0. Equality is tested first, so 0 and 0 would give 1.
        if(negras == blancas)
        {
            puntos = 1;
        }else if(negras == 0 || blancas == 0)
        {
            puntos = 2;
        }
        else
        {
            puntos = 0;
        }
        N_puntos.text = puntos.ToString();
    }
}
