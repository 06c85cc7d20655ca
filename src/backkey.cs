/*
 * Pressing Escape loads the main scene with firstLoad cleared, so its menu opens directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backkey : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            detectClicks.firstLoad = false;
            SceneManager.LoadSceneAsync("main");
        }
    }
}
