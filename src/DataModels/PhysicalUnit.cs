namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A unit of measure, shown by its symbol ("A", "V", "s", "W", and "" for None). Other
    /// symbols, e.g. a unit typed for a computed value, are kept as given.
    /// </summary>
    public class PhysicalUnit
    {
        private static readonly PhysicalUnit none = new PhysicalUnit("");
        private static readonly PhysicalUnit current = new PhysicalUnit("A");
        private static readonly PhysicalUnit voltage = new PhysicalUnit("V");
        private static readonly PhysicalUnit time = new PhysicalUnit("s");
        private static readonly PhysicalUnit wattage = new PhysicalUnit("W");

        private readonly string symbol;

        private PhysicalUnit(string symbol)
        {
            this.symbol = symbol;
        }

        public static PhysicalUnit None
        {
            get { return none; }
        }

        public static PhysicalUnit Current
        {
            get { return current; }
        }

        public static PhysicalUnit Voltage
        {
            get { return voltage; }
        }

        public static PhysicalUnit Time
        {
            get { return time; }
        }

        public static PhysicalUnit Wattage
        {
            get { return wattage; }
        }

        /// <summary>
        /// The unit with the given symbol; the reverse of ToString.
        /// </summary>
        public static PhysicalUnit Parse(string symbol)
        {
            switch (symbol)
            {
                case "":
                    return none;
                case "A":
                    return current;
                case "V":
                    return voltage;
                case "s":
                    return time;
                case "W":
                    return wattage;
                default:
                    return new PhysicalUnit(symbol);
            }
        }

        public override string ToString()
        {
            return this.symbol;
        }
    }
}
