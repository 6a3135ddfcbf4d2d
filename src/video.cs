using UnityEngine;
using UnityEngine.SceneManagement;

public class video : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
        if (Input.GetKeyDown(KeyCode.Escape) == true)
        {
            // Escape skips the intro by loading build index 1 in place of this scene.
            SceneManager.LoadScene(1, LoadSceneMode.Single);
        }
       
        
    }
}
