/*
 * Drives a two-click start button: the first click shows the text, plays the clip and disables the
 * button, and the second click loads the next scene by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement; // to use for LoadScene
using UnityEngine.UI;


public class MenuBtn : MonoBehaviour // Menu script
{
    public AudioSource aud_sou;
    public AudioClip aud_clip;
    public Button btn;
    public Text text1;
    int stage;

    public void StartLvl()
    {
        if (stage == 0)
        {
            btn.enabled = false;
            Debug.Log("+");
            text1.enabled = true;
            aud_sou.PlayOneShot(aud_clip, 0.7F);
            stage = 2;
        }

        else if (stage == 2)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1); // load the next scene
        }
    }
    public void QuitApp()
    {
        Application.Quit(); // close the game
    }
    
    public void Start()
    {
        text1.enabled = false;
    }
    
    public void Update()
    {
        // Re-enables the button whenever the clip is not playing, so a second click can only come
        // once the clip has ended.
        if (!(aud_sou.isPlaying))
        {
            btn.enabled = true;
        }
    }
}
