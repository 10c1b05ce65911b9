/*
 * Shows the linked ActionPicture's sprite only while the player's collider touches this sign, and
 * loads the "SignText1" scene if the s key is held during that contact.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReadSign : MonoBehaviour
{
    public KeyCode s;
    public ActionPicture picture;
    BoxCollider2D self, otherCollider;

    public ReadSign()
    {
        this.s = KeyCode.S;
    }

    // Start is called before the first frame update
    void Start()
    {
        this.self = base.GetComponent<BoxCollider2D>();
        this.otherCollider = GameObject.Find("ThePlayer").GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (this.self.IsTouching(this.otherCollider)) {
            this.picture.sprite.enabled = true;
            if (Input.GetKey(this.s)) {
                SceneManager.LoadScene("SignText1");
            }
        }
        else {
            // Hides the picture again as soon as contact ends.
            this.picture.sprite.enabled = false;
        }
    }
}
