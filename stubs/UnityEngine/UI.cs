/*
 * Stand-in for Unity's UI package (not Unity itself): Image and Text, with only the members that
 * src/ calls. Nothing is drawn.
 */
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float fillAmount { get; set; } = 1;
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}
