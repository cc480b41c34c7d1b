namespace com.dortalix.jalrelor.analysis.differentialequation.pde
{
    /// <summary>
    /// A partial differential equation with its domain and its initial and boundary conditions.
    /// </summary>
    public interface PDE
    {
    }
}
