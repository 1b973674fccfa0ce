/*
 * Reloads the current scene after a blocking half-second pause whenever the snake head stays in
 * contact with this wall.
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    private void OnCollisionStay(Collision collision) {
        if(collision.gameObject.tag == "SnakeHead"){
            Debug.Log("-----------");
            System.Threading.Thread.Sleep(500);
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
