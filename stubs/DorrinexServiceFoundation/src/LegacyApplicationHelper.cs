// Stand-in for the service foundation's legacy application settings (outside code): the scheduler's
// program folder and data folder, both the program's folder until SetSchedulerPaths sets them.
using System;

namespace Dorrinex.ServiceFoundation
{
	public static class LegacyApplicationHelper
	{
		public static class ConfigValues
		{
			public static string SchedulerPath { get; private set; } = AppDomain.CurrentDomain.BaseDirectory;

			public static string SchedulerDataPath { get; private set; } = AppDomain.CurrentDomain.BaseDirectory;

			public static void SetSchedulerPaths(string schedulerPath, string schedulerDataPath)
			{
				SchedulerPath = schedulerPath;
				SchedulerDataPath = schedulerDataPath;
			}
		}
	}
}
