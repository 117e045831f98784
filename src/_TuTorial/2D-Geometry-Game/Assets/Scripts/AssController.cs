/*
 * Moves a Rigidbody2D horizontally each physics step, first from the Horizontal input axis and
 * then from a held mouse button or touch, keeping x within ±xlimit. Both steps share the
 * newPosition field, so TouchMove builds on the position MovePlayer has just computed.
 */
using UnityEngine;

public class AssController : MonoBehaviour
{
    Rigidbody2D ass;
    float xInput;
    public float Speed;
    Vector2 newPosition;
    public float xlimit;
    public float touchSpeed; 
    
    void Awake() 
    {
        ass = GetComponent<Rigidbody2D>();
        
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        MovePlayer();
        // Must run after MovePlayer, which reloads newPosition from the transform first.
        TouchMove();
    }

    void MovePlayer()
    {
        xInput = Input.GetAxis("Horizontal");
        newPosition = transform.position;

        newPosition.x += xInput * Speed;

        newPosition.x = Mathf.Clamp(newPosition.x, -xlimit, xlimit);
        ass.MovePosition(newPosition);
    }

    void TouchMove()
    {

        if (Input.GetMouseButton(0))
        {
            Vector3 touchpoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // Presses within one world unit of x = 0 fall between both branches and leave x
            // unchanged.
            if (touchpoint.x > 1.0f)
            {
                newPosition.x += touchSpeed;
            }
            else if (touchpoint.x < -1.0f)
            {
                newPosition.x -= touchSpeed;
            }    
            newPosition.x = Mathf.Clamp(newPosition.x, -xlimit, xlimit);
            ass.MovePosition(newPosition);
        }
    }
    
}
