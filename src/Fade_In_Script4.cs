using UnityEngine;

/// <summary>
/// Same fade as Fade_In_Script1, enabled by PlayerCtrl at missions 4 to 8.
/// </summary>
public class Fade_In_Script4 : Fade_In_Script1 {
}
