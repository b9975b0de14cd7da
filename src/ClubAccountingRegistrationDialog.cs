using System;
using System.ComponentModel;
using System.Configuration;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.Web;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for ClubAccountingRegistrationDialog.
	/// </summary>
	internal class ClubAccountingRegistrationDialog : RegistrationDialog
	{
		private DesktopClub _club;

		public ClubAccountingRegistrationDialog(ProductActivation activation, DesktopClub club) : base(activation)
		{
			_club = club;
		}

		public DesktopClub Club
		{
			get	 { return _club; }
		}

		/// <summary>
		/// Only hosts ending in ".regservice.example" are accepted from the app setting; a missing,
		/// unparsable or other-host value falls back to the built-in production address.
		/// </summary>
		protected override OnlineRegistration CreateRegistration()
		{
			OnlineRegistration registration = base.CreateRegistration ();

			// Allow webservice to be overridden via appsettings
			string serviceUrl = ConfigurationSettings.AppSettings ["JalmeTro.AppServices.OnlineRegistration"];

			// Desktop product - allow webservice to be changed upon request
			string scheme, username, password, host, path, extraInfo, query, fragment;

			// If not found, or not a URL, or not one of our services
			if (
				serviceUrl == null
				||
				!URI.SplitHierarchical (serviceUrl, out scheme, out username, out password, out host, out path, out extraInfo, out query, out fragment)
				||
				!host.EndsWith (".regservice.example")
				)
			{
				// ... then use the default production webservice
				serviceUrl = "https://www.regservice.example/webservices/registration/clubaccounting3.aspx";
			}

			// Set after base.CreateRegistration so the chosen address replaces whatever the base
			// registration carried.
			registration.ServiceURL = serviceUrl;

			return registration;
		}

		/// <summary>
		/// base.OnClosing runs first, so the serial number is copied to the club only when the
		/// dialog closes with the product activated and a club supplied.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			// Sync updated data back to desktop club
			if (Activation.IsActivated && Club != null)
			{
				// UpdateProfile persists the changed serial number; assigning clubSerialNum alone
				// leaves the stored profile unchanged.
				Club.ClubData.clubSerialNum = Activation.SerialNumber;
				Club.UpdateProfile ();
			}
		}
	}
	}
