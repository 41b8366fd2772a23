/*
 * Holds four clips and plays each through the object's AudioSource with PlayOneShot, so
 * overlapping effects don't cut each other off; other scripts find it with FindObjectOfType and
 * call the matching method.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioClip pickupCollectible;
    public AudioClip doJump;
    public AudioClip openDoor;
    public AudioClip getHurt;
    public void playPickupCollectible()
    {
        GetComponent<AudioSource>().PlayOneShot(pickupCollectible);
    }
    public void playDoJump()
    {
        GetComponent<AudioSource>().PlayOneShot(doJump);
    }
    public void playOpenDoor()
    {
        GetComponent<AudioSource>().PlayOneShot(openDoor);
    }
    public void playGetHurt()
    {
        GetComponent<AudioSource>().PlayOneShot(getHurt);
    }
}
