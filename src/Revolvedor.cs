using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts presses of the stir button; Update does nothing with the count yet.
/// </summary>
public class Revolvedor : MonoBehaviour
{
    private int var_revolver;

    public GameObject lanzar;

 

    // Start is called before the first frame update
    void Start()
    {
        var_revolver = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (var_revolver)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
        }
    }

    public void Revolver()
    {
        var_revolver++;
    }

    public void Lanzar()
    {
        lanzar.SetActive(true);
    }

    /// <summary>
    /// Reloading the game scene resets every count, while the static fields in Botones and Inicio
    /// keep their values.
    /// </summary>
    public void Repetir()
    {
        SceneManager.LoadScene("juego");

    }
}
