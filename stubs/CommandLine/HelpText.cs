// Stand-in for the Command Line Parser Library's 1.9 API (no registry here serves that line):
// only the members that LanbeDex calls.
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CommandLine.Text
{
    public class HelpText
    {
        private readonly StringBuilder text = new StringBuilder();

        /// <summary>
        /// The usage text: the errors of the options' last parse, through onError, then every
        /// option with its short and long name and its help text.
        /// </summary>
        public static HelpText AutoBuild(object options, Action<HelpText> onError)
        {
            var help = new HelpText();
            if (Parser.Errors.GetOrCreateValue(options).Count > 0)
            {
                onError(help);
            }

            help.text.AppendLine("Options:");
            foreach (var option in options.GetType().GetProperties().Select(p => p.GetCustomAttribute<OptionAttribute>()).Where(o => o != null))
            {
                string shortName = option.ShortName == '\0' ? "" : "-" + option.ShortName + ",";
                help.text.AppendLine(string.Format("  {0,-4}--{1,-14}{2}", shortName, option.LongName, option.HelpText));
            }

            help.text.AppendLine(string.Format("  {0,-4}--{1,-14}{2}", "", "help", "Display this help screen."));
            return help;
        }

        /// <summary>
        /// Adds the errors of the options' last parse to the text.
        /// </summary>
        public static void DefaultParsingErrorsHandler(object options, HelpText current)
        {
            current.text.AppendLine("ERROR(S):");
            foreach (string error in Parser.Errors.GetOrCreateValue(options))
            {
                current.text.AppendLine("  " + error);
            }

            current.text.AppendLine();
        }

        public override string ToString()
        {
            return text.ToString();
        }

        public static implicit operator string(HelpText help)
        {
            return help.ToString();
        }
    }
}
