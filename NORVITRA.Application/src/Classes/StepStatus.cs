namespace NORVITRA.Application.Classes
{
  /// <summary>
  /// State of a wizard step. The wizard sets Failed and StepStatusToBrushConverter reads Failure: both name
  /// the same value.
  /// </summary>
  public enum StepStatus
  {
    Pending,
    Success,
    Failed,
    Failure = Failed
  }
}
