using UnityEngine;

/// <summary>
/// Has no behaviour; trigger contacts are ignored.
/// </summary>
public class Plato : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
    }
}
