/*
 * Watches this object's collisions for a "floor" or "win" tag, then each frame freezes the hero,
 * shows the end texts and waits for Space. A floor hit plays the kill sound and sets wasted, and
 * Space then reloads the current scene. A win hit sets win, which swaps in the win texts, and
 * Space then loads the next scene by build index. Neither flag is cleared after it is set, so its
 * handler keeps running every frame until a scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Kill : MonoBehaviour //script for death
{
    public CircleCollider2D coll_hero;
    public Movement hero;
    public Text wasted_text;
    public Text space_text;
    bool wasted;
    public AudioClip kill_sound;
    AudioSource audioSource;
    bool win;


    void Start()
    {
        wasted_text.enabled = false;
        space_text.enabled = false;
        audioSource = gameObject.GetComponent<AudioSource>();

        if (wasted) { wasted = false; }
        if (win) { win = false; }

        // Logs only when both hero references are assigned in the inspector.
        if (coll_hero && hero) { Debug.Log("Ok"); }
    }

    void Update()
    {
        if (wasted)
        { WastedInit(); }

        if (win)
        { WinInit(); }
    }

    void OnCollisionEnter2D(Collision2D coll)//initializes death if hero has fallen
    {
        if (coll.gameObject.tag == "floor")
        {
            audioSource.PlayOneShot(kill_sound, 0.7F);
            wasted = true;
            Debug.Log("WASTED");
        }

        else if (coll.gameObject.tag == "win")
        {
            win = true;
        }
    }

    void WastedInit()//how to respond on death
    {
        // Zeroing these stops Movement's forces, since it multiplies its input by them.
        hero.speed = 0f;
        hero.jumpSpeed = 0f;

        wasted_text.enabled = true;
        space_text.enabled = true;

        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }

    void WinInit() //if win is ok
    {
        hero.speed = 0f;
        hero.jumpSpeed = 0f;

        {
            wasted_text.text = "Ю WIN";
            space_text.text = "красиво спайс для некст";
        }


        wasted_text.enabled = true;
        space_text.enabled = true;



        Debug.Log("out");

        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log("sp");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
