// Stand-in for the Unity engine, not the engine: immediate-mode GUI; drawing prints, and a button takes the click the host posted.
namespace UnityEngine
{
    public class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Host.print("GUI.DrawTexture " + image.name);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.print("GUI.Label " + text);
        }

        // true when the posted click falls inside position as matrix scales it; the click is then used up
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (Host.click == null) return false;
            float x = (Host.click.Value.x - matrix.m03) / matrix.m00;
            float y = (Host.click.Value.y - matrix.m13) / matrix.m11;
            if (x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height) return false;
            Host.click = null;
            return true;
        }
    }
}
