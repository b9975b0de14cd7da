/*
 * Sets up update checks from the configured root address, falling back to the built-in root when
 * the setting is missing, cannot be parsed, or names a host outside the required domain.
 */
using System;
using System.Windows.Forms;

using JalmeTro.Util;
using JalmeTro.Web;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/**
	 * <summary>Provides services for checking for updated releases.</summary>
	 **/
	internal class JALVEFENUpdate : JalmeTro.AppServices.Update
	{
		public JALVEFENUpdate()
		{
			string root = System.Configuration.ConfigurationSettings.AppSettings["JalmeTro.AppServices.Update"];
			string scheme, userInfo, password, host, port, path, query, frag;
			if ((root == null) || !URI.SplitHierarchical(root, out scheme, out userInfo, out password, out host, out port, out path, out query, out frag) || !host.EndsWith(".updatehost.example"))
				root = "https://www.updatehost.example/webservices/2005/update/";
			Product = "JALVEFEN";
			// The page names are appended directly to the root, so the root must end with a slash.
			ListURL = root+"list.aspx";
			DownloadURL = root+"download.aspx";
			Version = AppInfo.Version + " build " + AppInfo.BuildNumber;
		}
	}
}
