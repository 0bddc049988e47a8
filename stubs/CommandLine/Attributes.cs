// Stand-in for the Command Line Parser Library's 1.9 API (no registry here serves that line):
// only the members that LanbeDex calls.
using System;

namespace CommandLine
{
    /// <summary>
    /// Marks a property that the parser fills from -x value or --long value. A bool is a switch.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionAttribute : Attribute
    {
        public OptionAttribute(char shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public OptionAttribute(string longName)
        {
            LongName = longName;
        }

        public char ShortName { get; }
        public string LongName { get; }
        public bool Required { get; set; }

        /// <summary>
        /// Options that share this name are refused when given together.
        /// </summary>
        public string MutuallyExclusiveSet { get; set; }

        public string HelpText { get; set; }
    }

    /// <summary>
    /// An option whose value is split on Separator into an IList of strings.
    /// </summary>
    public class OptionListAttribute : OptionAttribute
    {
        public OptionListAttribute(char shortName, string longName) : base(shortName, longName)
        {
        }

        public char Separator { get; set; }
    }

    /// <summary>
    /// Marks the method whose text the parser prints on --help and on errors.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class HelpOptionAttribute : Attribute
    {
    }
}
