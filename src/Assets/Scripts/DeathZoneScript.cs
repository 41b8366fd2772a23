/*
 * Counts down three lives each time something enters the trigger, playing the hurt sound and
 * swapping one heart sprite per hit; the third hit loads the GameOver scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class DeathZoneScript : MonoBehaviour
{
    public int lives = 3;
    public GameObject life_1;
    public GameObject life_2;
    public GameObject life_3;
    public SpriteRenderer spriterenderer1;
    public SpriteRenderer spriterenderer2;
    public SpriteRenderer spriterenderer3;
    public Sprite newSprite1;
    public Sprite newSprite2;
    public Sprite newSprite3;
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Hearts change from right to left: renderer 3, then 2, then 1. Once lives reaches 0 no
        // branch matches, so later entries do nothing.
        if (this.lives == 3)
        {
            FindObjectOfType<AudioManager>().playGetHurt();
            spriterenderer3.sprite = newSprite1;
            lives--;
        }
        else if (this.lives == 2)
        {
            FindObjectOfType<AudioManager>().playGetHurt();
            spriterenderer2.sprite = newSprite2;
            lives--;
        }
        else if (this.lives == 1)
        {
            FindObjectOfType<AudioManager>().playGetHurt();
            spriterenderer1.sprite = newSprite3;
            lives--;
            SceneManager.LoadScene("GameOver");
        }
    }
}
