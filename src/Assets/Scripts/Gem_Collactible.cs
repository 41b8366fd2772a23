/*
 * Entering the trigger removes the gem, adds one to D_score and plays the pickup sound.
 */
using UnityEngine;

public class Gem_Collactible : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        Destroy(gameObject);
        FindObjectOfType<playercontroller>().D_score++;
        FindObjectOfType<AudioManager>().playPickupCollectible();
    }
}
