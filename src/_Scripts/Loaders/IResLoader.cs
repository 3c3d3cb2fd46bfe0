/*
 * Resource loader with a blocking Load, and an async load whose state is read through Progress,
 * IsDone and Resource.
 */
using UnityEngine;

public interface IResLoader
{
    object Load (string path, System.Type type);
    void LoadAsync (string path, System.Type type);

    float Progress { get; }
    bool IsDone { get; }
    object Resource { get; }
    string Path { get; }
}
