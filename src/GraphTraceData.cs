/*
 * Stores a trace as a list of steps, each step an immutable copy of the samples received for it.
 * Trace writes a sample copy at the incoming step index, adding empty steps for any gaps before
 * it. ClearAfter trims the steps that follow an index.
 */
using System;
using System.Collections.Generic;

using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphTraceData : IGraphTraceData
    {
        private List<GraphTraceStepData> steps;
        public GraphTraceData()
        {
            this.steps = new List<GraphTraceStepData>();
        }
        public GraphTraceData(Sample<double, double>[][] traces)
        {
            this.steps = new List<GraphTraceStepData>();
            foreach (Sample<double, double>[] trace in traces)
            {
                this.steps.Add(new GraphTraceStepData(trace));
            }
        }
        public GraphTraceStepData this[int index]
        {
            get { return this.steps[index]; }
        }
        public int Count
        {
            get { return this.steps.Count; }
        }
        public void Trace(ITrace<double, double> trace)
        {
            int stepIndex = trace.StepIndex;
            // Example: with 2 steps and StepIndex 4, this loop adds empty steps 2, 3 and 4, and
            // step 4 is then replaced. A negative index skips the loop and fails at the indexer.
            for (int i = this.steps.Count; i <= stepIndex; ++i)
            {
                this.steps.Add(new GraphTraceStepData());
            }
            this.steps[stepIndex] = new GraphTraceStepData(GetSamples(trace));
        }
        public void Clear()
        {
            this.steps.Clear();
        }
        public void ClearAfter(int index)
        {
            // Keeps steps 0 through index. With 5 steps and index 1, steps 2 to 4 are removed. An
            // index of -1 clears everything, and an index of Count-1 or more removes nothing.
            int next = index + 1;
            if ((-1 < next) && (next < this.steps.Count))
            {
                this.steps.RemoveRange(next, this.steps.Count - next);
            }
        }

        private static Sample<double, double>[] GetSamples(ITrace<double, double> trace)
        {
            // Each X and Y pair is copied into a new Sample, so the stored step does not hold the
            // trace's own sample objects.
            Sample<double, double>[] samples = new Sample<double, double>[trace.Count];
            for (int i = 0; i < samples.Length; ++i)
            {
                ISample<double, double> sample = trace[i];
                samples[i] = new Sample<double, double>(sample.X, sample.Y);
            }
            return samples;
        }
    }
}
