/*
 * Any trigger entry plays the hurt sound and loads GameOver at once, ignoring remaining lives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class InstaDeathZone : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        FindObjectOfType<AudioManager>().playGetHurt();
        SceneManager.LoadSceneAsync("GameOver");
    }
}
