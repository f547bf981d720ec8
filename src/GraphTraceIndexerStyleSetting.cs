/*
 * Supplies the drawing style for a trace indexer: a fixed diameter of 10 and the stock chartreuse
 * pen, plus a number format and digit count. The format and digit count are read from the shared
 * GraphicTraitsController singleton on every access, so they follow later changes there. The class
 * holds no instance state, which is why the copy constructor copies nothing.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest 
{
    public class GraphTraceIndexerStyleSetting : ICloneable
    {
        public GraphTraceIndexerStyleSetting() : base() { }

        private GraphTraceIndexerStyleSetting(GraphTraceIndexerStyleSetting x)
            : base()
        {
        }

        public float Diameter
        {
            get
            {
                return 10.0F;
            }
        }

        public Pen Pen
        {
            get
            {
                return Pens.Chartreuse;
            }
        }

        public NumberDisplayFormat Format
        {
            get
            {
                return GraphicTraitsController.Singleton.MonitorFormat;
            }
        }

        public int Digits
        {
            get
            {
                return GraphicTraitsController.Singleton.MonitorDigits;
            }
        }

        #region ICloneable メンバ

        public virtual object Clone()
        {
            return new GraphTraceIndexerStyleSetting(this);
        }

        #endregion
    }
}
