// A plain stand-in for the few parts of TextMesh Pro that the game's scripts call; it draws nothing.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text
    {
        public string text = "";
        public Color color;
        public float fontSize;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
