// Stands in for the instrument's I-V curve tracer: its settings and the runs it makes on the simulated device.
using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// A run makes passes; a pass steps the secondary sweep, and at each secondary step forces
    /// the primary sweep point by point with the bias channels held, measuring every channel.
    /// Trace hands out the current step's curve after each point (a few milliseconds apart) with
    /// the range of the run's readings so far, and
    /// the end of the run after the last pass or after Cancel or Abort. Each finished (or stopped)
    /// pass goes as a track to the tracker and the recorder.
    /// </summary>
    internal class IvTracer : IIvTracer<double, double>
    {
        private const int PointPause = 3;        // ms per point
        private const double Settling = 2e-5;    // s, time constant of an output change
        private const int SamplingPoints = 201;

        private readonly IOptions options;
        private readonly TraceTracker tracker = new TraceTracker();
        private readonly TraceRecorder recorder;
        private readonly TraceExposure exposure = new TraceExposure();
        private readonly StopCondition stopCondition = new StopCondition();
        private readonly ArithmeticSetting arithmetics = new ArithmeticSetting();
        private byte[] samplingTraits = new byte[0];
        private bool samplingEnabled;

        private volatile bool stopping;
        private int passesLeft;
        private bool done = true;
        private Plan plan;
        private int step, point;
        private List<Sample<double, double>> samples;
        private List<ExtendedSample<IQualifiedDouble>> rows;
        private List<ExtendedSample<IQualifiedDouble>[]> steps;
        private double x0, x1, y0, y1;

        /// <summary>The recorder is the instrument's, so it is handed in and outlives a change of configuration.</summary>
        public IvTracer(IOptions options, TraceRecorder recorder)
        {
            this.options = options;
            this.recorder = recorder;
            Configuration = new ChannelConfiguration(this);
            Detached = new ChannelAssignment(Configuration, new Descriptor(), ChannelAssignment.Constant);
            PrimaryCommon = new SweepCommonSetting(31, 1001);
            SecondaryCommon = new SweepCommonSetting(5, 128);
            PrimarySetting = new SweepSetting(this, true);
            SecondarySetting = new SweepSetting(this, false);
            CommonSetting = new CommonSetting(this);
            Scope = new TracerScope(this);
            SamplingAddress = new KeyValuePair<int, int>(-1, -1);
            SamplingTimes = new double[0];
        }

        public ChannelConfiguration Configuration { get; private set; }
        public ChannelAssignment Detached { get; private set; }
        public SweepCommonSetting PrimaryCommon { get; private set; }
        public SweepCommonSetting SecondaryCommon { get; private set; }
        public SweepSetting PrimarySetting { get; private set; }
        public SweepSetting SecondarySetting { get; private set; }
        public CommonSetting CommonSetting { get; private set; }
        public TracerScope Scope { get; private set; }
        public KeyValuePair<int, int> SamplingAddress { get; private set; }
        public double[] SamplingTimes { get; private set; }

        public List<ChannelAssignment> BiasChannels
        {
            get { return Configuration.FindAll(x => x.Function.Name == ChannelAssignment.Constant); }
        }

        /// <summary>The data names with their units: each channel's voltage and current, then the operations in use.</summary>
        public List<KeyValuePair<string, PhysicalUnit>> Columns()
        {
            List<KeyValuePair<string, PhysicalUnit>> columns = new List<KeyValuePair<string, PhysicalUnit>>();
            for (int i = 0; i < Configuration.Count; i++)
            {
                columns.Add(new KeyValuePair<string, PhysicalUnit>(Configuration[i].VName, PhysicalUnit.Voltage));
                columns.Add(new KeyValuePair<string, PhysicalUnit>(Configuration[i].IName, PhysicalUnit.Current));
            }
            foreach (ArithmeticBinomialOperation operation in arithmetics.InUse())
            {
                columns.Add(new KeyValuePair<string, PhysicalUnit>(operation.ID, operation.Unit));
            }
            return columns;
        }

        /// <summary>
        /// Tracks measured with other data than the datum's would be shown under its names: the
        /// tracker drops them, and the recorder its last track if so.
        /// </summary>
        public void KeepTracksOf(Sample<IDescriptor, IDescriptor> datum)
        {
            Sample<string, string> names = new Sample<string, string>(datum.X.Name, datum.Y.Name);
            tracker.Keep(names);
            recorder.Keep(names);
        }

        #region Settings

        public ISmuChannelConfiguration ChannelConfiguration { get { return Configuration; } }
        public ISmuPrimarySweepSetting PrimarySweep { get { return PrimarySetting; } }
        public ISmuSecondarySweepSetting SecondarySweep { get { return SecondarySetting; } }
        public ISmuBiasSetting Bias { get { return new BiasSetting(this); } }
        public ISmuCommonSetting Common { get { return CommonSetting; } }
        public IScopeSetting<double, double> ScopeSetting { get { return Scope; } }
        public IStopCondition<double, double> StopCondition { get { return stopCondition; } }
        public ITraceRecorder Recorder { get { return recorder; } }
        public ITraceExposure Exposure { get { return exposure; } }
        public IArithmeticOperationSetting Arithmetics { get { return arithmetics; } }
        public ITraceTracker Tracker { get { return tracker; } }

        public IRetrievalSetting RetrievalSetting
        {
            get { return (plan ?? new Plan(this)).Retrieval; }
        }

        public IList<KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>>> QueryArithmeticSamplers()
        {
            List<KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>>> list = new List<KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>>>();
            foreach (ArithmeticBinomialOperation operation in arithmetics.InUse())
            {
                list.Add(new KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>>(operation, new ArithmeticSampler(this, operation)));
            }
            return list;
        }

        public void StoreDirectSamplingTraits(byte[] traits)
        {
            samplingTraits = (byte[])traits.Clone();
        }

        public byte[] RecallDirectSamplingTraits()
        {
            return (byte[])samplingTraits.Clone();
        }

        public void EnableDirectSampling()
        {
            samplingEnabled = true;
        }

        public void DisableDirectSampling()
        {
            samplingEnabled = false;
        }

        #endregion

        #region Runs

        public void PresetFiniteCirculation(int count)
        {
            Preset(count);
        }

        public void PresetInfiniteCirculation()
        {
            Preset(-1);
        }

        public void Cancel()
        {
            stopping = true;
        }

        public void Abort()
        {
            stopping = true;
        }

        public ITrace<double, double> Trace()
        {
            if (stopping && !done)
            {
                // A stopped pass keeps what it measured.
                if (plan != null && (steps.Count > 0 || rows.Count > 0))
                {
                    steps.Add(rows.ToArray());
                    Store();
                }
                done = true;
            }
            if (done)
            {
                return SweepTrace.End;
            }
            if (plan == null)
            {
                Begin();
            }

            Thread.Sleep(PointPause);
            Force[] forces = plan.Forces(step, point);
            double[,] readings = Instrument.Measure(forces);
            if (samplingEnabled && step == plan.ArmedStep && point == plan.ArmedPoint)
            {
                Sample(forces);
            }

            IQualifiedDouble[] row = plan.Row(readings);
            double x = row[0].Value, y = row[1].Value;
            samples.Add(new Sample<double, double>(x, y));
            rows.Add(new ExtendedSample<IQualifiedDouble>(plan.AcquireAll ? row : new IQualifiedDouble[] { row[0], row[1] }));
            if (!double.IsNaN(x)) { x0 = Math.Min(x0, x); x1 = Math.Max(x1, x); }
            if (!double.IsNaN(y)) { y0 = Math.Min(y0, y); y1 = Math.Max(y1, y); }
            ITrace<double, double> trace = new SweepTrace(samples.ToArray(), step, SweepTrace.Bounds(x0, y0, x1, y1));

            point++;
            if (point == plan.Points || stopCondition.Contains(x, y))
            {
                steps.Add(rows.ToArray());
                samples = new List<Sample<double, double>>();
                rows = new List<ExtendedSample<IQualifiedDouble>>();
                point = 0;
                step++;
                if (step == plan.Steps)
                {
                    Store();
                    plan = null;
                    if (passesLeft > 0 && --passesLeft == 0)
                    {
                        done = true;
                    }
                }
            }
            return trace;
        }

        private void Preset(int passes)
        {
            passesLeft = passes;
            plan = null;
            done = false;
            stopping = false;
            // The range shown is the readings' own: it starts empty and widens with each reading of the run.
            x0 = y0 = double.MaxValue;
            x1 = y1 = double.MinValue;
        }

        private void Begin()
        {
            plan = new Plan(this);
            step = point = 0;
            samples = new List<Sample<double, double>>();
            rows = new List<ExtendedSample<IQualifiedDouble>>();
            steps = new List<ExtendedSample<IQualifiedDouble>[]>();
        }

        private void Store()
        {
            TraceTrackKey key = new TraceTrackKey(new Sample<string, string>(plan.Names[0], plan.Names[1]));
            if (plan.AcquireAll)
            {
                for (int i = 2; i < plan.Names.Count; i++)
                {
                    key.Keys.Add(plan.Names[i]);
                }
            }
            KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track = new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(key, steps.ToArray());
            tracker.Track(track);
            recorder.Record(track);
        }

        /// <summary>
        /// Samples every enabled channel over the window around the armed point: the outputs
        /// follow the sweep timing (steps, pulses) and settle exponentially, and the device gives
        /// each moment's voltages and currents.
        /// </summary>
        private void Sample(Force[] forces)
        {
            CommonDirectSampling window = CommonSetting.Sampling;
            double period = CommonSetting.Period;
            double[] times = new double[SamplingPoints];
            double[][] v = new double[Instrument.Channels][], i = new double[Instrument.Channels][];
            for (int k = 0; k < Instrument.Channels; k++)
            {
                v[k] = new double[SamplingPoints];
                i[k] = new double[SamplingPoints];
            }
            for (int n = 0; n < SamplingPoints; n++)
            {
                double t = window.Delay.Value + window.Duration.Value * n / (SamplingPoints - 1);
                times[n] = t;
                int q = point + (int)Math.Floor(t / period);
                double within = t - Math.Floor(t / period) * period;
                Force[] now = (Force[])forces.Clone();
                foreach (ChannelAssignment channel in plan.Channels)
                {
                    int c = channel.Index;
                    double target = q < 0 ? 0 : plan.Forces(step, Math.Min(q, plan.Points - 1))[c].Value;
                    double before = q - 1 < 0 ? 0 : plan.Forces(step, Math.Min(q - 1, plan.Points - 1))[c].Value;
                    if (channel.Pulsed)
                    {
                        double start = channel.Pulse.PulseDelay.Value, width = channel.Pulse.Duration.Value, rest = channel.Pulse.PulseBase.Value;
                        now[c].Value = rest + (target - rest) * (Rise(within - start) - Rise(within - start - width));
                    }
                    else
                    {
                        now[c].Value = target + (before - target) * Math.Exp(-within / Settling);
                    }
                }
                double[,] readings = Instrument.Measure(now);
                for (int k = 0; k < Instrument.Channels; k++)
                {
                    v[k][n] = readings[k, 0];
                    i[k][n] = readings[k, 1];
                }
            }
            foreach (ChannelAssignment channel in plan.Channels)
            {
                if (channel.Sampling.Enabled)
                {
                    channel.Sampling.SamplingBuffer.Fill(times, v[channel.Index], i[channel.Index]);
                }
            }
            SamplingTimes = times;
            SamplingAddress = new KeyValuePair<int, int>(step, point);
        }

        private static double Rise(double time)
        {
            return time < 0 ? 0 : 1 - Math.Exp(-time / Settling);
        }

        #endregion

        /// <summary>
        /// The settings of one pass, taken when it begins.
        /// </summary>
        private class Plan
        {
            private readonly IvTracer tracer;
            private readonly ChannelAssignment primary, secondary;
            private readonly List<ArithmeticBinomialOperation> operations;
            private readonly int sweep, division, alignment, gain;

            public Plan(IvTracer tracer)
            {
                this.tracer = tracer;
                Channels = tracer.Configuration.FindAll(x => true);
                primary = tracer.PrimarySetting.Assignment;
                secondary = tracer.SecondarySetting.Assignment;
                operations = tracer.arithmetics.InUse();
                alignment = (int)tracer.PrimaryCommon.StepCount.Value;
                gain = (int)tracer.PrimaryCommon.InterlacingCount.Value;
                division = tracer.PrimaryCommon.DoubleSweep ? 2 : 1;
                sweep = (alignment - 1) * gain + 1;
                Points = sweep * division;
                Steps = secondary == null ? 1 : (int)tracer.SecondaryCommon.StepCount.Value;
                Retrieval = new RetrievalSetting(division, alignment, gain, Steps);

                Sample<IDescriptor, IDescriptor> datum = tracer.Scope.Datum;
                Names = new List<string> { datum.X.Name, datum.Y.Name };
                foreach (KeyValuePair<string, PhysicalUnit> column in tracer.Columns())
                {
                    if (column.Key != datum.X.Name && column.Key != datum.Y.Name)
                    {
                        Names.Add(column.Key);
                    }
                }
                bool? all = tracer.CommonSetting.AcquireAllData;
                AcquireAll = all ?? tracer.options.TracerTestOptions.AcquireAllDataAsDefault;

                CommonDirectSampling window = tracer.CommonSetting.Sampling;
                ArmedStep = Math.Min((int)window.ArmingEventCount.Value, Steps) - 1;
                ArmedPoint = Math.Min((int)window.ArmingStepCount.Value, Points) - 1;
            }

            public List<ChannelAssignment> Channels { get; private set; }
            public int Points { get; private set; }
            public int Steps { get; private set; }
            public RetrievalSetting Retrieval { get; private set; }
            public List<string> Names { get; private set; }
            public bool AcquireAll { get; private set; }
            public int ArmedStep { get; private set; }
            public int ArmedPoint { get; private set; }

            /// <summary>What each channel forces at a point of a step; unused channels are open.</summary>
            public Force[] Forces(int step, int point)
            {
                if (primary == null)
                {
                    throw new InvalidOperationException("No channel sweeps as VAR1: assign the primary sweep function to a channel.");
                }
                Force[] forces = new Force[Instrument.Channels];
                for (int k = 0; k < forces.Length; k++)
                {
                    forces[k] = Force.Open;
                }
                foreach (ChannelAssignment channel in Channels)
                {
                    Force f = new Force { Current = channel.ForcesCurrent, PowerCompliance = double.NaN };
                    if (channel == primary)
                    {
                        int u = point < sweep ? point : Points - 1 - point;
                        f.Value = channel.PrimaryFunction.At(u, sweep) * (tracer.PrimaryCommon.Reversed ? -1 : 1);
                        f.Compliance = channel.PrimaryFunction.Compliance.Value;
                        f.PowerCompliance = channel.PrimaryFunction.PowerCompliance.Value;
                    }
                    else if (channel == secondary)
                    {
                        f.Value = channel.SecondaryFunction.At(step, Steps);
                        f.Compliance = channel.SecondaryFunction.Compliance.Value;
                        f.PowerCompliance = channel.SecondaryFunction.PowerCompliance.Value;
                    }
                    else
                    {
                        f.Value = channel.BiasFunction.Source.Value;
                        f.Compliance = channel.BiasFunction.Compliance.Value;
                    }
                    forces[channel.Index] = f;
                }
                return forces;
            }

            /// <summary>The readings in the order of Names: the datum first, then the other columns.</summary>
            public IQualifiedDouble[] Row(double[,] readings)
            {
                Dictionary<string, double> values = new Dictionary<string, double>();
                foreach (ChannelAssignment channel in Channels)
                {
                    values[channel.VName] = readings[channel.Index, 0];
                    values[channel.IName] = readings[channel.Index, 1];
                }
                foreach (ArithmeticBinomialOperation operation in operations)
                {
                    values[operation.ID] = ArithmeticSetting.Compute(operation, name => values.ContainsKey(name) ? values[name] : double.NaN);
                }
                IQualifiedDouble[] row = new IQualifiedDouble[Names.Count];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = Quantities.Reading(values.ContainsKey(Names[i]) ? values[Names[i]] : double.NaN);
                }
                return row;
            }
        }
    }
}
