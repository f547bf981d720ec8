namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A set of styles of graph grid.
    /// </summary>
    public class GraphGridStyleSetting : ICloneable
    {
        #region --- constructor -----------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphGridStyleSetting"/> class.
        /// </summary>
        public GraphGridStyleSetting()
        {
            // DO NOTHING.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphGridStyleSetting"/> class
        /// from a speciffied instance.
        /// </summary>
        /// <param name="x">
        /// A specified instance to copy.
        /// </param>
        private GraphGridStyleSetting(GraphGridStyleSetting x)
        {
            // DO NOTHING.
        }
        #endregion

        #region --- property - open -------------------------------------------
        /// <summary>
        /// Gets a pen to render tickline.
        /// </summary>
        /// <value>
        /// An pen instance.
        /// </value>
        public Pen TickPen
        {
            // A new pen is not created here. Every setting returns the shared pen from
            // GraphicTraitsController, so callers must not dispose or change it.
            get
            {
                return GraphicTraitsController.Singleton.Grid;
            }
        }

        /// <summary>
        /// Gets a origin pen to render tickline.
        /// </summary>
        /// <value>
        /// An pen instance.
        /// </value>
        public Pen OriginPen
        {
            get
            {
                // The origin line uses the shared axis pen, so changes to the global traits show
                // up on every grid.
                return GraphicTraitsController.Singleton.Axis;
            }
        }
        #endregion

        #region --- method - open ---------------------------------------------
        /// <summary>
        /// Creates a copied instance of this object.
        /// </summary>
        /// <returns>
        /// The created copy.
        /// </returns>
        public virtual object Clone()
        {
            // The copy holds no state of its own, because the pens are read from the shared
            // controller each time.
            return new GraphGridStyleSetting(this);
        }
        #endregion
    }
}
