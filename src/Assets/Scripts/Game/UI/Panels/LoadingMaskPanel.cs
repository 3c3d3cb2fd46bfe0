using UnityEngine.UI;

/// <summary>
/// 加载遮罩: shows the text it is opened with
/// </summary>
public class LoadingMaskPanel : Panel
{
    private Text m_DescText;

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_DescText = opLogicBase.GetComponent<Text>("DescText");
    }

    public override void Open(object[] args = null)
    {
        m_DescText.text = args != null ? (string)args[0] : "";
        base.Open(args);
    }
}
