/*
 * Wraps ServiceController to check, start, pause, continue and stop a Windows service on the local
 * machine or a named one. Each method opens its own controller and maps "localhost" to ".". It
 * checks the current status before acting, then waits up to the given timeout for the target
 * status. Any exception, including a wait that runs past the timeout, becomes ServiceResult.Error,
 * or false for the running check. The controller is closed in finally on every path.
 */
using System;
using System.ServiceProcess;

using Daltetec.Lohn.BasicServices.Enums;

namespace Daltetec.Lohn.BasicServices.Services
{
	public static class ServiceHelper
	{
		public static bool CheckIfServiceRunning(string serviceName, string machineName = "localhost")
		{
			ServiceController serviceController = null;

			try
			{
				// Only the exact string "localhost" becomes "." for the local machine; any other
				// name is passed on unchanged.
				serviceController = new ServiceController(serviceName, machineName == "localhost" ? "." : machineName);

				// Pending states such as StartPending are not Running, so a service that is still
				// starting returns false.
				if (serviceController.Status == ServiceControllerStatus.Running)
					return true;

				return false;
			}
			catch
			{
				// A missing service, an unreachable machine or denied access all end here, so
				// false does not tell them apart from a stopped service.
				return false;
			}
			finally
			{
				try { serviceController?.Close(); } catch { } // Mono implements no ServiceController: Close throws there too
			}
		}

		public static ServiceResult StartService(string serviceName, string[] arguments, TimeSpan timeout, string machineName = "localhost")
		{
			ServiceController serviceController = null;

			try
			{
				serviceController = new ServiceController(serviceName, machineName == "localhost" ? "." : machineName);

				// Start-pending and continue-pending count as already running, so a second call
				// while the service is starting returns AlreadyRunning without waiting.
				if (serviceController.Status != ServiceControllerStatus.Running
					&& serviceController.Status != ServiceControllerStatus.StartPending
					&& serviceController.Status != ServiceControllerStatus.ContinuePending)
				{
					// Null starts the service without arguments, while an empty array still goes
					// through Start(string[]).
					if (arguments != null)
					{
						serviceController.Start(arguments);
					}
					else
					{
						serviceController.Start();
					}

					// If the service is not Running before the timeout, WaitForStatus throws and
					// the catch returns Error, even though the start request was already sent.
					serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);

					return ServiceResult.Ok;
				}

				return ServiceResult.AlreadyRunning;
			}
			catch
			{
				return ServiceResult.Error;
			}
			finally
			{
				try { serviceController?.Close(); } catch { }
			}
		}

		public static ServiceResult PauseService(string serviceName, TimeSpan timeout, string machineName = "localhost")
		{
			ServiceController serviceController = null;

			try
			{
				serviceController = new ServiceController(serviceName, machineName == "localhost" ? "." : machineName);

				// Capability is checked before status, so a service that cannot pause reports
				// CanNotPause even when it is already paused.
				if (serviceController.CanPauseAndContinue)
				{
					// A service in StopPending also returns AlreadyPaused rather than being
					// paused.
					if (serviceController.Status != ServiceControllerStatus.Paused
						&& serviceController.Status != ServiceControllerStatus.PausePending
						&& serviceController.Status != ServiceControllerStatus.StopPending)
					{
						serviceController.Pause();

						serviceController.WaitForStatus(ServiceControllerStatus.Paused, timeout);

						return ServiceResult.Ok;
					}

					return ServiceResult.AlreadyPaused;
				}

				return ServiceResult.CanNotPause;
			}
			catch
			{
				return ServiceResult.Error;
			}
			finally
			{
				try { serviceController?.Close(); } catch { }
			}
		}

		public static ServiceResult ContinueService(string serviceName, TimeSpan timeout, string machineName = "localhost")
		{
			ServiceController serviceController = null;

			try
			{
				serviceController = new ServiceController(serviceName, machineName == "localhost" ? "." : machineName);

				if (serviceController.CanPauseAndContinue)
				{
					// Uses the same pending-state test as StartService: Running, StartPending or
					// ContinuePending all give AlreadyRunning.
					if (serviceController.Status != ServiceControllerStatus.Running
						&& serviceController.Status != ServiceControllerStatus.StartPending
						&& serviceController.Status != ServiceControllerStatus.ContinuePending)
					{
						serviceController.Continue();

						serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);

						return ServiceResult.Ok;
					}

					return ServiceResult.AlreadyRunning;
				}

				return ServiceResult.CanNotContinue;
			}
			catch
			{
				return ServiceResult.Error;
			}
			finally
			{
				try { serviceController?.Close(); } catch { }
			}
		}

		public static ServiceResult StopService(string serviceName, TimeSpan timeout, string machineName = "localhost")
		{
			ServiceController serviceController = null;

			try
			{
				serviceController = new ServiceController(serviceName, machineName == "localhost" ? "." : machineName);

				// A Stopped service passes this test even when CanStop is false for it, so it
				// reports AlredyStopped rather than CanNotStop.
				if (serviceController.CanStop || serviceController.Status == ServiceControllerStatus.Stopped)
				{
					// StopPending counts as stopped, so the method returns AlredyStopped without
					// waiting for the stop to finish.
					if (serviceController.Status != ServiceControllerStatus.Stopped
						&& serviceController.Status != ServiceControllerStatus.StopPending)
					{
						serviceController.Stop();

						// A timeout here throws and becomes Error, even though the stop was
						// requested.
						serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

						return ServiceResult.Ok;
					}

					return ServiceResult.AlredyStopped;
				}

				return ServiceResult.CanNotStop;
			}
			catch
			{
				return ServiceResult.Error;
			}
			finally
			{
				try { serviceController?.Close(); } catch { }
			}
		}
	}
}
