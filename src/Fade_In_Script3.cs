using UnityEngine;

/// <summary>
/// Same fade as Fade_In_Script1, enabled by PlayerCtrl at mission 3.
/// </summary>
public class Fade_In_Script3 : Fade_In_Script1 {
}
