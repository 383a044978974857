using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour
{
    public Text boy_text;

    void Start()
    {
        boy_text.enabled = false;
    }

    /// <summary>
    /// The text shows only while a Player-tagged collider is inside this trigger. Exiting hides it
    /// again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll) // "Trigger" used to get the player in stay
    {
        if (coll.gameObject.tag == "Player")
        {
            boy_text.enabled = true;
        }

    }

    void OnTriggerExit2D(Collider2D coll)  //  the player has left the trigger
    {
        if (coll.gameObject.tag == "Player")
        {
            boy_text.enabled = false;
        }

    }
}
