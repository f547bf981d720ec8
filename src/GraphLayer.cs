/*
 * Base class for graph layers. A layer has no direct access to the drawing surface. Its owner
 * passes delegates for creating a Graphics, bracketing an invalidation and reading or setting the
 * cursor, and each layer method simply invokes one of them. Render and Process are the extension
 * points for subclasses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public abstract class GraphLayer : IGraphLayer
    {
        public delegate Graphics CreateGraphicsMethod();

        public delegate void BeginInvalidateMethod(object invalidater);

        public delegate void EndInvalidateMethod(object invalidater, Rectangle clip);
        
        public delegate Cursor GetCursorMethod();
        
        public delegate void SetCursorMethod(Cursor cursor);


        public GraphLayer(
            CreateGraphicsMethod createGraphics,
            BeginInvalidateMethod beginInvalidate,
            EndInvalidateMethod endInvalidate,
            GetCursorMethod getCursor,
            SetCursorMethod setCursor
            )
        {
            // All five delegates are required, so none of the members that invoke them can hit a
            // null delegate.
            if (createGraphics == null || beginInvalidate == null || endInvalidate == null ||
                getCursor == null || setCursor == null) {
                    throw new ArgumentNullException();
            }


            // The clip starts as an empty rectangle at the origin until Clip is set.
            this.clip = new Rectangle();
            this.createGraphics = createGraphics;
            this.beginInvalidate = beginInvalidate;
            this.endInvalidate = endInvalidate;
            this.getCursor = getCursor;
            this.setCursor = setCursor;
        }


        public System.Drawing.Rectangle Clip { get { return this.clip; } set { this.clip = value; } }


        /// <summary>
        /// No cursor is stored here; get and set go straight to the owner's delegates.
        /// </summary>
        public System.Windows.Forms.Cursor Cursor {
            get {
                return this.getCursor.Invoke();
            }
            set {
                this.setCursor.Invoke(value);
            }
        }


        public Graphics CreateGraphics()
        {
            return this.createGraphics.Invoke();
        }


        /// <summary>
        /// Passes this layer as the invalidater so the owner can tell which layer started and ended
        /// the invalidation.
        /// </summary>
        public void BeginInvalidate() {
            this.beginInvalidate.Invoke(this);
        }


        public void EndInvalidate(Rectangle clip) {
            this.endInvalidate.Invoke(this, clip);
        }


        /// <summary>
        /// The default draws nothing.
        /// </summary>
        public virtual void Render(Graphics graphics) {
        }


        /// <summary>
        /// The default returns false for every mouse event.
        /// </summary>
        public virtual bool Process(MouseTrackedEventArgs args) {
            return false;
        }


        private static void Fallback(object sender, GraphLayerInvalidatedEventArgs args) {
        }


        #region member variable

        private Rectangle clip;
        private CreateGraphicsMethod createGraphics;
        private BeginInvalidateMethod beginInvalidate;
        private EndInvalidateMethod endInvalidate;
        private GetCursorMethod getCursor;
        private SetCursorMethod setCursor;

        #endregion
    }
}
