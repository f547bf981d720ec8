/*
 * Bundles one scope channel's readout: its name, unit, current value, per-division norm, offset,
 * display colour and autoscale flag. The fields are readonly and set only by the constructor. The
 * IQualifiedDouble members are references, though, so the objects they point to can still have
 * their Value changed.
 */
using System;
using System.Drawing;

using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public struct WaveformScopeReadout
    {
        public readonly String Name;
        public readonly PhysicalUnit Unit;
        public readonly IQualifiedDouble Value;
        public readonly IQualifiedDouble Norm;
        public readonly IQualifiedDouble Offset;
        public readonly Color Color;
        public readonly Boolean AutoScale;

        public WaveformScopeReadout(String Name, PhysicalUnit Unit, IQualifiedDouble Value, IQualifiedDouble Norm, IQualifiedDouble Offset, Color Color, Boolean AutoScale)
        {
            this.Name = Name;
            this.Unit = Unit;
            this.Value = Value;
            this.Norm = Norm;
            this.Offset = Offset;
            this.Color = Color;
            this.AutoScale = AutoScale;
        }
    }
}
