using UnityEngine;

public class bloodyscreen : MonoBehaviour {
public RectTransform me;

void Start () {
// Rect is a struct, so setting height on this copy leaves the RectTransform unchanged.
Rect rect = me.rect;
rect.height = Screen.height;
}
}
