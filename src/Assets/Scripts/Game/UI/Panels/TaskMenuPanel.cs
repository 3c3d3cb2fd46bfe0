/*
 * Shows the name and description of one in-progress task from TaskModel, or blank text when there
 * is none. Refresh runs on Open and again on each TaskModelEvent.Update received while the events
 * are registered. After filling the text, it resizes the background from the name text's layout
 * offset.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TaskMenuPanel : Panel
{
    private Text m_NameText;
    private Text m_DescText;
    private RectTransform m_RootTransform; 

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_NameText = opLogicBase.GetComponent<Text>("NameText");
        m_DescText = opLogicBase.GetComponent<Text>("DescText");
        m_RootTransform = opLogicBase.GetComponent<RectTransform>("BackgroundImage");
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        Refresh();
    }

    private void Refresh()
    {
        // GetAnyProgressTask can return null. In that case both texts are cleared and the
        // background keeps its previous size.
        TaskVoData taskVo = TaskModel.Instance.GetAnyProgressTask();
        if (taskVo != null)
        {
            m_NameText.text = taskVo.Lo.Name;
            m_DescText.text = taskVo.Lo.Desc;
            UpdateSize();
        }
        else
        {
            m_NameText.text = "";
            m_DescText.text = "";
        }
    }

    private void UpdateSize()
    {
        // Width is fixed at 300, and height is 50 plus the absolute bottom offset of the name text
        // plus 24. For example, an offsetMin.y of -30 gives a 300 x 104 background.
        m_RootTransform.sizeDelta = new Vector2(300 , 50 + Mathf.Abs(m_NameText.rectTransform.offsetMin.y) + 24);
    }

    private void UpdateHandler(IEventListener<TaskModelEvent> target, object args = null)
    {
        Refresh();
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        TaskModel.Instance.AddEventListener(TaskModelEvent.Update, UpdateHandler);
    }

    protected override void RemoveEvent()
    {
        TaskModel.Instance.RemoveEventListener(TaskModelEvent.Update, UpdateHandler);
        base.RemoveEvent();
    }

}
