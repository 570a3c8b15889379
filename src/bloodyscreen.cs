/*
 * On start, stretches the me rect vertically to the screen height in pixels, keeping its current
 * anchors.
 */
using UnityEngine;

public class bloodyscreen : MonoBehaviour {
public RectTransform me;

void Start () {
me.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, Screen.height);
}
}
