namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Values of ParamEditSortEventArgs.Direction. Ascending moves the selected item up, to a
    /// lower index; Descending moves it down, to a higher index.
    /// </summary>
    public static class SortDirection
    {
        public const int Ascending = 1;
        public const int Descending = -1;
    }
}
