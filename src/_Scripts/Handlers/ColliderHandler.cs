/*
 * Collider wrapper exposing an enable flag, its GameObject and a Destroy call.
 */
using UnityEngine;

public interface IColliderHandler
{
    bool Enabled { get; set; }
    GameObject GameObject { get; }
    void Destroy ();
}
