/*
 * Shows one chart image at a time for the bean count picked on the start screen. Each of the three
 * lists holds four images. Start hides all twelve and turns on the container that matches
 * Inicio.cantidad, with 12 using graficos1 and unohabas. Each Graficar call hides the previous
 * image of the chosen list, shows the next, and after the fourth wraps back to the first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Graficos : MonoBehaviour
{
    public List<GameObject> graficos4 = new List<GameObject>();
    public GameObject habas4_1;
    public GameObject habas4_2;
    public GameObject habas4_3;
    public GameObject habas4_4;

    public List<GameObject> graficos8 = new List<GameObject>();
    public GameObject habas8_1;
    public GameObject habas8_2;
    public GameObject habas8_3;
    public GameObject habas8_4;

    public List<GameObject> graficos1 = new List<GameObject>();
    public GameObject habas1_1;
    public GameObject habas1_2;
    public GameObject habas1_3;
    public GameObject habas1_4;

    /// <summary>
    /// Index of the next image to show, from 0 to 4; reaching 4 makes the next Graficar wrap.
    /// </summary>
    private int var_graficar;
    public GameObject cuatrohabas;
    public GameObject ochohabas;
    public GameObject unohabas;

    void Start()
    {
        graficos4.Add(habas4_1);
        graficos4.Add(habas4_2);
        graficos4.Add(habas4_3);
        graficos4.Add(habas4_4);

        graficos8.Add(habas8_1);
        graficos8.Add(habas8_2);
        graficos8.Add(habas8_3);
        graficos8.Add(habas8_4);

        graficos1.Add(habas1_1);
        graficos1.Add(habas1_2);
        graficos1.Add(habas1_3);
        graficos1.Add(habas1_4);

        for(int i=0; i<4; i++)
        {
            graficos4[i].SetActive(false);
            graficos8[i].SetActive(false);
            graficos1[i].SetActive(false);
        }

        // Inicio only ever sets 4, 8 or 12, so one of the three containers is always chosen.
        switch (Inicio.cantidad)
        {
            case (4):
                cuatrohabas.SetActive(true);
                ochohabas.SetActive(false);
                unohabas.SetActive(false);
                break;
            case (8):
                ochohabas.SetActive(true);
                cuatrohabas.SetActive(false);
                unohabas.SetActive(false);
                break;
            case (12):
                ochohabas.SetActive(false);
                cuatrohabas.SetActive(false);
                unohabas.SetActive(true);
                break;
        }
     }

    public void Graficar()
    {       
      
            
            // Wrap step: hides the last image in all three lists and restarts at 0. Example: calls
            // one to four show images 0 to 3 and leave var_graficar at 4; the fifth call hides
            // image 3, resets, and shows image 0 again.
            if (var_graficar == 4)
            {
                 graficos4[var_graficar - 1].SetActive(false);
                graficos8[var_graficar - 1].SetActive(false);
                graficos1[var_graficar - 1].SetActive(false);
                var_graficar = 0;

            }
        Debug.Log(var_graficar);

        switch (Inicio.cantidad)
        {
            case (4):
               
                // On the first call of a cycle there is no earlier image to hide.
                if (var_graficar > 0)
                {
                    graficos4[var_graficar - 1].SetActive(false);
                }
                graficos4[var_graficar].SetActive(true);
                break;

            case (8):
                if(var_graficar > 0)
                {
                    graficos8[var_graficar - 1].SetActive(false);
                }
                graficos8[var_graficar].SetActive(true);
                break;

            case (12):
                if (var_graficar > 0)
                {
                    graficos1[var_graficar - 1].SetActive(false);
                }
                graficos1[var_graficar].SetActive(true);
                break;
        }
        var_graficar ++;
    }

}
