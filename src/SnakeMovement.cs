/*
 * Moves the head forward each frame, turning it with D and A, and grows the body by one segment
 * and updates the score text when food is eaten.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class SnakeMovement : MonoBehaviour
{
    public float speed;
    public float rotSpeed;

    /// <summary>
    /// Index 0 is the head itself, added in Start; TailFollow takes the second-to-last entry as
    /// each new segment's target.
    /// </summary>
    public List<GameObject> tale = new();
    public GameObject TailPrefab;
    int score = 0;
    [SerializeField] private Text txt;

    void Start(){
        tale.Add(gameObject);
    }
    void Update()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);

        if(Input.GetKey(KeyCode.D)){
            transform.Rotate(Vector3.up * rotSpeed * Time.deltaTime);
        }

        if(Input.GetKey(KeyCode.A)){
            transform.Rotate(Vector3.down * rotSpeed * Time.deltaTime);
        }
    }

    public void AddElement(){
        score++;
        txt.text = $"{score}";

        Vector3 position = tale[tale.Count - 1].transform.position;
        // The new segment appears one unit behind the last one along world z, not along its
        // facing.
        position.z -= 1;
        tale.Add(Instantiate(TailPrefab, position, Quaternion.identity));
    }
}
