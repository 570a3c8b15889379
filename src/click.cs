/*
 * Component whose Start and myclick are empty, so calling myclick does nothing.
 */
using UnityEngine;

public class click : MonoBehaviour {
void Start () {

}

public void myclick()
{

}
}
