/*
 * Loads the "SignText1" scene when StartGame is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneController : MonoBehaviour
{
    public void StartGame() {
        SceneManager.LoadScene("SignText1");
    }
}
