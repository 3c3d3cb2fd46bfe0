/*
 * HUD element that can be moved under a new parent Transform or destroyed.
 */
using UnityEngine;

public interface IHUDElm
{
    void Destroy ();
    void SetParent (Transform parent);
}
