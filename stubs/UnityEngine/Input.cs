// Stand-in for the Unity engine's camera, screen and touch input (not the engine): an orthographic
// camera of half-height 5 on a 540 x 960 portrait screen, and the one finger the example holds.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => Frame.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float pixelsPerUnit => Screen.height / (2 * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3((position.x - transform.position.x) * pixelsPerUnit + Screen.width / 2f,
                (position.y - transform.position.y) * pixelsPerUnit + Screen.height / 2f, position.z - transform.position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - Screen.width / 2f) / pixelsPerUnit + transform.position.x,
                (position.y - Screen.height / 2f) / pixelsPerUnit + transform.position.y, position.z + transform.position.z);
        }
    }

    public static class Screen
    {
        public static int width => 540;
        public static int height => 960;
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        public static int touchCount => Frame.finger == null ? 0 : 1;

        public static Touch GetTouch(int index) => new Touch { position = Frame.finger.Value };
    }
}
