/// <summary>
/// Pooled job contract bound to a BuildProxy. Actors take, abandon and run jobs by long id, and
/// tasks are set by int id.
/// </summary>
public interface IJobParser : IPoolInstance
{
    void Init (BuildProxy proxy);
    bool HasAnyValidJob (long actorId);
    void UpdateJobState ();
    void TakeJob (long actorId);
    void AbandonJob (long actorId);
    void ExecuteJobTask (long actorId);
    void SetJobTask (int id);
    JobType GetJobType ();
    void ClearJobTask ();
}
