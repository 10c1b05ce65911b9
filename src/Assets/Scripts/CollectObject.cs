/*
 * Counts each pickup once when the player's collider touches it, hiding the sprite and raising
 * MoveThePlayer.objectCount; while MoveThePlayer.timesUp is set, the pickup becomes visible and
 * collectable again.
 */
using UnityEngine;

public class CollectObject : MonoBehaviour
{
    SpriteRenderer sprite;
    BoxCollider2D self, otherCollider;
    GameObject player;
    bool collected;

    // Start is called before the first frame update
    void Start()
    {
        this.sprite = base.GetComponent<SpriteRenderer>();
        this.self = base.GetComponent<BoxCollider2D>();
        this.player = GameObject.Find("ThePlayer");
        this.otherCollider = this.player.GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // The collected flag keeps a pickup from counting again on later frames of the same
        // contact.
        if (this.self.IsTouching(this.otherCollider) && !this.collected) {
            MoveThePlayer.objectCount++;
            this.collected = true;
            this.sprite.enabled = false;
        }
        if (MoveThePlayer.timesUp) {
            this.collected = false;
            this.sprite.enabled = true;
        }
    }
}
