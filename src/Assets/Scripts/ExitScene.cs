using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Returns to GameLocation while the chosen key is held.
/// </summary>
public class ExitScene : MonoBehaviour
{
    public KeyCode escape;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(this.escape)) {
            SceneManager.LoadScene("GameLocation");
        }
    }
}
