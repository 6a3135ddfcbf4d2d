/*
 * Drains health by one unit per second, shows it on a slider and loads scene 3 once it falls below
 * 1; aumentar and dano change it from other scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Life : MonoBehaviour
{
    public Slider healthSlider;
    public float vida = 20;

    private void Awake()
    {
        // The starting health becomes the slider's maximum.
        healthSlider.maxValue = vida;
        healthSlider.minValue = 0;
    }

    void Update()
    {
        vida -= Time.deltaTime;
        healthSlider.value = vida;
        if (vida < 1)
        {
            SceneManager.LoadScene(3, LoadSceneMode.Single);
        }
    }
    public void aumentar(float cant)
    {
        vida += cant;
    }
    public void dano(float cant)
    {
        vida -= cant;
    }
}
