// Stand-in for Unity's UI widgets: not Unity. Each holds the value a user sees and sets.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Object
    {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
    }

    public class InputField : Object
    {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
    }

    public class Button : Object
    {
    }

    public class Slider : Object
    {
        /// <summary>
        /// Not clamped, unlike Unity's Slider, which keeps value within minValue and maxValue, 0 to
        /// 1 by default.
        /// </summary>
        public float value { get; set; }
    }

    public class Toggle : Object
    {
        public bool isOn { get; set; }
    }

    public class Dropdown : Object
    {
        public int value { get; set; }
        internal readonly List<string> options = new List<string>();

        public void ClearOptions()
        {
            options.Clear();
        }

        public void AddOptions(List<string> options)
        {
            this.options.AddRange(options);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Object
    {
        public string text { get; set; } = "";
    }

    public class TMP_Dropdown : UnityEngine.Object
    {
        public int value { get; set; }
    }

    public abstract class TMP_InputValidator : UnityEngine.ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
