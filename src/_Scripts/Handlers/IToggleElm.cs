/// <summary>
/// Toggle element with a single read-write selection flag.
/// </summary>
public interface IToggleElm
{
    bool IsSelect { get; set; }
}
