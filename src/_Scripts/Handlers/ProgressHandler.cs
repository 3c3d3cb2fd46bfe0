/*
 * Exposes a read-write float Progress. The interface sets no range on it.
 */
using UnityEngine;

public interface IProgressHandler {
    float Progress { get; set; }
}
