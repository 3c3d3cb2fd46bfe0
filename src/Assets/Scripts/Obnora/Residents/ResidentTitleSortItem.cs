/*
 * A clickable column header for the resident list, showing a title text and a sort arrow whose
 * look follows a TitleSortingType. Open stores the column's TitlePropertyType and a callback, then
 * resets the header to Normal. A click passes the header itself to the callback, so the callback
 * can read PropertyType and SortingType and assign a new SortingType. The SortingType setter is
 * the only place the arrow visibility, rotation and colours change.
 */
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// 角色标题项View
/// </summary>
	public class ResidentTitleSortItem : SubPanel
	{
        /// <summary>
        /// The normal colour is given in 0-255 units divided by 255. The two focus colours are
        /// applied to the text and arrow of an Upper or Lower column.
        /// </summary>
        private static Color TextNormalColor=new Color(100f/255,106/255f,128/255f);
        private static Color TextFocusColor= new Color(0.476f,0.679f,0.451f);
        private static Color ArrowFocusColor= new Color(0.642f,1f,0.608f);

        private Text m_Text;
        private RawImage m_SortArrow;
        private TitlePropertyType m_PropertyType;
        private TitleSortingType m_SortingType;
        private Action<ResidentTitleSortItem> m_Handler;

		protected override void Init()
		{
            base.Init();
            this.m_Text = this.opLogicBase.GetComponent<Text>("TitleText");
            this.m_SortArrow = this.opLogicBase.GetComponent<RawImage>("SortArrow");
            // Assigning through the property rather than the field also hides the arrow and
            // applies the normal colours right after lookup.
            this.SortingType = TitleSortingType.Normal;
		}

        public override void Open(params object[] arg)
        {
            // Arguments are read before base.Open runs. arg[0] must be a TitlePropertyType and
            // arg[1] an Action<ResidentTitleSortItem>.
            this.m_PropertyType = (TitlePropertyType)arg[0];
            this.m_Handler = (Action<ResidentTitleSortItem>)arg[1];
            base.Open(arg);
            // Every Open resets the header to Normal, so a reused header never shows an arrow left
            // over from an earlier sort.
            this.SortingType = TitleSortingType.Normal;
        }

        protected override void AddEvent()
        {
            // The whole header object is the click target.
            UIEventListener.Get(this.DisplayObject, "Click_MapDown").onClick = this.ClickHandler;
        }

        protected override void RemoveEvent()
        {
            UIEventListener.Get(this.DisplayObject, "Click_MapDown").onClick = null;
        }

        private void ClickHandler(PointerEventData pData)
        {
            if (m_Handler != null)
            {
                this.m_Handler(this);
            }
        }

        #region Properties

        public TitleSortingType SortingType
        {
            get
            {
                return this.m_SortingType;
            }
            set
            {
                this.m_SortingType = value;
                // Upper shows the arrow rotated 180 degrees about Z, and Lower shows it unrotated;
                // both use the focus colours. Normal hides the arrow and restores the white arrow
                // and the normal text colour. Any other value only updates the stored field.
                switch (m_SortingType)
                {
                    case TitleSortingType.Normal:
                        this.m_SortArrow.gameObject.SetActive(false);
                        this.m_SortArrow.color = Color.white;
                        this.m_Text.color = TextNormalColor;
                        break;
                    case TitleSortingType.Upper:
                        this.m_SortArrow.gameObject.SetActive(true);
                        this.m_SortArrow.transform.eulerAngles = new Vector3(0, 0, 180);
                        this.m_SortArrow.color = ArrowFocusColor;
                        this.m_Text.color = TextFocusColor;
                        break;
                    case TitleSortingType.Lower:
                        this.m_SortArrow.gameObject.SetActive(true);
                        this.m_SortArrow.transform.eulerAngles = Vector3.zero;
                        this.m_SortArrow.color = ArrowFocusColor;
                        this.m_Text.color = TextFocusColor;
                        break;
                    default:
                        break;
                }
            }
        }

        public TitlePropertyType PropertyType
        {
            get
            {
                return m_PropertyType;
            }
        }

        #endregion
	}
