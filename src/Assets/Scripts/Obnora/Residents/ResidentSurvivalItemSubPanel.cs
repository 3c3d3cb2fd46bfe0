/*
 * One row of the resident list. It shows the sex icon, name, level and five stats of a resident
 * actor, plus a button to view that resident. Open takes a RiskerVo, looks up the ResidentActor
 * with the same Id in MapManager, and copies its values into the texts once; the row does not
 * update itself afterwards. ScrollIndex stripes the rows by alternating the background colour.
 * Clicking the SeeSign object closes ResidentPanel and opens ActorPanel for that resident.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// 角色行项View
/// </summary>
	public class ResidentSurvivalItemSubPanel : SubPanel
	{
        /// <summary>
        /// White with alpha 1/1000, nearly transparent, used as the background of even rows.
        /// </summary>
        private static readonly Color LineColor = new Color(1, 1, 1, 1f / 1000);

        private RiskerVo m_Vo;
        private Image m_Background;
        private RawImage m_MaleIcon;
        private RawImage m_FemaleIcon;
        private GameObject m_SeeGo;
        private Text m_NameText;
        private Text m_LevelText;
        private Text m_EnergyText;
        private Text m_HealthText;
        private Text m_SatiationText;
        private Text m_RecreationText;
        private Text m_HappinessText;

		protected override void Init()
		{
            base.Init();
            // The background Image comes from the row's root object itself, not from a named
            // child.
            this.m_Background = this.DisplayObject.GetComponent<Image>();
            m_MaleIcon = this.opLogicBase.GetComponent<RawImage>("SexMale");
            m_FemaleIcon = this.opLogicBase.GetComponent<RawImage>("SexFemale");
            m_NameText = this.opLogicBase.GetComponent<Text>("NameText");
            m_LevelText = this.opLogicBase.GetComponent<Text>("LevelText");
            m_EnergyText = this.opLogicBase.GetComponent<Text>("EnergyText");
            m_HealthText = this.opLogicBase.GetComponent<Text>("HealthText");
            m_SatiationText = this.opLogicBase.GetComponent<Text>("SatiationText");
            m_RecreationText = this.opLogicBase.GetComponent<Text>("RecreationText");
            m_HappinessText = this.opLogicBase.GetComponent<Text>("HappinessText");
            m_SeeGo = this.opLogicBase.GetGameObject("SeeSign");
		}

        public override void Open(params object[] arg)
        {
            base.Open(arg);
            // The RiskerVo is kept so ClickHandler can later open ActorPanel for its Id.
            this.m_Vo = (RiskerVo)arg[0];
            this.UpdateActorInfo();
        }

        private void UpdateActorInfo()
        {
            ResidentActor actor = Singleton<MapManager>.Instance.GetUnit<ResidentActor>(this.m_Vo.Id);
            // If no actor with this Id exists, every text and icon keeps what it showed from the
            // row's previous use.
            if (actor != null)
            {
                // A value other than MALE or FEMALE leaves both icons as they were.
                switch (actor.ResidentVo.Sex)
                {
                    case Gender.MALE:
                        m_MaleIcon.gameObject.SetActive(true);
                        m_FemaleIcon.gameObject.SetActive(false);
                        break;
                    case Gender.FEMALE:
                        m_MaleIcon.gameObject.SetActive(false);
                        m_FemaleIcon.gameObject.SetActive(true);
                        break;
                    default:
                        break;
                }

                this.m_NameText.text = actor.Name;
                this.m_LevelText.text = actor.Level.ToString();
                this.m_EnergyText.text = actor.ProVo.Energy.ToString();
                this.m_HealthText.text = actor.ProVo.Health.ToString();

                this.m_SatiationText.text = actor.ProVo.Satiation.ToString();
                this.m_RecreationText.text = actor.ProVo.Recreation.ToString();
                this.m_HappinessText.text = actor.ProVo.Happiness.ToString();
            }

        }
        #region Properties

        public override int ScrollIndex
        {
            get
            {
                return this.m_ScrollIndex;
            }
            set
            {
                this.m_ScrollIndex = value;
                // Odd indices get opaque white and even ones get LineColor. For example, indices
                // 0, 1, 2 give faint, white, faint.
                if (this.m_ScrollIndex % 2 > 0)
                {
                    this.m_Background.color = Color.white;
                }
                else
                {
                    this.m_Background.color = LineColor;
                }
            }
        }

        protected override void AddEvent()
        {
            base.AddEvent();
            UIEventListener.Get(this.m_SeeGo, "Click_MapDown").onClick = this.ClickHandler;
        }

        protected override void RemoveEvent()
        {
            base.RemoveEvent();
            UIEventListener.Get(this.m_SeeGo, "Click_MapDown").onClick = null;
        }

        /// <summary>
        /// Closes the resident list first, then opens ActorPanel on the StatePanel layer with the
        /// resident's Id as its argument.
        /// </summary>
        private void ClickHandler(PointerEventData pData)
        {
            Singleton<UIManager>.Instance.Close(typeof(ResidentPanel), false);
            Singleton<UIManager>.Instance.Open(typeof(ActorPanel), LayerType.StatePanel, m_Vo.Id);
        }

        /// <summary>
        /// Reports SeeSign, the same object ClickHandler is attached to, as this row's click
        /// target.
        /// </summary>
        public override GameObject ClickRespondObject
        {
            get
            {
                return this.m_SeeGo;
            }
        }

        #endregion
	}
