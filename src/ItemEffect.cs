/*
 * Declares three effect values a caller can choose: Pulsing, Fade or None.
 */
using UnityEngine;
using UnityEngine.UI;

public enum ItemEffect
{
    Pulsing,
    Fade,
    None
}
