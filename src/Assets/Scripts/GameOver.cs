/*
 * On the game-over screen, holding Return unloads that scene and loads SampleScene again,
 * restarting the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
     
        if (Input.GetKey(KeyCode.Return))
            {
                SceneManager.UnloadSceneAsync("GameOver");
                SceneManager.LoadScene("SampleScene");
            }
    }
}
