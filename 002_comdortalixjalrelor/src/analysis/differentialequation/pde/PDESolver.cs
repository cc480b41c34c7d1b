namespace com.dortalix.jalrelor.analysis.differentialequation.pde
{
    /// <summary>
    /// A numerical method for a kind of partial differential equation; each solver's solve takes
    /// the kind of equation it handles.
    /// </summary>
    public interface PDESolver
    {
    }
}
