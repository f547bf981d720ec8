namespace Agilent.B1500.GuiModels
{
    public delegate void MouseTrackedEventHandler(object sender, MouseTrackedEventArgs e);
}
