/*
 * Any trigger entry loads the LevelCompleet scene asynchronously, ending the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Won : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        SceneManager.LoadSceneAsync("LevelCompleet");
    }
}
