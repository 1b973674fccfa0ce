using UnityEngine;
using UnityEngine.UI;

public class Eat : MonoBehaviour
{
    // Start is called before the first frame update

    [SerializeField]
    private Text txt;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        
        // Only the snake head counts as eating; tail pieces touching the food leave it in place.
        if(other.gameObject.tag == "SnakeHead"){
            
            other.GetComponent<SnakeMovement>().AddElement();
            // Destroying the food leaves the spawner's reference null, so a new one appears next
            // frame.
            Destroy(gameObject);
        }
    }
}
