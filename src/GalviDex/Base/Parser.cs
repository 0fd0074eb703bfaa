using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace GalviDex.Base
{
    public enum ArgumentType
    {
        AtMostOnce
    }

    /// <summary>
    /// Marks a public field of a WTAppArguments class as the switch -ShortName:value (or
    /// -FieldName:value).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ArgumentAttribute : Attribute
    {
        public ArgumentAttribute(ArgumentType type)
        {
            Type = type;
        }

        public ArgumentType Type { get; }
        public string ShortName { get; set; }
        public string HelpText { get; set; }
        public object DefaultValue { get; set; }
    }

    /// <summary>
    /// Base of an application's command line switches.
    /// </summary>
    public class WTAppArguments
    {
    }

    public static class Parser
    {
        private static readonly Regex Switch = new Regex(@"^[-/](?<name>[A-Za-z]\w*)(:(?<value>.*))?$");

        /// <summary>
        /// Fills destination's [Argument] fields from switches such as -m:TD or -p:path. An
        /// argument that is not a switch continues the previous switch's value after a space, so
        /// an unquoted path with spaces stays whole. Fields not given get their DefaultValue.
        /// An unknown or repeated switch is reported on the error output and false is returned.
        /// </summary>
        public static bool ParseArguments_withSpaces(string[] args, object destination)
        {
            var fields = destination.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Select(f => new { Field = f, Attr = f.GetCustomAttribute<ArgumentAttribute>() })
                .Where(f => f.Attr != null).ToList();
            var values = new Dictionary<FieldInfo, List<string>>();
            List<string> current = null;

            foreach (var arg in args)
            {
                var match = Switch.Match(arg);
                if (!match.Success)
                {
                    if (current == null || current.Count == 0)
                        return Report($"Unrecognized command line argument '{arg}'");
                    current[current.Count - 1] += " " + arg;
                    continue;
                }
                var name = match.Groups["name"].Value;
                var field = fields.FirstOrDefault(f => string.Equals(f.Attr.ShortName, name, StringComparison.OrdinalIgnoreCase)
                                                    || string.Equals(f.Field.Name, name, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                    return Report($"Unrecognized command line argument '{arg}'");
                if (!values.TryGetValue(field.Field, out current))
                    values[field.Field] = current = new List<string>();
                else
                    return Report($"Duplicate '{name}' argument");
                current.Add(match.Groups["value"].Value);
            }

            foreach (var f in fields)
            {
                if (values.TryGetValue(f.Field, out var given))
                    f.Field.SetValue(destination, Convert.ChangeType(given[0], f.Field.FieldType));
                else
                    f.Field.SetValue(destination, f.Attr.DefaultValue);
            }
            return true;
        }

        private static bool Report(string message)
        {
            Console.Error.WriteLine(message);
            return false;
        }
    }
}
