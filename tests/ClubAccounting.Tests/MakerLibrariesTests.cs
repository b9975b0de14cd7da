/*
 * Two screen-level tests on a club from TestClubs. The first checks that a ClubContentControl
 * reloads on the UI thread after a change raised on a worker thread, and that it does not reload
 * while removed from its form but does once it is added back. The second checks that the
 * registration dialog refuses each serial tried and stores none.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;

namespace ClubAccounting.Tests
{
	public class MakerLibrariesTests
	{
		[Fact]
		public void AClubScreenReloadsOnAChangeOfItsClubOnItsOwnThreadAndHoldsItWhileDetached()
		{
			using (var clubs = new TestClubs())
			using (var form = new Form())
			{
				DesktopClub club = clubs.With("Maple Street Investors").CurrentClub;
				var view = new ClubContentControl(club);
				int reloads = 0, thread = 0;
				view.Reloading += delegate { reloads++; thread = Thread.CurrentThread.ManagedThreadId; };
				form.Controls.Add(view);
				form.Show();
				// Showing the form may already cause reloads, so the count is reset before the
				// change under test.
				reloads = 0;
				var worker = new Thread(club.UpdateProfile);
				worker.Start();
				worker.Join();
				// The change is raised on another thread, so messages are pumped for up to five
				// seconds until the reload arrives.
				for (DateTime end = DateTime.Now.AddSeconds(5); reloads == 0 && DateTime.Now < end; )
					Application.DoEvents();
				Assert.Equal(1, reloads);
				Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);

				// While detached, a change causes no reload; adding the view back reloads it once.
				form.Controls.Remove(view);
				club.UpdateProfile();
				Assert.Equal(1, reloads);
				form.Controls.Add(view);
				Assert.Equal(2, reloads);
			}
		}

		[Fact]
		public void RegistrationRefusesEverySerialNumberAndLeavesTheClubUnregistered()
		{
			using (var clubs = new TestClubs())
			{
				DesktopClub club = clubs.With("Maple Street Investors").CurrentClub;
				var activation = Navigation.CreateActivation();
				activation.GroupName = club.Name;
				using (var dialog = new ClubAccountingRegistrationDialog(activation, club))
				{
					dialog.Show();
					// Tries both a formatted serial and an empty one; each is recorded on the
					// activation and refused.
					foreach (string serial in new[] { "CA3-0000-0000", "" })
					{
						dialog.Controls["serialNumber"].Text = serial;
						((Button)dialog.Controls["registerButton"]).PerformClick();
						Assert.False(activation.IsActivated);
						Assert.Equal(serial, activation.SerialNumber);
						Assert.Contains("refused", dialog.Controls["answer"].Text);
						Assert.Equal(DialogResult.None, dialog.DialogResult);
					}
					dialog.Close();
				}
				// A new manager shows that no serial number was stored for the club.
				Assert.Equal("", clubs.Manager().CurrentClub.ClubData.clubSerialNum);
			}
		}
	}
}
