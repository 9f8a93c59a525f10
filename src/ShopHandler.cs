using UnityEngine;

/// <summary>
/// Sits beside GameManager, which looks it up in Awake. Nothing calls into it.
/// </summary>
public class ShopHandler : MonoBehaviour {
}
