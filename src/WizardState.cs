using System.Collections;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	using WizardStateInfo;
	using Desktop;

	/// <summary>
	/// Summary description for WizardState.
	/// </summary>
	/// 
	internal class WizardState
	{
		private WizardType eEnum ;
		private DesktopClub currentClub;

		public struct TaskObject
		{
			public string name1;
			public string name2;
			public TaskStatus status;
			public int ProgressClassIndex;
			public int TasksListIndex;
		}

		/// <summary>
		/// The array holds 25 entries. Both AddTask and AddLine use a slot, so more than 25 tasks
		/// and lines together throws IndexOutOfRangeException.
		/// </summary>
		private TaskObject[] Tasks;

		public ProgressClass       progress;
		public TasksList         tasksList;
		private int               NumTasks;

		public int AddTask(string name1 , string name2)
		{
			return AddTask(name1,name2,true);
		}

		/// <summary>
		/// The task starts Inactive and is registered in both progress and tasksList. Their indexes
		/// are stored, because those collections number entries on their own.
		/// </summary>
		public int AddTask( string name1 , string name2 , bool visible )
		{
			Tasks[NumTasks].name1                   = name1;
            Tasks[NumTasks].name2 = name2;
            Tasks[NumTasks].status                  = TaskStatus.Inactive;

			Tasks[NumTasks].ProgressClassIndex      = progress.AddNode(name1,name2);
			Tasks[NumTasks].TasksListIndex          = tasksList.AddTask(name1+" "+name2,visible);

			return NumTasks++;
		}

		public int AddTask( string name )
		{
			return AddTask(name,"");
		}

		/// <summary>
		/// A comment line uses a task slot with status Comment but no progress node. The line
		/// text is kept in name1.
		/// </summary>
		public void AddLine( string line )
		{
			Tasks[NumTasks].name1     = line;
			Tasks[NumTasks].name2     = "";
			Tasks[NumTasks].status    = TaskStatus.Comment;
			tasksList.AddLine(line);

			NumTasks++;
		}

		/// <summary>
		/// A blank line uses no task slot, so task indexes do not shift.
		/// </summary>
		public void AddBlankLine()
		{
			tasksList.AddBlankLine();
		}



		public void TaskComplete(int i)
		{
			Tasks[i].status = TaskStatus.Complete;

			progress.NodeComplete(Tasks[i].ProgressClassIndex);
			tasksList.TaskComplete(Tasks[i].TasksListIndex);
		}

		public void TaskActive(int i)
		{
			Tasks[i].status = TaskStatus.Active;

			progress.NodeActive(Tasks[i].ProgressClassIndex);
			tasksList.TaskIncomplete(Tasks[i].TasksListIndex);
		}

		public void TaskInactive(int i)
		{
			Tasks[i].status = TaskStatus.Inactive;

			progress.NodeInactive(Tasks[i].ProgressClassIndex);
		}

		public void TaskSkipped(int i)
		{
			Tasks[i].status = TaskStatus.Skipped;

			progress.NodeSkipped(Tasks[i].ProgressClassIndex);
		}

		public WizardState(WizardType wE , DesktopClub club)
		{
			eEnum         = wE;
			currentClub   = club;

			Tasks = new TaskObject[25];

			progress  = new ProgressClass();
			tasksList = new TasksList();
		}



		/// <summary>
		/// Save returns the whole 25-slot array, including unused default entries. Those have
		/// no names and are skipped. Comment entries are shown as lines
		/// but take no slot here.
		/// </summary>
		public void Load(TaskObject[] SavedTasks)
		{
			foreach(TaskObject i in SavedTasks)
			{
				if(i.name1 == null && i.name2 == null)
					continue;

				switch(i.status)
				{
					case TaskStatus.Comment:
						tasksList.AddLine(i.name1+i.name2);
						break;

					case TaskStatus.Active:
						this.TaskActive(this.AddTask(i.name1,i.name2));
						break;

					case TaskStatus.Complete:
						this.TaskComplete(this.AddTask(i.name1,i.name2));
						break;

					case TaskStatus.Inactive:
						this.TaskInactive(this.AddTask(i.name1,i.name2));
						break;

					case TaskStatus.Skipped:
						this.TaskSkipped(this.AddTask(i.name1,i.name2));
						break;
				}
			}
			
		}

		public TaskObject[] Save()
		{
			return Tasks;
		}

		public bool IsWizardStateSaved()
		{
			return currentClub.WizardInfo.IsWizardSaved(eEnum);
		}

		/// <summary>
		/// The list position i is used as the task index. This only holds when NumTasks was zero
		/// before the call. Comment items take a slot through AddLine and get no status call.
		/// </summary>
		public void LoadFromClub()
		{
			ArrayList List = new ArrayList();

			currentClub.WizardInfo.Load(eEnum,List);

			for(int i=0;i<List.Count;i++)
			{
				WizardStateInfo.TaskItem item = (WizardStateInfo.TaskItem)List[i];

				if(item.status == TaskStatus.Comment)
				{
					AddLine( item.name1+item.name2 );
					continue;
				}

				AddTask( item.name1,item.name2 );

				switch(item.status)
				{
					case TaskStatus.Complete:
						TaskComplete(i);
						break;

					case TaskStatus.Active:
						TaskActive(i);
						break;

					case TaskStatus.Inactive:
						TaskInactive(i);
						break;

					case TaskStatus.Skipped:
						TaskSkipped(i);
						break;
				}
			}
		}

		public void SaveWizardState()
		{
			ArrayList List = new ArrayList();

			// Only the first NumTasks slots are saved, comment slots included.
			for(int i=0;i<NumTasks;i++)
			{
				TaskItem item = new WizardStateInfo.TaskItem(Tasks[i].name1,Tasks[i].name2,Tasks[i].status);
				List.Add(item);
			}

			currentClub.WizardInfo.Save(eEnum,List);

		}

		public void UnSaveWizardState()
		{
			currentClub.WizardInfo.Unsave(eEnum);
		}


	}
}
