/*
 * Entering the trigger destroys the door, sounds it and flips the lever sprite.
 */
using UnityEngine;

public class LeverScript : MonoBehaviour
{
    public GameObject Door1;
  public  SpriteRenderer leverSpriterenderer;
  public Sprite newSprite;
    private void OnTriggerEnter2D(Collider2D col)
    {
        gameObject.GetComponent<SpriteRenderer>();
        Destroy(Door1);
        // Destroy waits for frame end, so this passes only while the door still exists.
        if (Door1 != null )
        { FindObjectOfType<AudioManager>().playOpenDoor();
            leverSpriterenderer.sprite = newSprite;
        }
    }
}
