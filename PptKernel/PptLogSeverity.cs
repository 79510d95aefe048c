namespace Quarovan.PipingPermeabilityTool.PptKernel.Domain
{
    /// <summary>
    /// The severity of a <see cref="PptLogMessage"/>.
    /// </summary>
    public enum PptLogSeverity
    {
        None,
        Info,
        Warning,
        Error
    }
}
