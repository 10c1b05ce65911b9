using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    public GameObject target;
    public float CameraDistance;

    void Awake()
    {
        Camera cam = base.GetComponent<Camera>();
        // Screen.height / 2 uses integer division. For example, a height of 1080 gives 540, and a
        // CameraDistance of 54 gives a size of 10. CameraDistance must be non-zero.
        cam.orthographicSize = Screen.height / 2 / this.CameraDistance;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the camera's own z so it stays in front of the scene.
        transform.position = new Vector3(this.target.transform.position.x, this.target.transform.position.y, transform.position.z);
    }
}
