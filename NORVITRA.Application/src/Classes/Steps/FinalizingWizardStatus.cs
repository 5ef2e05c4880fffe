namespace NORVITRA.Application.Classes.Steps
{
  /// <summary>
  /// Progress of sending the report, shown on the sending step. Preparing is the default (zero).
  /// </summary>
  public enum FinalizingWizardStatus
  {
    Preparing,
    CompressingData,
    Connecting,
    TransferringData,
    Error,
    FailToSubmit,
    Done
  }
}
