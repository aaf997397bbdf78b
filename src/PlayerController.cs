/*
 * Flicks a 2D rigidbody with touch gestures: a touch that picks an object stores the touch point
 * relative to this transform, and the next drag end pushes the body at that point with a force
 * scaled from the swipe. Handlers are subscribed in OnEnable and removed in OnDisable.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
    
    private bool canDrag;
    public Rigidbody2D rigid;
    /// <summary>
    /// Offset from the transform to the touch point, re-added at drag end so the force lands on the
    /// touched spot even after the body moves.
    /// </summary>
    private Vector3 forcePos;

    // Use this for initialization
    void Start () {
        
    }
    void OnEnable()
    {
        // Subscribe at the different gestures event
        EasyTouch.On_DragStart += EasyTouch_On_DragStart;
        EasyTouch.On_TouchStart += EasyTouch_On_TouchStart;
        EasyTouch.On_DragEnd += EasyTouch_On_DragEnd;
    }
    void OnDisable()
    {
        EasyTouch.On_DragStart -= EasyTouch_On_DragStart;
        EasyTouch.On_TouchStart -= EasyTouch_On_TouchStart;
        EasyTouch.On_DragEnd -= EasyTouch_On_DragEnd;
    }
    void EasyTouch_On_DragEnd(Gesture gesture)
    {
        if (canDrag)
        {
            print(gesture.swipeLength * gesture.swipeVector / 1000);
            // Clearing velocity first makes the flick replace any current motion instead of adding
            // to it.
            rigid.velocity = Vector2.zero;
            rigid.AddForceAtPosition(gesture.swipeLength * gesture.swipeVector / 50, forcePos + transform.position);
            // Reset so a later drag end without a new picking touch applies no force.
            canDrag = false;
        }
    }

    void EasyTouch_On_TouchStart(Gesture gesture)
    {
        if (gesture.pickedObject != null)
        {
            forcePos = gesture.GetTouchToWorldPoint(0f) - transform.position;
            canDrag = true;
        }
        else
        {
            canDrag = false;
        }
    }
    void EasyTouch_On_DragStart(Gesture gesture)
    {
        
    }
    
    // Update is called once per frame
    void Update () 
    {
    }
}
