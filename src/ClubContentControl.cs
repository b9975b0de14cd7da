using System;
using System.ComponentModel;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Class used to maintain a reference to a Club.
	/// </summary>
	public class ClubContentControl : ContentControl
	{
		private JalmeTro.AppServices.ModelObserver clubObserver;
		private System.ComponentModel.IContainer components;
		private DesktopClub club;


        private ClubContentControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        public ClubContentControl(DesktopClub club) 
        {	// This call is required by the Windows.Forms Designer.
            // The observer must exist before the Club setter runs, because the setter assigns its
            // Model.
            InitializeComponent();
            Club = club;
        }

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// clubObserver belongs to this container, so it is disposed here too.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DesktopClub Club
		{
			get { return club; }
			set 
			{
                club = value;
				// Keeps the observer watching whatever club was last assigned through this
				// property.
				clubObserver.Model = club;
			}
		}


		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged (e);

			// While detached from any parent, watching pauses until the control is attached again.
			if (Parent == null)
			{
				clubObserver.Suspend();
			}
			else
			{
				clubObserver.Resume();
			}
		}

		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.clubObserver = new JalmeTro.AppServices.ModelObserver(this.components);
			// 
			// clubObserver
			// 
			this.clubObserver.Controller = this;
			this.clubObserver.Model = null;
			this.clubObserver.View = this;
			// 
			// ClubContentControl
			// 
			this.Name = "ClubContentControl";
		}
		#endregion

	}
}
