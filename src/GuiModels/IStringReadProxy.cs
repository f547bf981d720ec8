namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// What a read-only string label shows.
    /// </summary>
    public interface IStringReadProxy
    {
        string GetValue();
    }
}
