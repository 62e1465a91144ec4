/*
 * Captures, removes and recreates Windows scheduled tasks through one shared static scheduler.
 * GetScheduledTasks fills a static list with the tasks of three creator identities, and the delete
 * method removes every task of those creators. RestoreScheduledTasks rebuilds from that list any
 * task whose name is no longer registered, so it acts only on what the most recent
 * GetScheduledTasks captured. The list can also be written to a SOAP file and read back from one.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Principal;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

using LanriVo;

using TaskScheduler;

namespace AutoUpdater
{
	public sealed class ScheduleOperations
	{
		/// <summary>
		/// Shared snapshot of captured tasks: cleared and refilled by GetScheduledTasks, and read
		/// by RestoreScheduledTasks and SaveTasksToFile.
		/// </summary>
		private static ArrayList   _objTasksList = null;
		
		private static Scheduler _scheduler = null;
		private static object _lockFlag = new object(); // sync object for Xml I/O operation

		static ScheduleOperations()
		{
			// create scheduler object
			_objTasksList = new ArrayList();
			_scheduler = new Scheduler();
		}
		
		static public void GetScheduledTasks() 
		{
			object objTask;

			_objTasksList.Clear();

			foreach(SchedulerTask oTask in _scheduler.Tasks)
			{
			 	// Only tasks whose creator equals one of the three creator constants are captured;
			 	// tasks with any other creator stay out of the snapshot.
			 	if(oTask.Creator == Scheduler.OnlineTasksCreator || oTask.Creator == Scheduler.LocalTasksCreator || oTask.Creator == Scheduler.LiveProtectTaskCreator)
				{
					objTask = oTask;
					
					_objTasksList.Add(objTask);
				}	
			}

		}

		
		static public void DeleteVALSAFENScheduledTasks() 
		{
			_scheduler.DeleteAll(Scheduler.OnlineTasksCreator);
			_scheduler.DeleteAll(Scheduler.LocalTasksCreator);
			_scheduler.DeleteAll(Scheduler.LiveProtectTaskCreator);
		}

		
		static private void  FormTask(TaskScheduler.SchedulerTask task, out TaskScheduler.SchedulerTask newtask)
		{
			TaskScheduler.SchedulerTask ctask = _scheduler.Tasks.NewTask(task.Name);

			ctask.ApplicationName = task.ApplicationName;
			ctask.Parameters = task.Parameters;

			TaskScheduler.TriggerList TaskTriggers = task.Triggers;
			
			foreach(TaskScheduler.Trigger trig in TaskTriggers)
			{
				ctask.Triggers.Add(trig);
			}

			// This is an exact comparison, so only flags equal to Interactive alone become
			// RunOnlyIfLoggedOn; Interactive combined with another flag, for example
			// Interactive|Hidden (0x201), is copied unchanged.
			if(task.Flags == TaskFlags.Interactive)
			{
				ctask.Flags = TaskFlags.RunOnlyIfLoggedOn;  
			}
			else
			{
				ctask.Flags = task.Flags;
			}



			// The copy runs under the current Windows identity name and passes null as the
			// password.
			ctask.SetAccountInformation(WindowsIdentity.GetCurrent().Name.ToString(), null);

			ctask.WorkingDirectory = task.WorkingDirectory;
			ctask.Hidden = task.Hidden;
			ctask.Creator = task.Creator;

			newtask = ctask;
		}

		static public void  RestoreScheduledTasks() 
		{
			SchedulerTask objTask = null;

			string objName = string.Empty;
		

			if(_objTasksList.Count == 0)
				return;

			SchedulerTask task = null;

			foreach(object o in _objTasksList)
			{
			    objTask = (SchedulerTask)o;
			    objName = objTask.Name;
				

				// A task whose name still exists is skipped, so restoring twice does not add
				// duplicates.
				if(_scheduler.Tasks[objName] == null) 
				{
					task = _scheduler.Tasks.NewTask(objName);

					FormTask(objTask, out task);
					
					task.Save();
				}
			}
		}
	
		static public void SaveTasksToFile(string filename)
		{
			// FileMode.Create replaces any existing file. A failure to open it happens before the
			// try, so it reaches the caller without being logged.
			FileStream fs = new FileStream(filename, FileMode.Create);
			SoapFormatter formatter = new SoapFormatter();
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

			try
			{
				formatter.Serialize(fs, _objTasksList);
			}
			catch(SerializationException exc)
			{
				SysLog.LogError(exc,"Failed to serialize.");
			}
			catch(Exception ex)
			{
				SysLog.LogError(ex,"Error saving Tasks at SaveTasksToFile.");
			}
			finally	 
			{
				fs.Close();
			}
		}

		/// <summary>
		/// Returns the deserialized list. It returns null when the file is absent, when
		/// deserialization or the cast fails, or when the result is null; errors are logged, not
		/// thrown.
		/// </summary>
		static private ArrayList GetTasksFromFile(string filename)
		{
			lock(_lockFlag)
			{
				try 
				{
					if(File.Exists(filename))
					{
						using (FileStream fs = new FileStream(filename,   FileMode.Open))
						{
							SoapFormatter formatter = new SoapFormatter();
							formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
							ArrayList o  = (ArrayList)formatter.Deserialize(fs);
							
							if (o != null) 
								return o; 
						}
					}
				} 
				catch (Exception ex) 
				{
					SysLog.LogError(ex,"Error loading Tasks at GetConfigFromFile().");
				}

				return null;	
			}
		}
	}
}
