/*
 * Cloud save contract: Init reports a bool result through a callback, and Save writes string data
 * under a file name.
 */
using System;
using UnityEngine;

public interface ICloudClient {
    void Init (Action<bool> callback);
    void Save (string file, string data);
}
