namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Runs the measurement and hands out the traces one step at a time.
    /// </summary>
    public interface ITracer<TX, TY>
    {
        ITraceTracker Tracker { get; }
        IRetrievalSetting RetrievalSetting { get; }
        void PresetFiniteCirculation(int count);
        void PresetInfiniteCirculation();
        /// <summary>
        /// Blocks until the next step is measured. A trace with a negative StepIndex or no samples
        /// marks the end of the run.
        /// </summary>
        ITrace<TX, TY> Trace();
        void Cancel();
        void Abort();
    }
}
