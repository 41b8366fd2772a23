/*
 * On the level-complete screen, holding Return unloads the LevelCompleet scene and loads
 * SampleScene to play again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level_Complete : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Return))
        {
            SceneManager.UnloadSceneAsync("LevelCompleet");
                SceneManager.LoadScene("SampleScene");
        }
    }
}
