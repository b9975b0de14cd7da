using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.JALVEFEN;
using JalmeTro.Util;
using JalmeTro.Web;
using Xunit;

namespace ClubAccounting.Tests
{
	public class MakerLibrariesTests
	{
		/// <summary>A model that tells its observer of a change, as DesktopClub does.</summary>
		private class Model : IObservable
		{
			public IObserver Observer;
			public void AddObserver(IObserver o) { Observer = o; }
			public void RemoveObserver(IObserver o) { Observer = null; }
			public void Change() { Observer.ModelChanged(this, EventArgs.Empty); }
		}

		/// <summary>A view that reloads when told of a change, as ContentControl does.</summary>
		private class View : UserControl, IObserver
		{
			public int Reloads, Thread;
			public void ModelChanged(IObservable model, EventArgs e)
			{
				Reloads++;
				Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			}
		}

		// ContentControl (the program's observer) needs ClubAccountingForm, and ClubContentControl
		// needs DesktopClub, so neither compiles yet; View stands for them until they do.
		[Fact]
		public void ModelObserverDeliversAChangeOnTheViewsThreadAndHoldsItWhileSuspended()
		{
			using (var components = new Container())
			using (var view = new View())
			{
				var observer = new ModelObserver(components) { Controller = view, View = view };
				var model = new Model();
				object sender = null;
				observer.ModelChanged += delegate (object s, EventArgs e) { sender = s; };
				observer.Model = model;
				view.CreateControl();
				var worker = new Thread(model.Change);
				worker.Start();
				worker.Join();
				for (DateTime end = DateTime.Now.AddSeconds(5); view.Reloads == 0 && DateTime.Now < end; )
					Application.DoEvents();
				Assert.Equal(1, view.Reloads);
				Assert.Equal(Thread.CurrentThread.ManagedThreadId, view.Thread);
				Assert.Same(model, sender);

				observer.Suspend();
				model.Change();
				Assert.Equal(1, view.Reloads);
				observer.Resume();
				Assert.Equal(2, view.Reloads);
				observer.SimulateChange(EventArgs.Empty);
				Assert.Equal(3, view.Reloads);
			}
		}

		[Fact]
		public void SplitHierarchicalSplitsAGoodAddressAndRefusesAMalformedOne()
		{
			string scheme, user, password, host, port, path, query, fragment;
			Assert.True(URI.SplitHierarchical("https://ann:pw@www.updatehost.example:8080/update/list.aspx?p=1#top",
				out scheme, out user, out password, out host, out port, out path, out query, out fragment));
			Assert.Equal(new[] { "https", "ann", "pw", "www.updatehost.example", "8080", "/update/list.aspx", "p=1", "top" },
				new[] { scheme, user, password, host, port, path, query, fragment });
			Assert.False(URI.SplitHierarchical("www.updatehost.example/update",
				out scheme, out user, out password, out host, out port, out path, out query, out fragment));
			Assert.False(URI.SplitHierarchical("http://host name/", out scheme, out user, out password, out host, out port, out path, out query, out fragment));
			Assert.Null(host);
		}

		[Fact]
		public void UpdateCheckOnAnUnresolvableHostGivesNameError()
		{
			var update = new JALVEFENUpdate();
			update.Synchronize = true;
			update.ListURL = "http://updates.invalid/list.aspx";
			update.CheckForUpdates();
			Assert.Equal(UpdateResult.NameError, update.Result);
		}

		[Fact]
		public void RegistrationRefusesEverySerialNumber()
		{
			var activation = new ProductActivation { GroupName = "Test Club" };
			using (var dialog = new RegistrationDialog(activation))
			{
				dialog.Show();
				foreach (string serial in new[] { "CA3-0000-0000", "" })
				{
					dialog.Controls["serialNumber"].Text = serial;
					((Button)dialog.Controls["registerButton"]).PerformClick();
					Assert.False(activation.IsActivated);
					Assert.Equal(serial, activation.SerialNumber);
					Assert.Contains("refused", dialog.Controls["answer"].Text);
					Assert.Equal(DialogResult.None, dialog.DialogResult);
				}
			}
		}
	}
}
