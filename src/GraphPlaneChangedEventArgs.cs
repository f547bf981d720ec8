/*
 * Event data carrying the GraphPlaneChangedItem that changed on a graph plane; the item is fixed
 * at construction.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphPlaneChangedEventArgs : EventArgs
    {
        private GraphPlaneChangedItem item;

        public GraphPlaneChangedEventArgs(GraphPlaneChangedItem item)
        {
            this.item = item;
        }

        public GraphPlaneChangedItem Item { get { return this.item; } }
    }
}
