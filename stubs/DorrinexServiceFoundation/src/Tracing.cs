// Stand-in for the service foundation's tracing (outside code): Static.Trace and one trace per activity,
// each writing its lines to "<folder>/<name>.log"; the folder is the program's folder until
// UpdateTraceListeners(dataPath) moves it to "<dataPath>/Trace".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace Dorrinex.ServiceFoundation
{
	public static class Static
	{
		public static readonly TraceLog Trace = new TraceLog("Dorrinex.ServiceFoundation");
	}

	/// <summary>The members of a trace source that the foundation's users call (Mono's TraceSource.TraceInformation writes nothing).</summary>
	public sealed class TraceLog
	{
		private readonly string _name;

		internal TraceLog(string name)
		{
			_name = name;
		}

		public void TraceInformation(string message) => TraceEvent(TraceEventType.Information, 0, message);

		public void TraceInformation(string format, params object[] args) => TraceEvent(TraceEventType.Information, 0, string.Format(format, args));

		public void TraceEvent(TraceEventType type, int id, string message)
			=> ActivityTracerScope.WriteLine(_name, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {type} {id}: {message}");
	}

	public enum TraceActivity
	{
		[Description("UserConfig")] UserConfig
	}

	public static class TraceActivityExtensions
	{
		public static string GetDescription(this TraceActivity activity)
		{
			var field = typeof(TraceActivity).GetField(activity.ToString());
			var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
			return attribute?.Description ?? activity.ToString();
		}
	}

	public sealed class ActivityTracerScope : IDisposable
	{
		private static readonly object Sync = new object();
		private static readonly Dictionary<TraceActivity, TraceLog> Traces = new Dictionary<TraceActivity, TraceLog>();
		private static string _folder = AppDomain.CurrentDomain.BaseDirectory;
		private readonly TraceLog _parent;
		private readonly TraceActivity _activity;

		public ActivityTracerScope(TraceLog parent, TraceActivity activity)
		{
			_parent = parent;
			_activity = activity;
			Trace = GetTrace(activity);
			_parent.TraceInformation("Begin activity \"{0}\"", activity.GetDescription());
		}

		public TraceLog Trace { get; }

		public void Dispose() => _parent.TraceInformation("End activity \"{0}\"", _activity.GetDescription());

		public static void UpdateTraceListeners(string dataPath)
		{
			lock (Sync) _folder = Path.Combine(dataPath, "Trace");
		}

		public static TraceLog GetTrace(TraceActivity activity)
		{
			lock (Sync)
			{
				if (!Traces.TryGetValue(activity, out var trace))
					Traces[activity] = trace = new TraceLog(activity.GetDescription());
				return trace;
			}
		}

		internal static void WriteLine(string name, string line)
		{
			lock (Sync)
			{
				Directory.CreateDirectory(_folder);
				File.AppendAllText(Path.Combine(_folder, name + ".log"), line + Environment.NewLine);
			}
		}
	}
}
