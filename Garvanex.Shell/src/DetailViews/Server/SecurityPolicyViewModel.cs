/*
 * Edits a central server's user password and login policy as a validated, change-tracked page view
 * model. Load clones the server resource and takes the first Policies object from the response. It
 * copies that object's user-policy values into eight tracked fields, then calls UpdateState and
 * ResetChanges. Rules registered in the constructor bound each value and require the minimum
 * length to cover the sum of the four character-class minimums. Save writes the fields back into
 * the stored Policies object and adds it to the update request, but only when a Policies object is
 * held and the passed resource is not the stored clone.
 */
using System;
using System.Linq;

using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

#pragma warning disable 618
namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Represents view model of the server security policy page.
    /// </summary>
    public class SecurityPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Private fields

        /// <summary>
        /// Each tracked field backs one policy property. Load assigns these fields directly instead
        /// of going through the property setters.
        /// </summary>
        [TrackChanges]
        int _maximumNumberOfSimultanousConnectionsPerLogin;

        [TrackChanges]
        int _minimumNumberOfDigits;

        [TrackChanges]
        int _minimumNumberOfLowercaseLetters;

        [TrackChanges]
        int _minimumNumberOfSymbols;

        [TrackChanges]
        int _minimumNumberOfUppercaseLetters;

        [TrackChanges]
        int _minimumPasswordLength;

        [TrackChanges]
        int _passwordExpirationPeriod;

        [TrackChanges]
        int _numberOfPreviousPasswordsToRemember;

 	    /// <summary>
 	    /// Taken from the most recent Load response that was not null. It becomes null when such a
 	    /// response holds no Policies object. A null response leaves it unchanged. While it is
 	    /// null, Save writes nothing and HasPolicies is false.
 	    /// </summary>
 	    CentralServer.Policies _policies;

 	    /// <summary>
 	    /// Holds a clone of the server passed to Load. Save compares its argument against this
 	    /// clone by reference to decide whether to skip.
 	    /// </summary>
 	    CentralServer.Server _resource;

        #endregion
       
        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of <see cref="SecurityPolicyViewModel"/> class.
        /// </summary>
        public SecurityPolicyViewModel()
        {
            // The bounds appear both in each predicate and in the message arguments, so change
            // them together.
            AddValidationRule(() => MinimumPasswordLength, () => this, x => x.MinimumPasswordLength.IsInRange(0, 64), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfSymbols, () => this, x => x.MinimumNumberOfSymbols.IsInRange(0, 64), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfUppercaseLetters, () => this, x => x.MinimumNumberOfUppercaseLetters.IsInRange(0, 64), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfLowercaseLetters, () => this, x => x.MinimumNumberOfLowercaseLetters.IsInRange(0, 64), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfDigits, () => this, x => x.MinimumNumberOfDigits.IsInRange(0, 64), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            // This cross-field check adds up the four class minimums. For example, symbols 2,
            // uppercase 2, lowercase 2 and digits 3 sum to 9, so a length of 8 fails and 9 passes.
            // Because of the doubled braces, the message keeps a literal {FieldName} token.
            AddValidationRule(() => MinimumPasswordLength, () => this, x => x.MinimumPasswordLength >= x.MinimumNumberOfSymbols + x.MinimumNumberOfUppercaseLetters + x.MinimumNumberOfLowercaseLetters + x.MinimumNumberOfDigits, x => string.Format("'{{FieldName}}' value is too small."));
            AddValidationRule(() => PasswordExpirationPeriod, () => this, x => x.PasswordExpirationPeriod.IsInRange(0, 366), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 366));
            AddValidationRule(() => NumberOfPreviousPasswordsToRemember, () => this, x => x.NumberOfPreviousPasswordsToRemember.IsInRange(0, 5), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 5));
            // The upper bound here is 64 * 1024, which is 65536.
            AddValidationRule(() => MaximumNumberOfSimultanousConnectionsPerLogin, () => this, x => x.MaximumNumberOfSimultanousConnectionsPerLogin.IsInRange(0, 64*1024), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64 * 1024));
        }
        
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the minimum password length.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MinimumPasswordLength
        {
            get { return _minimumPasswordLength; }
            set { SetField2(ref _minimumPasswordLength, value); }
        }

        /// <summary>
        /// The constructor validates this against the range 0 to 5.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int NumberOfPreviousPasswordsToRemember
        {
            get {  return _numberOfPreviousPasswordsToRemember;}
            set { SetField2(ref _numberOfPreviousPasswordsToRemember, value); }
        }

        /// <summary>
        /// The constructor validates this against the range 0 to 366.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int PasswordExpirationPeriod
        {
            get { return _passwordExpirationPeriod; }
            set { SetField2(ref _passwordExpirationPeriod, value); }
        }

        /// <summary>
        /// Gets or sets the minimum number of symbols.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfSymbols
        {
            get { return _minimumNumberOfSymbols; }
            set { SetField2(ref _minimumNumberOfSymbols, value); }
        }

        /// <summary>
        /// Gets or sets the minimum number of uppercase letters.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfUppercaseLetters
        {
            get { return _minimumNumberOfUppercaseLetters; }
            set { SetField2(ref _minimumNumberOfUppercaseLetters, value); }
        }

        /// <summary>
        /// Gets or sets the minimum number of lowercase letters.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfLowercaseLetters
        {
            get { return _minimumNumberOfLowercaseLetters; }
            set { SetField2(ref _minimumNumberOfLowercaseLetters, value); }
        }

        /// <summary>
        /// Gets or sets the maximum number of simultanous connections per login.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MaximumNumberOfSimultanousConnectionsPerLogin
        {
            get { return _maximumNumberOfSimultanousConnectionsPerLogin; }
            // Unlike the other setters, this one calls SetProperty2 with the property name as a
            // string. Renaming the property means updating that string too.
            set { SetProperty2(ref _maximumNumberOfSimultanousConnectionsPerLogin, value, "MaximumNumberOfSimultanousConnectionsPerLogin"); }
        }

        /// <summary>
        /// Gets or sets the minimum number of digits.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfDigits
        {
            get { return _minimumNumberOfDigits; }
            set { SetField2(ref _minimumNumberOfDigits, value); }
        }

        /// <summary>
        /// Becomes true once a Load response has supplied a Policies object.
        /// </summary>
        public bool HasPolicies { get { return _policies != null; } }

        #endregion

        #region Public methods

        /// <summary>
        /// Loads data from the ICSObject and fill view-model properties.
        /// </summary>
        /// <param name="resource">Central server ICSObject instance.</param>
        /// <param name="response">Central server response containing additional objects.</param>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // The cast assumes resource implements ICloneable and that its clone is a
            // CentralServer.Server; if either is not so, the cast throws. Because a clone is kept,
            // the caller's original instance never matches _resource by reference.
            _resource = (CentralServer.Server)((ICloneable)resource).Clone();

            if(response != null)
            _policies = response.GetCsObjects<CentralServer.Policies>().FirstOrDefault();

            // With no policies, the fields keep their previous values, which are zero before any
            // successful load.
            if (_policies != null)
            {
                var userPolicies = _policies.GetUserPolicies();
                _minimumPasswordLength = userPolicies.MinPasswordLength;
                _passwordExpirationPeriod = userPolicies.PasswordExpirationPeriod;
                _minimumNumberOfSymbols = userPolicies.MinSymbolsInPassword;
                _minimumNumberOfDigits = userPolicies.MinDigitsInPassword;
                _minimumNumberOfLowercaseLetters = userPolicies.MinLowercaseLettersInPassword;
                _minimumNumberOfUppercaseLetters = userPolicies.MinUppercaseLettersInPassword;
                _maximumNumberOfSimultanousConnectionsPerLogin = userPolicies.NumberOfMultipleLogins;
                _numberOfPreviousPasswordsToRemember = userPolicies.NumberPreviousPasswordsToRemember;
            }

            // These calls run after the fields have been assigned directly, with the tracked
            // setters bypassed.
            UpdateState();
            ResetChanges();
        }

        /// <summary>
        /// Saves data from the view-model to central server ICSObject instance.
        /// </summary>
        /// <param name="resource">Central server ICSObject instance.</param>
        /// <param name="request">Request.</param>
        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            // If the caller passes back the exact clone held from Load, Save returns without
            // touching policies or the request.
            if (ReferenceEquals(resource, _resource))
            { 
                // No need to save same resource
                return;
            }

            if (_policies != null)
            {
                // The values go onto the object returned by GetUserPolicies, which is then handed
                // back through SetUserPolicies. This way the edits reach _policies whether or not
                // that object is a copy.
                var userPolicies = _policies.GetUserPolicies();
                userPolicies.MinPasswordLength = _minimumPasswordLength;
                userPolicies.PasswordExpirationPeriod = _passwordExpirationPeriod;
                userPolicies.MinSymbolsInPassword = _minimumNumberOfSymbols;
                userPolicies.MinDigitsInPassword = _minimumNumberOfDigits;
                userPolicies.MinLowercaseLettersInPassword = _minimumNumberOfLowercaseLetters;
                userPolicies.MinUppercaseLettersInPassword = _minimumNumberOfUppercaseLetters;
                userPolicies.NumberOfMultipleLogins = _maximumNumberOfSimultanousConnectionsPerLogin;
                userPolicies.NumberPreviousPasswordsToRemember = _numberOfPreviousPasswordsToRemember;

                _policies.SetUserPolicies(userPolicies);

                // The whole Policies object is queued as one update entry. The request is only
                // used inside this branch, so a null request matters only when policies are
                // present.
                request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
            }
        }

        /// <summary>
        /// Explicit interface implementation that exposes the base class validation result through
        /// IGarvanexPageViewModel.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid => base.IsValid;

        #endregion
    }
}
#pragma warning restore 618
