/*
 * Contract for a UI panel with a display GameObject, a layer sort value and an optional bound
 * animation. It is initialised with a Type, opened with optional object arguments, and closed with
 * a flag that picks destroy. IComparable lets lists of panels be sorted without a separate
 * comparer.
 */
using System;
using UnityEngine;

public interface IPanel : IComparable<IPanel>
{
    GameObject DisplayObject { get; set; }
    bool IsInit { get; set; }
    int LayerSort { get; set; }
    bool IsPlayingUiAnimation { get; set; }
    void BindAnimation(IUIAnimation animation);
    void Init(Type uiType);
    void ResetLayout();
    void Open(object[] arg = null);
    void Close(bool isDestroy);
    void Show();
    void Hide();
    GameObject GetElm(string name);
    void PlayCloseAnimation(bool isDestroy);
    void PlayOpenAnimation();
    void StopPanelAnimation(bool isDestroy);
    string GetPrefabName();
    bool IsLockCamera { get; }
    bool IsPauseTime { get; }
    void Dispose();
}
