/*
 * Reacts to trigger contacts by tag: food is removed, counted and gives 20 health; a trap loads
 * scene 3, ammo costs 10 health, and fin loads scene 2.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class comer : MonoBehaviour
{
    public Contador ContadorComida;
    public Life Life;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Comida"))
        {
            Destroy(other.gameObject);
            ContadorComida.aumenta();
            Life.aumentar(20);
        }
        else if (other.gameObject.CompareTag("Trampa"))
        {
            SceneManager.LoadScene(3, LoadSceneMode.Single);

        }
        else if (other.gameObject.CompareTag("Ammo"))
        {
                Life.dano(10);
        }
        else if (other.gameObject.CompareTag("fin"))
        {
            SceneManager.LoadScene(2, LoadSceneMode.Single);

        }
    }
}
