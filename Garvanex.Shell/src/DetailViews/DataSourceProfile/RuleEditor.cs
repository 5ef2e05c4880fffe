/*
 * Edits one rule in a profile configuration: its text, its case sensitivity and its regex flag,
 * for a fixed rule type set at construction. GetRule turns this state into a Rule whose flags
 * combine the type with IgnoreCase and RegExp, and SetRule reads those flags back. Reset returns
 * to the regex default given to the constructor. Text, case sensitivity and the regex flag are
 * marked for change tracking; whether the regex flag may be toggled is not.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;

    using Garvanex.Infrastructure.Bindings;

    using CentralServer;

    public class RuleEditor : ChangeableViewModel
    {
        public string Text
        {
            get
            {
                return _text;
            }

            set
            {
                SetProperty2(ref _text, value, "Text");
            }
        }

        public bool IsCaseSensitive
        {
            get
            {
                return _isCaseSensitive;
            }

            set
            {
                SetProperty2(ref _isCaseSensitive, value, "IsCaseSensitive");
            }
        }

        public bool IsRegExp
        {
            get
            {
                return _isRegExp;
            }

            set
            {
                SetProperty2(ref _isRegExp, value, "IsRegExp");
            }
        }

        public bool IsRegExpFlagChangeAllowed
        {
            get
            {
                return _isRegExpFlagChangeAllowed;
            }

            set
            {
                SetProperty2(ref _isRegExpFlagChangeAllowed, value, "IsRegExpFlagChangeAllowed");
            }
        }

        public RuleEditor(PosConfigRuleFlags type, bool isRegExp, bool allowRegExpFlagChange)
        {
            _type = type;
            _isRegExpDefault = isRegExp;
            // The fields are set directly, so no property notifications fire during construction.
            _isRegExpFlagChangeAllowed = allowRegExpFlagChange;

            _isRegExp = _isRegExpDefault;

            Validation = ValidationType.AutomaticIdv;
        }

        /// <summary>
        /// Empty or null text means there is no rule, and null is returned. Example: an EndRecord
        /// editor that is not case sensitive and not a regex yields flags EndRecord | IgnoreCase.
        /// </summary>
        public DataSourceProfilePosConfig.Rule GetRule()
        {
            if (string.IsNullOrEmpty(Text))
            {
                return null;
            }

            PosConfigRuleFlags flags = _type;
            // Case sensitivity is stored inverted in the flags: the flag marks ignoring case.
            if (!IsCaseSensitive)
            {
                flags |= PosConfigRuleFlags.IgnoreCase;
            }

            if (IsRegExp)
            {
                flags |= PosConfigRuleFlags.RegExp;
            }

            return new DataSourceProfilePosConfig.Rule
            {
                Flags = flags,
                Text = Text
            };
        }

        public void SetRule(DataSourceProfilePosConfig.Rule rule)
        {
            // Throws when the rule is of another type. The values are assigned through the
            // properties, so change notifications fire for each one.
            if (!rule.Flags.HasFlag(_type))
            {
                throw new InvalidOperationException(string.Format("Rule does not contain {0}", _type));
            }

            IsRegExp = rule.Flags.HasFlag(PosConfigRuleFlags.RegExp);
            IsCaseSensitive = !rule.Flags.HasFlag(PosConfigRuleFlags.IgnoreCase);
            Text = rule.Text;
        }

        /// <summary>
        /// After a reset the rule is not case sensitive and its text is empty, so GetRule returns
        /// null until new text is entered.
        /// </summary>
        public void Reset()
        {
            IsRegExp = _isRegExpDefault;
            IsCaseSensitive = false;
            Text = string.Empty;
        }

        private readonly bool _isRegExpDefault;

        private readonly PosConfigRuleFlags _type;

        [TrackChanges]
        private bool _isCaseSensitive;

        [TrackChanges]
        private bool _isRegExp;

        private bool _isRegExpFlagChangeAllowed;

        [TrackChanges]
        private string _text;
    }
}
