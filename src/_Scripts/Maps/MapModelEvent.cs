/*
 * Map event kinds and map part states. Enabled is the zero default.
 */
using UnityEngine;

public enum MapModelEventType
{
    MapPartChange
}

public enum MapPartType
{
    Enabled,
    Locked,
    Unknown
}
