/*
 * Opens the door when the player holds a key, spending one.
 */
using UnityEngine;

public class keySlotScript : MonoBehaviour
{
    public GameObject Door;

    private void OnTriggerEnter2D(Collider2D col)

    {
        if (FindObjectOfType<playercontroller>().K_score > 0)
        {
            Destroy(Door);
            // Destroy is deferred, so this holds only while the door exists, and later entries
            // keep their keys.
            if ( Door != null )
            { FindObjectOfType<playercontroller>().K_score--;
                FindObjectOfType<AudioManager>().playOpenDoor();
            }
        }
    }   
}
