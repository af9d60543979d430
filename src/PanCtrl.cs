/*
 * Turns this sprite like a steering wheel when a finger drags around its on-screen centre. A touch
 * that begins on the collider grabs the wheel. Each frame the angle swept since the last frame is
 * added to `angle`, which is clamped to ±maxSteer and applied as a Z rotation. When the wheel is
 * released, or the game is lost, won or paused, `angle` eases back to zero. While the wheel is
 * held, MyGameManager.SliderTouchIsActive is set false; once released it is set true again.
 */
using UnityEngine;

public class PanCtrl : MonoBehaviour {

    /// <summary>
    /// Steering limit in degrees each way; 360 allows one full turn either side.
    /// </summary>
    public int maxSteer=360;
    /// <summary>
    /// Return speed in degrees per second of unscaled time; from 360 at 50 the wheel takes 7.2
    /// seconds to centre.
    /// </summary>
    public float backSpeed=50.0f;
    /// <summary>
    /// Accumulated wheel angle, kept unwrapped so it can pass 180 and reach ±maxSteer, unlike the
    /// transform's Euler angles.
    /// </summary>
    public float angle = 0.0f;
    private float nowAngle = 0.0f;

    /// <summary>
    /// Screen-pixel position of the wheel centre, measured once in Start.
    /// </summary>
    private Vector2 panCenter;
    /// <summary>
    /// Finger offset from panCenter this frame; sPoint holds last frame's offset, and the turn each
    /// frame is the angle between the two.
    /// </summary>
    private Vector2 cPoint;
    private Vector2 sPoint;
    public Camera UIcamera;
    private bool isTouch = false;
    /// <summary>
    /// The grabbing finger is tracked by fingerId because a touch's index in Input can change
    /// between frames.
    /// </summary>
    private int fId;
    private Touch nowTouch;

    private tk2dSprite sprite;
    // Use this for initialization
    private int touchIndex = -1;
    void Start () {

        // Converted to screen pixels so it can be subtracted from Touch.position.
        Vector3 v = UIcamera.WorldToScreenPoint(this.transform.position);
        panCenter.Set(v.x, v.y);
        sprite=this.GetComponent<tk2dSprite>();
        sprite.color=new Color(1,1,1,0.6f);
    }
	
	// Update is called once per frame
	void Update () {
        if (MyGameManager.GetInstance().isLose || MyGameManager.GetInstance().isPause || MyGameManager.GetInstance().isWin) {
            // Unscaled time lets the wheel return even while timeScale is 0 under the pause, lose
            // and win panels.
            angle = Mathf.MoveTowards(angle, 0, Time.unscaledDeltaTime * backSpeed);
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
            // The wheel is let go, as a touch that ends meanwhile is not seen below.
            isTouch = false;
            sprite.color = new Color(1, 1, 1, 0.6f);
            return;
        }
        // Only a touch in its Began phase whose ray hits this object's own collider can grab the
        // wheel.
        if (!isTouch)
        {
            RaycastHit hit;
            Ray uiRay;
            bool isHit = false;
            Touch t;
            for (int i = 0; i < Input.touchCount; i++)
            {
                t = Input.GetTouch(i);
                uiRay = UIcamera.ScreenPointToRay(t.position);
                isHit = GetComponent<Collider>().Raycast(uiRay, out hit, 100000000);
                if (isHit && t.phase == TouchPhase.Began)
                {
                    isTouch = true;
                    sprite.color = new Color(1, 1, 1, 1);
                    fId = t.fingerId;
                    nowTouch = t;
                    touchIndex = i;
                    cPoint.Set(nowTouch.position.x, nowTouch.position.y);
                    cPoint = cPoint - panCenter;
                    // Starting sPoint at the grab point makes the first drag frame turn from where
                    // the finger landed, with no jump.
                    sPoint = cPoint;
                    break;
                }
            }
        }
        else
        {
            Touch t;
            for (int i = 0; i < Input.touchCount; i++)
            {
                t = Input.GetTouch(i);
                // Release happens only when the grabbing finger itself ends or is cancelled; other
                // fingers are ignored.
                if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) && t.fingerId == fId)
                {
                    isTouch = false;
                    sprite.color = new Color(1, 1, 1, 0.6f);
                    break;
                }                   
            }
        }

        if (isTouch)
        {
            foreach (Touch t in Input.touches)
            {
                if (t.fingerId == fId)
                {
                    cPoint = t.position;
                }

            }

            cPoint = cPoint - panCenter;
            int dir = 0;
            // The turn direction comes from the signed difference of the new and old points' angles,
            // which does not jump where a point crosses the vertical line. The step size comes from
            // Vector2.Angle, which has no sign.
            float cPointAngle = Mathf.Atan2(cPoint.y, cPoint.x) * Mathf.Rad2Deg;
            float sPointAngle = Mathf.Atan2(sPoint.y, sPoint.x) * Mathf.Rad2Deg;
            // Example: sPoint at 170° and cPoint at -170° give a DeltaAngle of +20, so dir is 1
            // (counter-clockwise), even though the raw difference is -340.
            if (Mathf.DeltaAngle(sPointAngle, cPointAngle) > 0)
            {
                dir = 1;
            }
            else {
                dir = -1;
            }

            // Vector2.Angle returns 0 to 180. Offsets (1,0) then (0,1) give 90 with dir 1, so
            // angle grows by 90.
            nowAngle = dir * Vector2.Angle(cPoint, sPoint);
            angle = angle + nowAngle;
            nowAngle = 0;
            sPoint = cPoint;

            if (angle > maxSteer)
            {
                angle = maxSteer;
            }
            if (angle < -maxSteer)
            {
                angle = -maxSteer;
            }
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
            // Turned off for every frame the wheel is held.
            MyGameManager.GetInstance().SliderTouchIsActive = false;
        }
        else {
            // Only positive values or values at or below -1 move. A value between -1 and 0 has a
            // ceiling of 0 and stays where it is.
            if (Mathf.Ceil(angle) > 0)
            {
                angle = Mathf.MoveTowards(angle, 0, Time.unscaledDeltaTime * backSpeed);
            }
            if (Mathf.Ceil(angle) < 0) {
                angle = Mathf.MoveTowards(angle, 0, Time.unscaledDeltaTime * backSpeed);
            }
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
            MyGameManager.GetInstance().SliderTouchIsActive=true;
        }
  
        }
}
