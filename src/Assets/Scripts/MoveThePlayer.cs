/*
 * Moves the player and runs a countdown round. Each frame it lowers the timer, tints the sprite by
 * which third of the time remains, applies key input and respawns at (0, 10) when out of bounds.
 * On timeout it sets static timesUp, which pickups read to reappear, and zeroes objectCount.
 */
using UnityEngine;

public class MoveThePlayer : MonoBehaviour
{
    public static int objectCount;
    public static bool timesUp;
    public KeyCode left, right, up;
    public float speed, time;
    /// <summary>
    /// Starting time, reused for each new round and for the colour thresholds.
    /// </summary>
    float inputtedTime;
    SpriteRenderer sprite;
    Rigidbody2D rb;
    BoxCollider2D self;

    // Start is called before the first frame update
    void Start()
    {
        this.inputtedTime = this.time;
        this.sprite = base.GetComponent<SpriteRenderer>();
        this.rb = base.GetComponent<Rigidbody2D>();
        this.self = base.GetComponent<BoxCollider2D>();
        MoveThePlayer.objectCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (this.time > 0) {
            MoveThePlayer.timesUp = false;
            this.time -= Time.deltaTime;
        }
        else {
            // timesUp is true only on the frame the round resets, because on the next frame time
            // is above zero again.
            MoveThePlayer.timesUp = true;
            this.sprite.color = new Color(0, 255, 0);
            MoveThePlayer.objectCount = 0;
            this.time = this.inputtedTime;
            this.rb.velocity = new Vector2(0, 0);
            this.rb.position = new Vector2(0, 10);
        }
        if (this.time >= (2 * this.inputtedTime / 3)) {
            this.sprite.color = new Color(0, 255, 0);
        }
        if (this.time < (2 * this.inputtedTime / 3) && this.time >= (this.inputtedTime / 3)) {
            this.sprite.color = new Color(255, 255, 0);
        }
        // With inputtedTime 30, the tint is green at 20 and above, yellow between 10 and 20, and
        // red at 10 and below, since this check runs last.
        if (this.time <= (this.inputtedTime / 3)) {
            this.sprite.color = new Color(255, 0, 0);
        }
        if (Input.GetKey(this.left)) {
            this.rb.velocity = new Vector2(-2 * this.speed, this.rb.velocity.y);
        }
        if (Input.GetKey(this.right)) {
            this.rb.velocity = new Vector2(2 * this.speed, this.rb.velocity.y);
        }
        // Jumping needs the collider to touch something on any layer.
        if (Input.GetKey(this.up) && this.self.IsTouchingLayers()) {
            this.rb.velocity = new Vector2(this.rb.velocity.x, 1.23f * this.speed);
        }
        if (this.rb.position.y > 15 || this.rb.position.y < -10 || this.rb.position.x > 55 || this.rb.position.x < -15) {
            this.rb.velocity = new Vector2(0, 0);
            this.rb.position = new Vector2(0, 10);
        }
    }
}
