// Stands in for Unity's UI module: only what src/ calls.
namespace UnityEngine.UI;

public class Image : Component { public RectTransform rectTransform = new(); }
public class Text : Component { public string text; }
