/*
 * Holds the fields of a request form as bindable properties with defaults and validation rules,
 * then turns them into either a FreeFullHdRequestForm object or a multi-line summary. Each setter
 * goes through SetProperty2 with the property's name. The constructor sets the defaults for
 * Country, FieldOfApplication and SubscribeToNewsletter and registers the rules. Country and
 * FieldOfApplication are numeric keys that are resolved to names only when the summary is built.
 */
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using System;
using System.Linq;
using activation;

namespace Garvanex.Wizards.ActivationWizard
{
    public class RequestFormViewModel : ChangeableViewModel
    {

        private string _firstname;
        private string _lastName;
        private string _email;
        private string _phone;
        private int _country;
        private string _city;
        private int _fieldOfApplication;
        private string _company;
        private bool _subscribeToNewsletter;

        public RequestFormViewModel()
        {
            // These defaults are in place before any edit, and GetDisplayText later looks them up,
            // so they must exist in the country list and the application collection.
            _country = 228;
            _fieldOfApplication = 7;
            _subscribeToNewsletter = true;

            // The name and Email rules fail on null, empty or whitespace-only text, while Phone,
            // City and Company get no rule at all.
            AddValidationRule(() => Firstname, () => this, x => !string.IsNullOrWhiteSpace(x.Firstname), x => Garvanex.Wizards.Properties.Resources.RequestFormViewModel_ValidationRule_Firstname_Empty);
            AddValidationRule(() => LastName, () => this, x => !string.IsNullOrWhiteSpace(x.LastName), x => Garvanex.Wizards.Properties.Resources.RequestFormViewModel_ValidationRule_LastName_Empty);
            AddValidationRule(() => Email, () => this, x => !string.IsNullOrWhiteSpace(x.Email), x => Garvanex.Wizards.Properties.Resources.RequestFormViewModel_ValidationRule_Email_Empty);
            // Email has a second, format rule on top of the non-empty one, and each rule reports
            // its own message resource.
            AddValidationRule(() => Email, () => this, x => ValidationHelpers.IsValidEmail(x.Email), x => Garvanex.Wizards.Properties.Resources.RequestFormViewModel_ValidationRule_Email_IsInvalid);
        }

        #region Properties

        public string Firstname
        {
            get { return _firstname; }
            // The name literal is not checked by the compiler, so renaming a property means
            // updating its string too.
            set { SetProperty2(ref _firstname, value, "Firstname"); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { SetProperty2(ref _lastName, value, "LastName"); }
        }

        public string Email
        {
            get { return _email; }
            set { SetProperty2(ref _email, value, "Email"); }
        }

        public string Phone
        {
            get { return _phone; }
            set { SetProperty2(ref _phone, value, "Phone"); }
        }

        public int Country
        {
            get { return _country; }
            set { SetProperty2(ref _country, value, "Country"); }
        }

        public string City
        {
            get { return _city; }
            set { SetProperty2(ref _city, value, "City"); }
        }

        public int FieldOfApplication
        {
            get { return _fieldOfApplication; }
            set { SetProperty2(ref _fieldOfApplication, value, "FieldOfApplication"); }
        }

        public string Company
        {
            get { return _company; }
            set { SetProperty2(ref _company, value, "Company"); }
        }

        public bool SubscribeToNewsletter
        {
            get { return _subscribeToNewsletter; }
            set { SetProperty2(ref _subscribeToNewsletter, value, "SubscribeToNewsletter"); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the current values as they stand, without running validation, and Company goes to
        /// the form's Name member.
        /// </summary>
        public FreeFullHdRequestForm CreateFreeFullHdRequestForm()
        {
            return new FreeFullHdRequestForm()
            {
                FirstName = Firstname,
                LastName = LastName,
                Email = Email,
                Phone = Phone,
                Country = Country,
                City = City,
                FieldOfApplication = FieldOfApplication,
                Name = Company,
                SubscribeToNewsletter = SubscribeToNewsletter


            };
        }

        public string GetDisplayText()
        {
            // Builds five lines joined by Environment.NewLine, writing the name last name first
            // and joining country and city with a comma and no space, so Country X and City Y give
            // "Country, City: X,Y". First throws InvalidOperationException when no country has the
            // Id, and the application lookup needs FieldOfApplication to be present in that
            // collection.
            return String.Join(Environment.NewLine, new[] {
				String.Format("Name: {0} {1}", LastName, Firstname),
				String.Format("Email address: {0}", Email),
				String.Format("Phone: {0}", Phone),
				String.Format("Country, City: {0},{1}", Countries.GetCountries().First(x => x.Id == Country).Name, City),
				String.Format("Application: {0}", Applications.GetApplications()[FieldOfApplication])
			});
        }

        public string DisplayText
        {
            // Recomputed on every read with nothing cached, so each get repeats the country and
            // application lookups.
            get { return GetDisplayText(); }
        }
        #endregion
    }
}
