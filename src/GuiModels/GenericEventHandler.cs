namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// An event handler whose sender and data types are both given.
    /// </summary>
    public delegate void GenericEventHandler<TSender, TArgs>(TSender sender, TArgs args);
}
