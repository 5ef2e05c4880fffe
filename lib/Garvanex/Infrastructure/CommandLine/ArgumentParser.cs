using System;
using System.Collections.Generic;
using System.Reflection;

namespace Garvanex.Infrastructure.CommandLine
{
    /// <summary>
    /// Maps command-line switches to the values of an enum whose fields carry
    /// [CommandArgument(Argument = "/switch")]. Switches are compared without regard to case;
    /// "-switch" is taken as "/switch".
    /// </summary>
    public class ArgumentParser<T> where T : struct
    {
        private readonly Dictionary<string, T> _arguments = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        public ArgumentParser()
        {
            if (!typeof(T).IsEnum) throw new ArgumentException(typeof(T).FullName + " is not an enum");
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                foreach (CommandArgumentAttribute attribute in field.GetCustomAttributes(typeof(CommandArgumentAttribute), false))
                {
                    if (!string.IsNullOrEmpty(attribute.Argument))
                        _arguments[Normalize(attribute.Argument)] = (T)field.GetValue(null);
                }
            }
        }

        /// <summary>
        /// The value of a switch; throws ArgumentException for an unknown one.
        /// </summary>
        public T GetArgument(string argument)
        {
            T value;
            if (TryGetArgument(argument, out value)) return value;
            throw new ArgumentException(string.Format("Unknown command line argument '{0}'", argument), "argument");
        }

        public bool TryGetArgument(string argument, out T value)
        {
            value = default(T);
            return argument != null && _arguments.TryGetValue(Normalize(argument), out value);
        }

        /// <summary>
        /// Takes the token after position <paramref name="index"/> as the current switch's value
        /// and moves the index past it. False when there is no next token or it is a switch.
        /// </summary>
        public bool GetNextArgument(string[] args, ref int index, out string value)
        {
            value = null;
            if (args == null || index + 1 >= args.Length) return false;
            var next = args[index + 1];
            T unused;
            if (TryGetArgument(next, out unused)) return false;
            index++;
            value = next;
            return true;
        }

        private static string Normalize(string argument)
        {
            argument = argument.Trim();
            return argument.StartsWith("-", StringComparison.Ordinal) ? "/" + argument.Substring(1) : argument;
        }
    }
}
