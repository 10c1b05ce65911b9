using UnityEngine;
using UnityEngine.SceneManagement;

public class WinGame : MonoBehaviour
{
    public int numCollectibles;
    BoxCollider2D self, player;

    // Start is called before the first frame update
    void Start()
    {
        this.self = base.GetComponent<BoxCollider2D>();
        this.player = GameObject.Find("ThePlayer").GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // The count must exactly equal numCollectibles. Because the count resets with the timer,
        // every item must be collected within one timer period.
        if (this.self.IsTouching(this.player) && MoveThePlayer.objectCount == this.numCollectibles) {
            SceneManager.LoadScene("GameWon");
        }
    }
}
