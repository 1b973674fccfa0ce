/*
 * Makes each tail segment chase the entry before it in the head's list at the head's speed, and
 * reloads the scene when the head touches a segment further back.
 */
using UnityEngine;

public class TailFollow : MonoBehaviour
{
    public float speed;
    public Vector3 lastTail;
    public GameObject tailTargetObj;
    private SnakeMovement snake;
    private int index;


    void Start()
    {
        snake = GameObject.FindGameObjectWithTag("SnakeHead").GetComponent<SnakeMovement>();
        // Start runs after AddElement has added this segment, so Count - 2 is the entry just
        // before it.
        tailTargetObj = snake.tale[snake.tale.Count - 2];
        speed = snake.speed;
        index =  snake.tale.IndexOf(gameObject);
    }

    void Update()
    {
        lastTail = tailTargetObj.transform.position;
        transform.LookAt(lastTail);
        transform.position = Vector3.Lerp(transform.position, lastTail, Time.deltaTime * speed);
    }

    private void OnCollisionStay(Collision collision) {
        // Contact with segments at indices 1 and 2 is ignored.
        if(collision.gameObject.tag == "SnakeHead" && index > 2){
            System.Threading.Thread.Sleep(500);
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
