// Stand-in for the central server client library's PosDataParser: splits POS feed data into lines and
// applies a profile's rules: a StartRecord line opens a transaction (a new DataId), an EndRecord line
// closes it, ExtractId takes the id from the matched text, Save marks lines kept in the record.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CentralServer
{
    public class PosDataParser : IDisposable
    {
        readonly DataSourceProfilePosConfig _config;

        public PosDataParser(DataSourceProfilePosConfig config)
        {
            _config = config ?? new DataSourceProfilePosConfig();
        }

        /// <summary>False (with the reason) when a rule's text cannot be used, e.g. an invalid pattern.</summary>
        public static bool ValidateRule(DataSourceProfilePosConfig.Rule rule, out string message)
        {
            if (rule == null || string.IsNullOrEmpty(rule.Text))
            {
                message = "The rule has no text.";
                return false;
            }
            if (rule.Flags.HasFlag(PosConfigRuleFlags.RegExp))
            {
                try
                {
                    new Regex(rule.Text, Options(rule));
                }
                catch (ArgumentException ex)
                {
                    message = ex.Message;
                    return false;
                }
            }
            message = null;
            return true;
        }

        public IList<PosData> ProcessData(byte[] data)
        {
            Encoding encoding;
            try
            {
                encoding = _config.CharacterSet > 0 ? Encoding.GetEncoding(_config.CharacterSet) : Encoding.UTF8;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException)
            {
                encoding = Encoding.UTF8;
            }
            return ProcessData(data == null ? string.Empty : encoding.GetString(data));
        }

        public IList<PosData> ProcessData(string text)
        {
            var separator = string.IsNullOrEmpty(_config.LineSeparator) ? "\n" : Unescape(_config.LineSeparator);
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Split(new[] { separator }, StringSplitOptions.None);
            var result = new List<PosData>();
            int transaction = 0;
            bool open = false;
            foreach (var line in lines.Select(x => x.TrimEnd('\r')).Where(x => x.Length > 0))
            {
                var flags = PosConfigRuleFlags.None;
                int dataId = open ? transaction : 0;
                foreach (var rule in _config.Rules)
                {
                    Match match;
                    if (!Matches(rule, line, out match))
                        continue;
                    var kind = rule.Flags & (PosConfigRuleFlags.StartRecord | PosConfigRuleFlags.EndRecord | PosConfigRuleFlags.ExtractId | PosConfigRuleFlags.Save);
                    flags |= kind;
                    if (kind.HasFlag(PosConfigRuleFlags.StartRecord))
                    {
                        transaction++;
                        open = true;
                        dataId = transaction;
                    }
                    if (kind.HasFlag(PosConfigRuleFlags.ExtractId) && match != null)
                    {
                        int id;
                        var value = match.Groups.Count > 1 ? match.Groups[1].Value : match.Value;
                        if (int.TryParse(value, out id))
                            dataId = id;
                    }
                }
                result.Add(new PosData { DataId = dataId.ToString(System.Globalization.CultureInfo.InvariantCulture), Flags = flags, Text = line });
                if (flags.HasFlag(PosConfigRuleFlags.EndRecord))
                    open = false;
            }
            return result;
        }

        static bool Matches(DataSourceProfilePosConfig.Rule rule, string line, out Match match)
        {
            match = null;
            if (string.IsNullOrEmpty(rule.Text))
                return false;
            if (rule.Flags.HasFlag(PosConfigRuleFlags.RegExp))
            {
                match = Regex.Match(line, rule.Text, Options(rule));
                return match.Success;
            }
            var comparison = rule.Flags.HasFlag(PosConfigRuleFlags.IgnoreCase) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return line.IndexOf(rule.Text, comparison) >= 0;
        }

        static RegexOptions Options(DataSourceProfilePosConfig.Rule rule)
        {
            return rule.Flags.HasFlag(PosConfigRuleFlags.IgnoreCase) ? RegexOptions.IgnoreCase : RegexOptions.None;
        }

        static string Unescape(string separator)
        {
            return separator.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
        }

        public void Dispose()
        {
        }
    }
}
