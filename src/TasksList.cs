/*
 * Draws a vertical checklist of up to 20 tasks, each a 22-pixel row made of a status picture and a
 * label, mixed with free text lines and blank spacing. currentLocation is the y position of the
 * next row and is shared by AddTask, AddLine and AddBlankLine, so items appear in call order. The
 * task numbers returned by AddTask are the indexes that the enable, disable and check methods
 * accept; out-of-range numbers are ignored.
 */
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class TasksList : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Only holds a label and a picture; both are added to the TasksList's own Controls, not to
		/// the Task.
		/// </summary>
		class Task : System.Windows.Forms.UserControl
		{
            public System.Windows.Forms.Label taskLabel;
			public System.Windows.Forms.PictureBox  taskPicture;
	
			public Task()
			{
					taskLabel = new System.Windows.Forms.Label();
					taskLabel.Size = new Size ( 300, 22 );
					taskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	
					taskPicture = new System.Windows.Forms.PictureBox();
					taskPicture.Size = new Size ( 22, 22 );
			}
		}

		/// <summary>
		/// Fixed capacity; AddTask refuses a 21st task.
		/// </summary>
		Task [] taskArray = new Task[20];
		Bitmap checkedBox, uncheckedBox, bulletBox;
		int totalTasks, currentLocation;

		public TasksList()
		{
			InitializeComponent();

            // The three bitmaps come from embedded resources, and each instance is shared by every
            // task picture that shows it.
            uncheckedBox = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "JalmeTro.ClubAccounting.JALVEFEN.Controls.uncheckedBox.bmp"));

            checkedBox = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "JalmeTro.ClubAccounting.JALVEFEN.Controls.checkedBox.bmp"));

            bulletBox = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "JalmeTro.ClubAccounting.JALVEFEN.Controls.bullet.bmp"));

			totalTasks = 0;
			// The first row starts 20 pixels down. Example: two tasks followed by AddLine place
			// rows at 20 and 42 and the line at 64, and the next item goes at 82.
			currentLocation = 20;

		}

		public int AddTask ( string name, bool visible )
		{
			// Returns -1 when full; HasTask rejects -1, so passing it on to the other methods does
			// nothing.
			if(totalTasks >= 20)
				return -1;
			
			taskArray[totalTasks] = new Task();

			taskArray[totalTasks].taskLabel.Text = name;
			taskArray[totalTasks].taskLabel.Location = new Point(30, currentLocation);
			taskArray[totalTasks].taskLabel.Font = new Font("Trebuchet MS", 9, FontStyle.Regular);
			// A hidden task still takes up its 22 pixels, leaving a gap.
			taskArray[totalTasks].taskLabel.Visible = visible;
			
			taskArray[totalTasks].taskPicture.Location = new Point(5, currentLocation);
			
			taskArray[totalTasks].taskPicture.Image = uncheckedBox;
			taskArray[totalTasks].taskPicture.Visible = visible;

			this.Controls.Add(taskArray[totalTasks].taskLabel);
			this.Controls.Add(taskArray[totalTasks].taskPicture);

			currentLocation = currentLocation + 22;

			// Returns the new task's index, then increments the count.
			return totalTasks++;
		}

		public void setBullets()
		{
			// Affects only tasks added so far; TaskComplete or TaskIncomplete can later change
			// single rows.
			for(int i = 0; i<totalTasks; ++i)
			{
				taskArray[i].taskPicture.Image = bulletBox;
			}
		}
		
		public void setUnchecked()
		{
			for(int i = 0; i<totalTasks; ++i)
			{
				taskArray[i].taskPicture.Image = uncheckedBox;
			}
		}

		public void AddBlankLine ()
		{
			currentLocation += 10;
		}

		public void AddLine ( string lineText )
		{
			Label line = 	new Label();
			line.Size = 	new Size ( 300, 18 );
			line.Text = 	lineText;
			line.Location = new Point ( 5, currentLocation );

			this.Controls.Add(line);

			currentLocation = currentLocation + 18; 
		}

		/// <summary>
		/// True for the index of a task added so far (at most 20), false for -1 or any other.
		/// </summary>
		private bool HasTask ( int i )
		{
			return i >= 0 && i < totalTasks;
		}

		public void DisableTask ( int taskNumber )
		{
			if( HasTask(taskNumber) )
			{
				taskArray[taskNumber].taskPicture.Enabled = false;
				taskArray[taskNumber].taskLabel.Enabled = false;
			}
		}

		public void EnableTask ( int taskNumber )
		{
			if( HasTask(taskNumber) )
			{
				taskArray[taskNumber].taskPicture.Enabled = true;
				taskArray[taskNumber].taskLabel.Enabled = true;
			}
		}

		public void TaskIncomplete ( int i )
		{
			if(HasTask(i))
				taskArray[i].taskPicture.Image = uncheckedBox;
		}

		public void TaskComplete ( int i )
		{
			if(HasTask(i))
				taskArray[i].taskPicture.Image = checkedBox;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Name = "TasksList";
			this.Size = new System.Drawing.Size ( 600, 360 );
		}
		#endregion

	}
}
