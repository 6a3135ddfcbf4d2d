using UnityEngine;

public class Contador : MonoBehaviour
{
    public int puntuacion;
    /// <summary>
    /// comer calls this once per food item eaten.
    /// </summary>
    public void aumenta()
    {
        puntuacion += 1;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
