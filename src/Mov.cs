/*
 * Moves the object forward and back with W/S and turns it with A/D by fixed steps, and jumps on
 * Space only while grounded; touching the object named Terreno sets the grounded flag again.
 */
using UnityEngine;

public class Mov : MonoBehaviour
{
    private bool ground = true;
    
    public Quaternion rot = Quaternion.identity;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            // The step is per frame, so distance per second follows the frame rate.
            transform.Translate(Vector3.forward * 0.4f);

        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(Vector3.back * 0.3f);
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.Rotate(new Vector3(0, -2, 0));
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.Rotate(new Vector3(0, 2, 0));
        }
        if (Input.GetKeyDown(KeyCode.Space) && ground)
        {
            Rigidbody rb = GetComponent<Rigidbody>();

            // Adds 6 upward to the current velocity; clearing ground blocks another jump until
            // OnCollisionStay touches Terreno again.
            rb.velocity = rb.velocity + Vector3.up * 6;
            ground = false;
        }
        
    }
    private void OnCollisionStay(Collision coll)
    {
        if (coll.gameObject.name == "Terreno")
        {
            ground = true;
        }

    }
}
