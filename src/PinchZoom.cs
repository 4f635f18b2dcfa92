/*
 * Moves a map camera from touch input: a two-finger pinch changes its orthographic size within
 * limits, a one-finger drag pans it over the x–z plane, and every frame its position is clamped to
 * a fixed rectangle. Awake reads mapCamera, so it must be assigned first.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour {
    public float screenScale;
    public float perspectiveZoomSpeed = 0.5f;
    public float orthoZoomSpeed = 0.5f;          // The rate of change of the orthographic size in orthographic mode.
    public float minZoom = 7;
    /// <summary>
    /// Replaced in Awake by the camera's starting orthographic size, the largest size pinching
    /// allows.
    /// </summary>
    private float maxZoom = 1;
    public Camera mapCamera;
    RectTransform rect;

    private Vector3 mouseStartPos;

 
void Awake()
    {
        screenScale = Screen.width;
        rect = GetComponent<RectTransform>();
        maxZoom = mapCamera.orthographicSize;
    }

    void Update()
    {
        
        
            
        if (Input.touchCount == 2)
        {

            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);




            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Positive when the fingers close: 200 pixels apart last frame and 180 now gives 20,
            // which at speed 0.5 adds 10 to the size, zooming out.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            Vector2 position = rect.anchoredPosition / transform.localScale.x;


            mapCamera.orthographicSize += (deltaMagnitudeDiff * orthoZoomSpeed);

            if (mapCamera.orthographicSize > maxZoom)
            {
                mapCamera.orthographicSize = maxZoom;
            }

            else if (mapCamera.orthographicSize < minZoom)
            {
                mapCamera.orthographicSize = minZoom;
            }


            rect.anchoredPosition = position * transform.localScale.x;

        }
        else if (Input.touchCount == 1)
        {

            Touch touchZero = Input.GetTouch(0);
            var touchDelta = touchZero.deltaPosition;
           
            // Drags move the camera less when zoomed in: with size 5 and maxZoom 10 the delta is
            // halved.
            touchDelta *= mapCamera.orthographicSize / maxZoom;
            // Screen x moves along world x and screen y along world z, both opposite the finger's
            // motion.
            mapCamera.transform.position -= new Vector3(touchDelta.x, 0, touchDelta.y);

        }

        // Runs whatever the touch count, holding x within -500 to 500 and, below, z within -300 to
        // 300.
        if (mapCamera.transform.position.x > 500)
        {
            mapCamera.transform.position = new Vector3(500, mapCamera.transform.position.y, mapCamera.transform.position.z);
        }

        if (mapCamera.transform.position.x < -500)
        {
            mapCamera.transform.position = new Vector3(-500, mapCamera.transform.position.y, mapCamera.transform.position.z);
        }

        if (mapCamera.transform.position.z > 300)
        {
            mapCamera.transform.position = new Vector3(mapCamera.transform.position.x, mapCamera.transform.position.y, 300);
        }

        if (mapCamera.transform.position.z < -300)
        {
            mapCamera.transform.position = new Vector3(mapCamera.transform.position.x, mapCamera.transform.position.y, -300);
        }
    }

}
