namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The sign limitation of a value, as the int of the setting's enum: 0 none, 1 positive only,
    /// 2 negative only.
    /// </summary>
    public interface IPolarityProxy
    {
        int LimitationByPolarity { get; set; }
    }
}
