/*
 * Finds a guide target GameObject by its name string.
 */
using UnityEngine;

public interface IGuideElm
{
    GameObject GetElm (string name);
}
