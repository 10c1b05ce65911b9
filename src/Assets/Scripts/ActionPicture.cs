using UnityEngine;

/// <summary>
/// Keeps the sprite hidden until ReadSign shows it while the player is at the sign.
/// </summary>
public class ActionPicture : MonoBehaviour
{
    public SpriteRenderer sprite;

    // Start is called before the first frame update
    void Start()
    {
        // ReadSign reads this field, so it must be set here before any Update uses it.
        this.sprite = base.GetComponent<SpriteRenderer>();
        this.sprite.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
