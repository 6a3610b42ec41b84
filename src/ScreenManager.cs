/*
 * Lazily builds one shared object holding the main camera's visible world rectangle, measured 10
 * units in front of the camera.
 */
using UnityEngine;

public class ScreenManager  {

    private static ScreenManager instance;
    public Rect screenRect;

    public static ScreenManager Instance {
        get {
            // The first access runs the constructor, so Camera.main must exist at that moment.
            if (instance == null) {
                instance = new ScreenManager();
            }

            return instance;
        }
    }
    public ScreenManager() {
        var min = Camera.main.ViewportToWorldPoint(Vector3.zero + Vector3.forward * 10);
        var max = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, 0) + Vector3.forward * 10);
        // The origin is the bottom-left corner moved back 0.5 on each axis; width and height are
        // the full view span.
        screenRect.x = min.x - 0.5f;
        screenRect.y = min.y-0.5f;
        screenRect.width = (max - min).x;
        screenRect.height = (max - min).y;
    }
}
