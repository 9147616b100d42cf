/*
 * A falling bean starts at a random yaw, spins about X and is held at a fixed downward speed each
 * frame. When it reaches the collider tagged Canasto, it removes itself and has Canasto count one
 * bean.
 */
using UnityEngine;

public class Habas : MonoBehaviour
{
    private int rotacion;
    private int lado;
    private int var_rotacion;
    public Rigidbody rigidbody;
    public Canasto funcion;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody = GetComponent<Rigidbody>();
        rotacion = Random.Range(80, 360);
        gameObject.transform.Rotate(0, rotacion, 0, Space.World);
    }

    // Update is called once per frame
    void Update()
    {

        transform.Rotate(new Vector3(80, 0, 0) * Time.deltaTime * 2);
        rigidbody.velocity = new Vector3(0, -300, 0);
        
    }

     private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Canasto") 
        {
            // Destroy takes effect at the end of the frame, so the call below still runs.
            Destroy(gameObject);
            funcion.Haba();
        }
    }
}
