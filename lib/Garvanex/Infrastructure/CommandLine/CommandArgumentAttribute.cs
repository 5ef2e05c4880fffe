using System;

namespace Garvanex.Infrastructure.CommandLine
{
    /// <summary>
    /// The command-line switch (e.g. "/quiet") that stands for an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class CommandArgumentAttribute : Attribute
    {
        public string Argument { get; set; }
    }
}
