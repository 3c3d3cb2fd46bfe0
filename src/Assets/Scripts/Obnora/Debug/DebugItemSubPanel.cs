/*
 * One row of the debug list: a button whose label and click action are supplied each time it is
 * opened. Hide drops the action, so a hidden row that is reused does nothing until it is opened
 * again.
 */
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// 调试按钮项View
/// </summary>
	public class DebugItemSubPanel : SubPanel
	{
        private Text m_Text;
        private Action m_Callback;

		protected override void Init()
		{
            base.Init();
            m_Text = this.opLogicBase.GetComponent<Text>("ElmBtnText");
		}

        public override void Open(params object[] arg)
        {
            // Expects a string label in arg[0] and an Action in arg[1]. Other types throw
            // InvalidCastException, and fewer than two items throw IndexOutOfRangeException.
            this.m_Text.text = (string)arg[0];
            this.m_Callback = (Action)arg[1];
            base.Open(arg);
        }

        private void ClickHandler(PointerEventData eData)
        {
            // A null action makes the click a no-op, which is the state after Hide.
            if (m_Callback != null)
            {
                this.m_Callback();
            }
        }

        protected override void AddEvent()
        {
            base.AddEvent();
            UIEventListener.Get(this.DisplayObject, "Click_MapDown").onClick = ClickHandler;
            
        }

        protected override void RemoveEvent()
        {
            UIEventListener.Get(this.DisplayObject, "Click_MapDown").onClick = null;
            base.RemoveEvent();
        }

        public override void Hide()
        {
            this.m_Callback = null;
            base.Hide();
        }

    }
