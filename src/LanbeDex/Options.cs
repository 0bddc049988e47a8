using CommandLine;
using CommandLine.Text;
using System;
using System.Collections.Generic;

namespace LanbeDex
{
    /// <summary>
    /// The Command Line Parser Library fills these properties. It rejects options sharing a
    /// MutuallyExclusiveSet name when they are given together. Hue, saturation, brightness and
    /// kelvin stay strings so Program can convert them itself, for example brightness given as
    /// '50%'.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Lists bulbs found on network.
        /// </summary>
        [Option('l', "list", Required = false, MutuallyExclusiveSet = "ListSet", HelpText = "List all bulbs found. Can only be run on its own.")]
        public bool List { get; set; }

        /// <summary>
        /// Polls for bulbs every 5 seconds.
        /// </summary>
        [Option('p', "poll", Required = false, MutuallyExclusiveSet = "ListSet", HelpText = "Poll for bulbs every 5 seconds.")]
        public bool Poll { get; set; }

        /// <summary>
        /// Gets specific bulbs listed on the command line.
        /// </summary>
        [OptionList('n', "name", Separator = ',', Required = false, HelpText = "Select bulb(s) by name. Multiple bulbs can be separated by commas.")]
        public IList<string> Bulbs { get; set; }

        /// <summary>
        /// Sets hue level of a bulb.
        /// </summary>
        [Option('h', "hue", Required = false, MutuallyExclusiveSet = "PowerSet", HelpText = "Set a bulb(s) hue between 0 and 65525.")]
        public string Hue { get; set; }

        /// <summary>
        /// Sets saturation level of a bulb.
        /// </summary>
        [Option('s', "saturation", Required = false, HelpText = "Set a bulb(s) saturation between 0 and 65525.")]
        public string Saturation { get; set; }

        /// <summary>
        /// Sets the brightness level of the bulb.
        /// </summary>
        [Option('b', "brightness", Required = false, HelpText = "Set a bulb(s) brightness between 0 and 65525 or as a percentage e.g. 50%")]
        public string Brightness { get; set; }

        /// <summary>
        /// Sets the color temperature of the bulb.
        /// </summary>
        [Option('k', "kelvin", Required = false, HelpText = "Set a bulb(s) kelvin between 2500 and 10000.")]
        public string Kelvin { get; set; }

        /// <summary>
        /// Sets the transition time.
        /// </summary>
        [Option('t', "transition", Required = false, HelpText = "Set a bulb(s) transition to the set color in milliseconds.")]
        public UInt32 Transition { get; set; }

        /// <summary>
        /// Sets the color in rgb format.
        /// </summary>
        [Option("rgb", Required = false, MutuallyExclusiveSet = "ColorSet", HelpText = "Set a bulb(s) RGB Color separated by commas - r,g,b.")]
        public string RGB { get; set; }

        /// <summary>
        /// Shares ColorSet with --rgb, so only one of the two may be given. Program checks Colour
        /// before RGB.
        /// </summary>
        [Option('c', "colour", Required = false, MutuallyExclusiveSet = "ColorSet", HelpText = "Set a bulb(s) to a System.Drawing Color e.g. AliceBlue.")]
        public string Colour { get; set; }

        /// <summary>
        /// [HelpOption] makes the parser call this for --help and after parse errors. The default
        /// handler adds the error list to the usage text.
        /// </summary>
        [HelpOption]
        public string GetUsage()
        {
            return HelpText.AutoBuild(this, (HelpText current) => HelpText.DefaultParsingErrorsHandler(this, current));
        }
    }
}
