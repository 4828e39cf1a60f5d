/*
 * Stand-in for Unity's UI components (not Unity's code): a Text's string and size, an Image's fill
 * and sprite, and a Button, which the scripts only show and hide.
 */
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Sprite sprite;
    }

    public class Button : Behaviour { }
}
