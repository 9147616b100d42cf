/*
 * Reveals the twelve bean objects in the basket one per call, in h_1 to h_12 order, giving each a
 * random face and spin and adding it to the black or white tally in Puntaje. Haba is called by
 * each falling bean that reaches the basket.
 */
using System.Collections.Generic;
using UnityEngine;

public class Canasto : MonoBehaviour
{

    public List<GameObject> habas = new List<GameObject>();
    public GameObject h_1;
    public GameObject h_2;
    public GameObject h_3;
    public GameObject h_4;
    public GameObject h_5;
    public GameObject h_6;
    public GameObject h_7;
    public GameObject h_8;
    public GameObject h_9;
    public GameObject h_10;
    public GameObject h_11;
    public GameObject h_12;

     private int lado;
     private int rotacion;
    public Puntaje puntaje;
     private int var_haba;

    void Start()
    {
        habas.Add(h_1);
        habas.Add(h_2);
        habas.Add(h_3);
        habas.Add(h_4);
        habas.Add(h_5);
        habas.Add(h_6);
        habas.Add(h_7);
        habas.Add(h_8);
        habas.Add(h_9);
        habas.Add(h_10);
        habas.Add(h_11);
        habas.Add(h_12);

        for(int i=0; i<habas.Count; i++)
        {
            habas[i].SetActive(false);
        }
    
    }

    public void Haba()
    {
        habas[var_haba].SetActive(true);
        // The upper bound is exclusive, so lado is 0 or 1 and one branch below always runs.
        lado = Random.Range(0, 2);
        rotacion = Random.Range(0, 180);

        if (lado == 0)
        {
            // The 180 degree turn on X flips the bean to its other face; lado 0 counts as black.
            habas[var_haba].transform.Rotate(180, rotacion, 0, Space.World);
            puntaje.negras = puntaje.negras+1;

        }else if(lado == 1)
        {
            habas[var_haba].transform.Rotate(0, rotacion, 0, Space.World);
            puntaje.blancas = puntaje.blancas+1;
        }
         var_haba ++;
         puntaje.Conteo();
    }
}
