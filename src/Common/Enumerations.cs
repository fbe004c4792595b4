namespace LanraTec.Common.Enumerations
{
    /// <summary>The LanraTec programs that open the Settings dialog.</summary>
    public enum Applications
    {
        Desktop,
        Hl7Utility
    }
}
