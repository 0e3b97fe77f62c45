// Stand-in for the game engine: the immediate-mode GUI, GUI textures and the screen. Nothing is
// drawn; each control is recorded in this frame's list.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture { get; set; }
        public Rect pixelInset { get; set; }

        public bool HitTest(Vector2 screenPosition)
        {
            var place = new Rect(transform.position.x * Screen.width + pixelInset.x,
                transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return place.Contains(screenPosition);
        }
    }

    public record GUIControl(string kind, Rect position, string text);

    public static class GUI
    {
        static readonly List<GUIControl> drawn = new List<GUIControl>();

        public static IReadOnlyList<GUIControl> controls => drawn;

        public static void Box(Rect position, string text)
        {
            drawn.Add(new GUIControl("Box", position, text));
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            // The style argument is ignored here, whereas Unity draws the box with it.
            Box(position, text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            drawn.Add(new GUIControl("Label", position, text));
        }

        // GUI space has y = 0 at the top of the screen, touch space at the bottom.
        public static bool Button(Rect position, Texture image)
        {
            drawn.Add(new GUIControl("Button", position, image?.name));
            return Input.touches.Any(touch => touch.phase == TouchPhase.Began
                && position.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)));
        }

        internal static void Clear()
        {
            drawn.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720 and can be set, unlike Unity, where it is read-only and
        /// comes from the display.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }
}
