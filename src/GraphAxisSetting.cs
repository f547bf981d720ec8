/*
 * Pairs an axis datum definition with an AxisSetting created alongside it.
 */
using System;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphAxisSetting
    {
        public GraphAxisSetting(AxisDatumDefinition definition) {
            if (definition == null) {
                throw new ArgumentNullException();
            }

            this.definition = definition;

            this.setting = new AxisSetting();
        }


        public AxisDatumDefinition Definition { get { return this.definition; } }


        public AxisSetting Setting { get { return this.setting; } }


        /// <summary>
        /// Replaces only the definition and keeps the existing AxisSetting. It returns this so
        /// calls can be chained, and a null definition throws.
        /// </summary>
        public GraphAxisSetting Assign(AxisDatumDefinition definition)
        {
            this.definition = Typesafe.ThrowForNull<AxisDatumDefinition>(definition);


            return this;
        }


        #region member variable

        private AxisDatumDefinition definition;
        private AxisSetting setting;

        #endregion
    }
}
