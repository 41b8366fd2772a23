/*
 * Entering the trigger removes the key, adds one to K_score and plays the pickup sound.
 */
using UnityEngine;

public class Key_Collactable : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        Destroy(gameObject);
        FindObjectOfType<playercontroller>().K_score++;
        FindObjectOfType<AudioManager>().playPickupCollectible();
    }
}
