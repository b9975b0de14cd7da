/*
 * A Windows Forms user control that shows one club member's personal and contact fields and copies
 * them to and from a DesktopMember obtained through a DesktopClub. LoadData fills the boxes from a
 * stored member, SaveData with an id writes them back to that member, and SaveData without an id
 * creates a new member from them and adds it to the club. NewData blanks the form for a new entry,
 * and ValidateData checks that a name was given. The SSN is stored without dashes and shown with
 * them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for AddEditMemberData.
	/// </summary>
	internal class AddEditMemberData : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox ZipText;
		private System.Windows.Forms.Label EmergContactPhoneLabel;
		private System.Windows.Forms.Label SSLabel;
		private System.Windows.Forms.Label ZipLabel;
		private System.Windows.Forms.Label StateLabel;
		private System.Windows.Forms.Label CityLabel;
		private System.Windows.Forms.Label Address2Label;
		private System.Windows.Forms.Label Address1Label;
		private System.Windows.Forms.Label LastName;
		private System.Windows.Forms.Label FirstNameLabel;
		private System.Windows.Forms.Label ClubOfficerLabel;
		private System.Windows.Forms.Label countryLabel;
		private System.Windows.Forms.TextBox LastNameText;
		private System.Windows.Forms.TextBox MiddleNameText;
		private System.Windows.Forms.TextBox FirstNameText;
		private System.Windows.Forms.Label MiddleNameLabel;
		private System.Windows.Forms.ComboBox CountryCombo;
		private System.Windows.Forms.TextBox Contact;
		private System.Windows.Forms.TextBox ClubOfficerText;
		private System.Windows.Forms.TextBox SSText;
		private System.Windows.Forms.TextBox CityText;
		private System.Windows.Forms.TextBox Address1Text;
		private System.Windows.Forms.TextBox HomeText;
		private System.Windows.Forms.TextBox EmailText;
		private System.Windows.Forms.TextBox FaxText;
		private System.Windows.Forms.TextBox WorkText;
		private System.Windows.Forms.Label EmailLabel;
		private System.Windows.Forms.Label FaxLabel;
		private System.Windows.Forms.Label WorkPhoneLabel;
		private System.Windows.Forms.Label HomePhoneLabel;
		private System.Windows.Forms.TextBox Address2Text;
		private System.Windows.Forms.TextBox StateText;



		/// <summary>
		/// The control fields stay null until InitializeComponent runs, so LoadData, NewData and
		/// the save methods work only after construction.
		/// </summary>
		public AddEditMemberData()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Copies each property of the member with this id into its box. Binding the club's country
		/// list as DataSource replaces the designer's item list, and CountryIndex is then used as a
		/// position in the club's list, so it must fall inside that list's range.
		/// </summary>
		public void LoadData(DesktopClub club, int memberId)
		{
			DesktopMember tDMember=club.GetMemberData(memberId);
			LastNameText.Text=tDMember.LastName;
			MiddleNameText.Text=tDMember.Initial;
			FirstNameText.Text=tDMember.FirstName;
			ArrayList tempList = club.GetCountryList();
			CountryCombo.DataSource = tempList;
			CountryCombo.SelectedIndex=tDMember.CountryIndex;
			StateText.Text=tDMember.State;
			Contact.Text=tDMember.Contact;
			ClubOfficerText.Text=tDMember.Role;
			// Dashes are removed first so that stored values with or without them format the same
			// way.
			SSText.Text=tDMember.SSN.Replace("-","");
			// More than five digits get dashes after the third and fifth characters, for example
			// "123456789" becomes "123-45-6789". Five or fewer digits are shown as they are.
			if(SSText.Text.Length>5)
				SSText.Text=SSText.Text.Substring(0,3)+"-"+ SSText.Text.Substring(3,2)+"-"+ SSText.Text.Substring(5);
			CityText.Text=tDMember.City;
			Address1Text.Text=tDMember.Street1;
			Address2Text.Text=tDMember.Street2;
			HomeText.Text=tDMember.HomePh;
			EmailText.Text=tDMember.Email;
			FaxText.Text=tDMember.Fax;
			WorkText.Text=tDMember.WorkPh;
			ZipText.Text=tDMember.Zip;
		}

		/// <summary>
		/// Overwrites every field of the member with this id from the boxes, then stores it with
		/// SetMemberData. The SSN is saved without dashes, the same form LoadData expects before it
		/// adds them back.
		/// </summary>
		public void SaveData(DesktopClub club, int memberId)
		{
			DesktopMember tDMember=club.GetMemberData(memberId);
			tDMember.LastName=LastNameText.Text;
			tDMember.Initial=MiddleNameText.Text;
			tDMember.FirstName=FirstNameText.Text;
			tDMember.CountryIndex=CountryCombo.SelectedIndex;
			tDMember.State=StateText.Text;
			tDMember.Contact=Contact.Text;
			tDMember.Role=ClubOfficerText.Text;
			tDMember.SSN=SSText.Text.Replace("-","");
			tDMember.City=CityText.Text;
			tDMember.Street1=Address1Text.Text;
			tDMember.Street2=Address2Text.Text;
			tDMember.HomePh=HomeText.Text;
			tDMember.Email=EmailText.Text;
			tDMember.Fax=FaxText.Text;
			tDMember.WorkPh=WorkText.Text;
			tDMember.Zip=ZipText.Text;
			club.SetMemberData(memberId,tDMember);
			// The message uses the member's Name property after the name fields were set.
			MessageBox.Show("Your changes to " + tDMember.Name + " have been saved.", "Member Changes Confirmed");
		}

		/// <summary>
		/// Builds a member through the club's factory, fills it from the boxes and adds it with
		/// AddMemberData. The name check lives in ValidateData, which this method does not call.
		/// </summary>
		public void SaveData(DesktopClub club)
		{
			DesktopMember theNewMember;
			theNewMember=club.Factory.MakeMember(club);
			theNewMember.LastName=LastNameText.Text;
			theNewMember.Initial=MiddleNameText.Text;
			theNewMember.FirstName=FirstNameText.Text;
			theNewMember.CountryIndex=CountryCombo.SelectedIndex;
			theNewMember.State=StateText.Text;
			theNewMember.Contact=Contact.Text;
			theNewMember.Role=ClubOfficerText.Text;
			theNewMember.SSN=SSText.Text.Replace("-","");
			theNewMember.City=CityText.Text;
			theNewMember.Street1=Address1Text.Text;
			theNewMember.Street2=Address2Text.Text;
			theNewMember.HomePh=HomeText.Text;
			theNewMember.Email=EmailText.Text;
			theNewMember.Fax=FaxText.Text;
			theNewMember.WorkPh=WorkText.Text;
			theNewMember.Zip=ZipText.Text;
			club.AddMemberData(theNewMember);			
			MessageBox.Show(theNewMember.Name + " has been added to the club.", "Member Changes Confirmed");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CountryCombo = new System.Windows.Forms.ComboBox();
			this.Contact = new System.Windows.Forms.TextBox();
			this.ClubOfficerText = new System.Windows.Forms.TextBox();
			this.SSText = new System.Windows.Forms.TextBox();
			this.CityText = new System.Windows.Forms.TextBox();
			this.Address2Text = new System.Windows.Forms.TextBox();
			this.Address1Text = new System.Windows.Forms.TextBox();
			this.LastNameText = new System.Windows.Forms.TextBox();
			this.MiddleNameText = new System.Windows.Forms.TextBox();
			this.ZipText = new System.Windows.Forms.TextBox();
			this.FirstNameText = new System.Windows.Forms.TextBox();
			this.EmergContactPhoneLabel = new System.Windows.Forms.Label();
			this.SSLabel = new System.Windows.Forms.Label();
			this.countryLabel = new System.Windows.Forms.Label();
			this.ZipLabel = new System.Windows.Forms.Label();
			this.StateLabel = new System.Windows.Forms.Label();
			this.CityLabel = new System.Windows.Forms.Label();
			this.Address2Label = new System.Windows.Forms.Label();
			this.Address1Label = new System.Windows.Forms.Label();
			this.LastName = new System.Windows.Forms.Label();
			this.MiddleNameLabel = new System.Windows.Forms.Label();
			this.FirstNameLabel = new System.Windows.Forms.Label();
			this.ClubOfficerLabel = new System.Windows.Forms.Label();
			this.HomeText = new System.Windows.Forms.TextBox();
			this.EmailText = new System.Windows.Forms.TextBox();
			this.FaxText = new System.Windows.Forms.TextBox();
			this.WorkText = new System.Windows.Forms.TextBox();
			this.EmailLabel = new System.Windows.Forms.Label();
			this.FaxLabel = new System.Windows.Forms.Label();
			this.WorkPhoneLabel = new System.Windows.Forms.Label();
			this.HomePhoneLabel = new System.Windows.Forms.Label();
			this.StateText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// CountryCombo
			// 
			this.CountryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CountryCombo.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CountryCombo.Items.AddRange(new object[] {
															  "USA",
															  "Afghanistan",
															  "Albania",
															  "Algeria",
															  "Andorra",
															  "Angola",
															  "Antigua and Barbuda",
															  "Argentina",
															  "Armenia",
															  "Australia",
															  "Austria",
															  "Azerbaijan",
															  "Bahrain",
															  "Bangladesh",
															  "Barbados",
															  "Belarus",
															  "Belgium",
															  "Belize",
															  "Benin",
															  "Bhutan",
															  "Bolivia",
															  "Bosnia and Herzegovina ",
															  "Botswana",
															  "Brazil",
															  "Bulgaria",
															  "Burkina Faso",
															  "Burundi",
															  "Cambodia",
															  "Cameroon",
															  "Canada",
															  "Cape Verde",
															  "Central African Republic",
															  "Chad",
															  "Chile",
															  "China",
															  "Colombia",
															  "Comoros",
															  "Congo",
															  "Costa Rica",
															  "Cote D\'Ivoire",
															  "Croatia",
															  "Cuba",
															  "Cyprus",
															  "Czech Republic",
															  "Democratic People\'s Republic of Korea",
															  "Democratic Republic of the Congo",
															  "Denmark",
															  "Dominica",
															  "Dominican Republic",
															  "Ecuador",
															  "Egypt",
															  "El Salvador",
															  "Eritrea",
															  "Estonia",
															  "Ethopia",
															  "Fiji",
															  "Finland",
															  "Former Yugoslav Republic of Macedonia",
															  "France",
															  "Gabon",
															  "Gambia",
															  "Georgia",
															  "Germany",
															  "Ghana",
															  "Greece",
															  "Grenada",
															  "Guatemala",
															  "Guinea",
															  "Guyana",
															  "Haiti",
															  "Holy See",
															  "Honduras",
															  "Hungary",
															  "Iceland",
															  "India",
															  "Indonesia",
															  "Iran (Islamic Rep. of)",
															  "Iraq",
															  "Ireland",
															  "Israel",
															  "Italy",
															  "Jamaica",
															  "Japan",
															  "Jordan",
															  "Kazakhstan",
															  "Kenya",
															  "Kiribati",
															  "Kuwait",
															  "Kyrgyzstan",
															  "Lao People\'s Democratic Republic",
															  "Latvia",
															  "Lebanon",
															  "Lesotho",
															  "Libyan Arab Jamahiriya",
															  "Liberia",
															  "Lithuania",
															  "Luxembourg",
															  "Madagascar",
															  "Malawi",
															  "Malaysia",
															  "Maldives",
															  "Mali",
															  "Malta",
															  "Marshall Islands",
															  "Mauritania",
															  "Mauritius",
															  "Mexico",
															  "Micronesia (Federated States of)",
															  "Monaco",
															  "Mongolia",
															  "Morocco",
															  "Mozambique",
															  "Myanmar",
															  "Namibia",
															  "Nepal",
															  "Netherlands",
															  "New Zealand",
															  "Nicaragua",
															  "Niger",
															  "Nigeria",
															  "Niue",
															  "Norway",
															  "Oman",
															  "Pakistan",
															  "Palau",
															  "Panama",
															  "Papua New Guinea",
															  "Paraguay",
															  "Peru",
															  "Philippines",
															  "Poland",
															  "Portugal",
															  "Qatar",
															  "Republic of Korea",
															  "Republic of Moldova",
															  "Romania",
															  "Russian Federation",
															  "Rwanda",
															  "Saint Christopher and Nevis",
															  "Saint Lucia",
															  "Saint Vincent and the Grenadines",
															  "Samoa",
															  "San Marino",
															  "Saudi Arabia",
															  "Senegal",
															  "Serbia and Montenegro 6)",
															  "Seychelles",
															  "Slovakia",
															  "Slovenia",
															  "Solomon Islands",
															  "South Africa",
															  "Spain",
															  "Sri Lanka",
															  "Sudan",
															  "Suriname",
															  "Sweden",
															  "Switzerland",
															  "Syrian Arab Republic",
															  "Tajikistan",
															  "Thailand",
															  "Togo",
															  "Tunisia",
															  "Turkey",
															  "Turkmenistan",
															  "Uganda",
															  "Ukraine",
															  "United Arab Emirates",
															  "United Kingdom ",
															  "United Republic of Tanzania",
															  "Uruguay",
															  "Uzbekistan",
															  "Vanuatu",
															  "Venezuela",
															  "Vietnam",
															  "Yemen",
															  "Zambia",
															  "Zimbabwe"});
			this.CountryCombo.Location = new System.Drawing.Point(120, 200);
			this.CountryCombo.Name = "CountryCombo";
			this.CountryCombo.Size = new System.Drawing.Size(110, 26);
			this.CountryCombo.TabIndex = 9;
			// 
			// Contact
			// 
			this.Contact.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Contact.Location = new System.Drawing.Point(350, 200);
			this.Contact.MaxLength = 50;
			this.Contact.Name = "Contact";
			this.Contact.Size = new System.Drawing.Size(178, 21);
			this.Contact.TabIndex = 17;
			// 
			// ClubOfficerText
			// 
			this.ClubOfficerText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClubOfficerText.Location = new System.Drawing.Point(376, 176);
			this.ClubOfficerText.MaxLength = 20;
			this.ClubOfficerText.Name = "ClubOfficerText";
			this.ClubOfficerText.Size = new System.Drawing.Size(152, 21);
			this.ClubOfficerText.TabIndex = 15;
			// 
			// SSText
			// 
			this.SSText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SSText.Location = new System.Drawing.Point(350, 152);
			this.SSText.MaxLength = 14;
			this.SSText.Name = "SSText";
			this.SSText.Size = new System.Drawing.Size(178, 21);
			this.SSText.TabIndex = 14;
			// 
			// CityText
			// 
			this.CityText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CityText.Location = new System.Drawing.Point(120, 128);
			this.CityText.MaxLength = 20;
			this.CityText.Name = "CityText";
			this.CityText.Size = new System.Drawing.Size(110, 21);
			this.CityText.TabIndex = 6;
			// 
			// Address2Text
			// 
			this.Address2Text.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Address2Text.Location = new System.Drawing.Point(120, 89);
			this.Address2Text.MaxLength = 35;
			this.Address2Text.Name = "Address2Text";
			this.Address2Text.Size = new System.Drawing.Size(167, 21);
			this.Address2Text.TabIndex = 5;
			// 
			// Address1Text
			// 
			this.Address1Text.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Address1Text.Location = new System.Drawing.Point(120, 62);
			this.Address1Text.MaxLength = 35;
			this.Address1Text.Name = "Address1Text";
			this.Address1Text.Size = new System.Drawing.Size(167, 21);
			this.Address1Text.TabIndex = 4;
			this.Address1Text.TextChanged += new System.EventHandler(this.Address1Text_TextChanged);
			// 
			// LastNameText
			// 
			this.LastNameText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LastNameText.Location = new System.Drawing.Point(120, 35);
			this.LastNameText.MaxLength = 20;
			this.LastNameText.Name = "LastNameText";
			this.LastNameText.Size = new System.Drawing.Size(167, 21);
			this.LastNameText.TabIndex = 3;
			this.LastNameText.TextChanged += new System.EventHandler(this.LastNameText_TextChanged);
			// 
			// MiddleNameText
			// 
			this.MiddleNameText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MiddleNameText.Location = new System.Drawing.Point(391, 10);
			this.MiddleNameText.MaxLength = 20;
			this.MiddleNameText.Name = "MiddleNameText";
			this.MiddleNameText.Size = new System.Drawing.Size(137, 21);
			this.MiddleNameText.TabIndex = 2;
			// 
			// ZipText
			// 
			this.ZipText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ZipText.Location = new System.Drawing.Point(120, 176);
			this.ZipText.MaxLength = 10;
			this.ZipText.Name = "ZipText";
			this.ZipText.Size = new System.Drawing.Size(110, 21);
			this.ZipText.TabIndex = 8;
			// 
			// FirstNameText
			// 
			this.FirstNameText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FirstNameText.Location = new System.Drawing.Point(120, 8);
			this.FirstNameText.MaxLength = 20;
			this.FirstNameText.Name = "FirstNameText";
			this.FirstNameText.Size = new System.Drawing.Size(167, 21);
			this.FirstNameText.TabIndex = 1;
			// 
			// EmergContactPhoneLabel
			// 
			this.EmergContactPhoneLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EmergContactPhoneLabel.Location = new System.Drawing.Point(236, 205);
			this.EmergContactPhoneLabel.Name = "EmergContactPhoneLabel";
			this.EmergContactPhoneLabel.Size = new System.Drawing.Size(108, 16);
			this.EmergContactPhoneLabel.TabIndex = 92;
			this.EmergContactPhoneLabel.Text = "Contact:";
			this.EmergContactPhoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SSLabel
			// 
			this.SSLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SSLabel.Location = new System.Drawing.Point(236, 152);
			this.SSLabel.Name = "SSLabel";
			this.SSLabel.Size = new System.Drawing.Size(116, 16);
			this.SSLabel.TabIndex = 89;
			this.SSLabel.Text = "Social Security #:";
			this.SSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// countryLabel
			// 
			this.countryLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.countryLabel.Location = new System.Drawing.Point(-8, 200);
			this.countryLabel.Name = "countryLabel";
			this.countryLabel.Size = new System.Drawing.Size(128, 16);
			this.countryLabel.TabIndex = 82;
			this.countryLabel.Text = "Country:";
			this.countryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ZipLabel
			// 
			this.ZipLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ZipLabel.Location = new System.Drawing.Point(-8, 176);
			this.ZipLabel.Name = "ZipLabel";
			this.ZipLabel.Size = new System.Drawing.Size(128, 16);
			this.ZipLabel.TabIndex = 81;
			this.ZipLabel.Text = "Zip/Postal Code:";
			this.ZipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StateLabel
			// 
			this.StateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.StateLabel.Location = new System.Drawing.Point(-8, 152);
			this.StateLabel.Name = "StateLabel";
			this.StateLabel.Size = new System.Drawing.Size(128, 16);
			this.StateLabel.TabIndex = 80;
			this.StateLabel.Text = "State/Province:";
			this.StateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CityLabel
			// 
			this.CityLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CityLabel.Location = new System.Drawing.Point(-8, 128);
			this.CityLabel.Name = "CityLabel";
			this.CityLabel.Size = new System.Drawing.Size(128, 16);
			this.CityLabel.TabIndex = 79;
			this.CityLabel.Text = "City:";
			this.CityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Address2Label
			// 
			this.Address2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Address2Label.Location = new System.Drawing.Point(-8, 89);
			this.Address2Label.Name = "Address2Label";
			this.Address2Label.Size = new System.Drawing.Size(128, 16);
			this.Address2Label.TabIndex = 78;
			this.Address2Label.Text = "Address 2:";
			this.Address2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Address1Label
			// 
			this.Address1Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Address1Label.Location = new System.Drawing.Point(-8, 62);
			this.Address1Label.Name = "Address1Label";
			this.Address1Label.Size = new System.Drawing.Size(128, 16);
			this.Address1Label.TabIndex = 77;
			this.Address1Label.Text = "Address 1:";
			this.Address1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Address1Label.Click += new System.EventHandler(this.Address1Label_Click);
			// 
			// LastName
			// 
			this.LastName.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.LastName.Location = new System.Drawing.Point(-8, 35);
			this.LastName.Name = "LastName";
			this.LastName.Size = new System.Drawing.Size(128, 16);
			this.LastName.TabIndex = 76;
			this.LastName.Text = "Last Name:";
			this.LastName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LastName.Click += new System.EventHandler(this.LastName_Click);
			// 
			// MiddleNameLabel
			// 
			this.MiddleNameLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.MiddleNameLabel.Location = new System.Drawing.Point(257, 10);
			this.MiddleNameLabel.Name = "MiddleNameLabel";
			this.MiddleNameLabel.Size = new System.Drawing.Size(128, 16);
			this.MiddleNameLabel.TabIndex = 75;
			this.MiddleNameLabel.Text = "Middle Name:";
			this.MiddleNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FirstNameLabel
			// 
			this.FirstNameLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FirstNameLabel.Location = new System.Drawing.Point(-8, 10);
			this.FirstNameLabel.Name = "FirstNameLabel";
			this.FirstNameLabel.Size = new System.Drawing.Size(128, 16);
			this.FirstNameLabel.TabIndex = 73;
			this.FirstNameLabel.Text = "First Name:";
			this.FirstNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ClubOfficerLabel
			// 
			this.ClubOfficerLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ClubOfficerLabel.Location = new System.Drawing.Point(237, 176);
			this.ClubOfficerLabel.Name = "ClubOfficerLabel";
			this.ClubOfficerLabel.Size = new System.Drawing.Size(146, 16);
			this.ClubOfficerLabel.TabIndex = 90;
			this.ClubOfficerLabel.Text = "Club Officer Position:";
			this.ClubOfficerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HomeText
			// 
			this.HomeText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HomeText.Location = new System.Drawing.Point(391, 37);
			this.HomeText.MaxLength = 14;
			this.HomeText.Name = "HomeText";
			this.HomeText.Size = new System.Drawing.Size(137, 21);
			this.HomeText.TabIndex = 10;
			// 
			// EmailText
			// 
			this.EmailText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EmailText.Location = new System.Drawing.Point(286, 128);
			this.EmailText.MaxLength = 35;
			this.EmailText.Name = "EmailText";
			this.EmailText.Size = new System.Drawing.Size(242, 21);
			this.EmailText.TabIndex = 13;
			// 
			// FaxText
			// 
			this.FaxText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FaxText.Location = new System.Drawing.Point(391, 89);
			this.FaxText.MaxLength = 14;
			this.FaxText.Name = "FaxText";
			this.FaxText.Size = new System.Drawing.Size(137, 21);
			this.FaxText.TabIndex = 12;
			// 
			// WorkText
			// 
			this.WorkText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WorkText.Location = new System.Drawing.Point(391, 62);
			this.WorkText.MaxLength = 14;
			this.WorkText.Name = "WorkText";
			this.WorkText.Size = new System.Drawing.Size(137, 21);
			this.WorkText.TabIndex = 11;
			// 
			// EmailLabel
			// 
			this.EmailLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EmailLabel.Location = new System.Drawing.Point(236, 128);
			this.EmailLabel.Name = "EmailLabel";
			this.EmailLabel.Size = new System.Drawing.Size(62, 16);
			this.EmailLabel.TabIndex = 88;
			this.EmailLabel.Text = "E-mail:";
			this.EmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FaxLabel
			// 
			this.FaxLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FaxLabel.Location = new System.Drawing.Point(263, 89);
			this.FaxLabel.Name = "FaxLabel";
			this.FaxLabel.Size = new System.Drawing.Size(120, 16);
			this.FaxLabel.TabIndex = 86;
			this.FaxLabel.Text = "Other Phone:";
			this.FaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// WorkPhoneLabel
			// 
			this.WorkPhoneLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.WorkPhoneLabel.Location = new System.Drawing.Point(259, 62);
			this.WorkPhoneLabel.Name = "WorkPhoneLabel";
			this.WorkPhoneLabel.Size = new System.Drawing.Size(120, 16);
			this.WorkPhoneLabel.TabIndex = 85;
			this.WorkPhoneLabel.Text = "Work Phone:";
			this.WorkPhoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// HomePhoneLabel
			// 
			this.HomePhoneLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.HomePhoneLabel.Location = new System.Drawing.Point(263, 35);
			this.HomePhoneLabel.Name = "HomePhoneLabel";
			this.HomePhoneLabel.Size = new System.Drawing.Size(120, 16);
			this.HomePhoneLabel.TabIndex = 83;
			this.HomePhoneLabel.Text = "Home Phone:";
			this.HomePhoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StateText
			// 
			this.StateText.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.StateText.Location = new System.Drawing.Point(120, 152);
			this.StateText.MaxLength = 20;
			this.StateText.Name = "StateText";
			this.StateText.Size = new System.Drawing.Size(110, 21);
			this.StateText.TabIndex = 7;
			// 
			// AddEditMemberData
			// 
			this.Controls.Add(this.StateText);
			this.Controls.Add(this.HomeText);
			this.Controls.Add(this.CountryCombo);
			this.Controls.Add(this.Contact);
			this.Controls.Add(this.ClubOfficerText);
			this.Controls.Add(this.SSText);
			this.Controls.Add(this.EmailText);
			this.Controls.Add(this.FaxText);
			this.Controls.Add(this.WorkText);
			this.Controls.Add(this.CityText);
			this.Controls.Add(this.Address2Text);
			this.Controls.Add(this.Address1Text);
			this.Controls.Add(this.LastNameText);
			this.Controls.Add(this.MiddleNameText);
			this.Controls.Add(this.ZipText);
			this.Controls.Add(this.FirstNameText);
			this.Controls.Add(this.EmergContactPhoneLabel);
			this.Controls.Add(this.ClubOfficerLabel);
			this.Controls.Add(this.SSLabel);
			this.Controls.Add(this.EmailLabel);
			this.Controls.Add(this.FaxLabel);
			this.Controls.Add(this.WorkPhoneLabel);
			this.Controls.Add(this.HomePhoneLabel);
			this.Controls.Add(this.countryLabel);
			this.Controls.Add(this.ZipLabel);
			this.Controls.Add(this.StateLabel);
			this.Controls.Add(this.CityLabel);
			this.Controls.Add(this.Address2Label);
			this.Controls.Add(this.Address1Label);
			this.Controls.Add(this.LastName);
			this.Controls.Add(this.MiddleNameLabel);
			this.Controls.Add(this.FirstNameLabel);
			this.Name = "AddEditMemberData";
			this.Size = new System.Drawing.Size(544, 272);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Clears every text box. Index 0 selects the first entry of the list the combo currently
		/// holds: the designer list, or the club's list once LoadData has bound it.
		/// </summary>
		public void NewData() 
		{
			FirstNameText.Text="";
			MiddleNameText.Text="";
			LastNameText.Text="";
			Address1Text.Text="";
			Address2Text.Text="";
			CityText.Text="";
			ZipText.Text="";
			CityText.Text="";
			StateText.Text="";
			CountryCombo.SelectedIndex=0;
			WorkText.Text="";
			HomeText.Text="";
			FaxText.Text="";
			EmailText.Text="";
			SSText.Text="";
			ClubOfficerText.Text="";
			Contact.Text="";
		}

		/// <summary>
		/// Fails, with an error box, only when both first and last name are exactly empty. A name
		/// made only of spaces passes.
		/// </summary>
		public bool ValidateData()
		{
			ValidateClass v = new ValidateClass();
			if(FirstNameText.Text == "" && LastNameText.Text == "")
			{
				MessageBox.Show("Either First Name or Last Name field must be completed.", "Error");
				return false;
			}
			return true;
		}

		private void MobileText_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void mobilePhoneLabel_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// InitializeComponent subscribes this handler and the three below it to events, and their
		/// bodies are empty, so those events have no effect.
		/// </summary>
		private void Address1Label_Click(object sender, System.EventArgs e)
		{
		
		}

		private void Address1Text_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void LastName_Click(object sender, System.EventArgs e)
		{
		
		}

		private void LastNameText_TextChanged(object sender, System.EventArgs e)
		{
		
		}

	}
}
