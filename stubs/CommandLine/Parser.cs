// Stand-in for the Command Line Parser Library's 1.9 API (no registry here serves that line):
// only the members that LanbeDex calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CommandLine
{
    public class Parser
    {
        public static readonly Parser Default = new Parser();

        /// <summary>
        /// The errors of each options object's last parse, read by the help text.
        /// </summary>
        internal static readonly ConditionalWeakTable<object, List<string>> Errors = new ConditionalWeakTable<object, List<string>>();

        /// <summary>
        /// Fills the options' properties from the arguments. On --help or any error, writes the
        /// text of the [HelpOption] method to standard error and returns false.
        /// </summary>
        public bool ParseArguments(string[] args, object options)
        {
            var errors = new List<string>();
            Errors.AddOrUpdate(options, errors);
            var given = new List<OptionAttribute>();
            bool help = false;

            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                string value = null;
                if (name == "--help")
                {
                    help = true;
                    continue;
                }

                if (name.StartsWith("--") && name.Contains("="))
                {
                    value = name.Substring(name.IndexOf('=') + 1);
                    name = name.Substring(0, name.IndexOf('='));
                }

                var property = options.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<OptionAttribute>() is OptionAttribute o && (name == "--" + o.LongName || name == "-" + o.ShortName));
                if (property == null)
                {
                    errors.Add("Unknown option '" + name + "'.");
                    continue;
                }

                var option = property.GetCustomAttribute<OptionAttribute>();
                given.Add(option);
                if (property.PropertyType == typeof(bool))
                {
                    property.SetValue(options, true);
                    continue;
                }

                if (value == null && i + 1 == args.Length)
                {
                    errors.Add("Option '" + name + "' needs a value.");
                    continue;
                }

                value = value ?? args[++i];
                try
                {
                    property.SetValue(options, option is OptionListAttribute list ? value.Split(list.Separator).ToList() : Convert.ChangeType(value, property.PropertyType));
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    errors.Add("Option '" + name + "' can't take '" + value + "': " + e.Message);
                }
            }

            foreach (var set in given.Where(o => o.MutuallyExclusiveSet != null).GroupBy(o => o.MutuallyExclusiveSet).Where(g => g.Count() > 1))
            {
                errors.Add("Options " + string.Join(", ", set.Select(o => "--" + o.LongName)) + " can't be given together.");
            }

            // Required is never checked, so leaving out a required option is no error in this
            // stub, unlike the library, which fails the parse and reports the missing option.
            if (!help && errors.Count == 0)
            {
                return true;
            }

            var usage = options.GetType().GetMethods().First(m => m.GetCustomAttribute<HelpOptionAttribute>() != null);
            Console.Error.WriteLine(usage.Invoke(options, null));
            return false;
        }
    }
}
