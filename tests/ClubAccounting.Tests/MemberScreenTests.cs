using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using Microsoft.Win32;
using Xunit;

namespace ClubAccounting.Tests
{
	/// <summary>The member screens, each through its own save path.</summary>
	public class MemberScreenTests : IDisposable
	{
		private readonly string key = @"SOFTWARE\JalmeTro\Club Accounting Tests\" + Guid.NewGuid().ToString("N");
		private readonly string folder = Path.Combine(Path.GetTempPath(), "ca-tests-" + Guid.NewGuid().ToString("N"));
		private readonly DesktopClub club;

		public MemberScreenTests()
		{
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
				k.SetValue("DataPath", folder);
			ClubManager manager = new ClubManager();
			manager.RegistryKey = key;
			manager.AddClub("Member Test Club");
			club = manager.CurrentClub;
		}

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree(key, false);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>A private field of a screen.</summary>
		private static T Field<T>(object screen, string name)
		{
			return (T)screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
		}

		private static void Click(object screen, string button)
		{
			Field<Button>(screen, button).PerformClick();
		}

		[Fact]
		public void AMemberIsAddedThroughTheDialogOnceANameIsGiven()
		{
			using (var w = new ModalWatcher(f =>
			{
				if (!(f is AddEditMemberDataForm))
					return false;
				object data = Field<AddEditMemberData>(f, "addEditMemberData1");
				f.BeginInvoke((MethodInvoker)delegate
				{
					Click(f, "oKButton");
					Field<TextBox>(data, "FirstNameText").Text = "Ann";
					Field<TextBox>(data, "LastNameText").Text = "Smith";
					Field<TextBox>(data, "EmailText").Text = "ann@example.org";
					Click(f, "oKButton");
				});
				return true;
			}))
			using (var form = new AddEditMemberDataForm(club, -1))
			{
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.Equal(new[] { "Either First Name or Last Name field must be completed.", "Ann Smith has been added to the club." }, w.Seen.GetRange(1, 2));
			}
			Assert.Single(club.GetMemberIdList());
			DesktopMember m = club.GetMemberData((int)club.GetMemberIdList()[0]);
			Assert.Equal("Smith, Ann", m.GetDisplayName());
			Assert.Equal("ann@example.org", m.Email);
		}
	}
}
