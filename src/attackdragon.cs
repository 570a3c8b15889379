/*
 * Declares two empty components, attackdragon and dragon, which add no behaviour.
 */
using UnityEngine;

public class attackdragon : MonoBehaviour {
}

public class dragon : MonoBehaviour {
}
