namespace MELTAZA.ELNOREN.Forms
{
    /// <summary>
    /// The result of validating an editor's controls. The parts use two names for each of the
    /// three results: ValidData/OK, Warning/Missing (an optional value left out) and
    /// Error/Invalid (a required value left out or a value out of range).
    /// </summary>
    public enum ValidStatus
    {
        ValidData,
        OK = ValidData,
        Warning,
        Missing = Warning,
        Error,
        Invalid = Error
    }
}
