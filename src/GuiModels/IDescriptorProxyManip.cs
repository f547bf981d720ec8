namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The owner's side of a descriptor proxy: announcing that the value or the candidates behind
    /// it have changed.
    /// </summary>
    public interface IDescriptorProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }
}
