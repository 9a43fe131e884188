/*
 * Lets only one piece of async work run at a time through a single busy flag. While work is being
 * awaited, any further request through RunTaskAsync or through the actions built by
 * GetActionWithFunc returns without running. Callers that go through Instance share one object, so
 * they share the flag. Each path skips work whose token is already cancelled and clears the flag
 * when done. It logs cancellation, unwraps aggregate exceptions to their innermost cause and
 * rethrows that cause unless handleException is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace SolsaTor.Core.Common
{
	public class BusyTaskLocker
	{
		static BusyTaskLocker _instance;
		public static BusyTaskLocker Instance
		{
			get
			{
				if (_instance == null)
					_instance = new BusyTaskLocker();
				return _instance;
			}
		}

		/// <summary>
		/// True when no wrapped work is in progress, so callers can check it before triggering
		/// work.
		/// </summary>
		public bool AllowRunTask()
		{
			return !IsBusy;
		}

		bool IsBusy { get; set; }

		public async Task RunTaskAsync(Task task, bool handleException = false, CancellationTokenSource token = null, [CallerMemberName] string caller = "")
		{
			// A token that is already cancelled skips the work. Later cancellation is only seen if
			// the awaited work throws TaskCanceledException.
			if (token != null && token.IsCancellationRequested)
				return;

			// Overlapping calls are dropped, not queued, and the passed task is returned without
			// being awaited.
			if (IsBusy)
				return;

			IsBusy = true;
			Exception exception = null;
			try
			{
				await task;
				IsBusy = false;
			}
			catch (TaskCanceledException)
			{
				//task is canceled, do nothing
				System.Diagnostics.Debug.Write($"{caller} Task Cancelled");
			}
			catch (AggregateException e)
			{
				var ex = e.InnerException;
				// For example, an AggregateException wrapping InvalidOperationException wrapping
				// IOException yields the IOException.
				while (ex.InnerException != null)
					ex = ex.InnerException;
				exception = ex;
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			finally
			{
				// Clearing the flag here covers every path, including cancellation, so a failed or
				// cancelled task never leaves the locker busy.
				IsBusy = false;
				if (exception != null)
				{
					if (!handleException)
						throw exception;
				}
			}
		}

		public Action GetActionWithFunc(Func<Task> func, bool handleException = false, CancellationTokenSource token = null, [CallerMemberName] string caller = "")
		{
			// The lambda is async void, so invoking the returned Action returns at its first
			// await, and its caller cannot await completion or catch the rethrown exception.
			Action action = async () =>
			{
				if (token != null && token.IsCancellationRequested)
					return;

				if (IsBusy)
					return;

				IsBusy = true;
				Exception exception = null;
				try
				{
					await func();
					IsBusy = false;
				}
				catch (TaskCanceledException)
				{
					//task is canceled, do nothing
					System.Diagnostics.Debug.Write($"{caller} Task Cancelled");
				}
				catch (AggregateException e)
				{
					var ex = e.InnerException;
					while (ex.InnerException != null)
						ex = ex.InnerException;
					exception = ex;
				}
				catch (Exception ex)
				{
					exception = ex;
				}
				finally
				{
					IsBusy = false;
					if (exception != null)
					{
						if (!handleException)
							throw exception;
					}
				}
			};

			return action;
		}


		public Action<T> GetActionWithFunc<T>(Func<T, Task> func, bool handleException = false, CancellationTokenSource token = null, [CallerMemberName] string caller = "")
		{
			// Behaves like the parameterless version, passing the Action's argument through to
			// func.
			Action<T> action = async (T t) =>
			{
				if (token != null && token.IsCancellationRequested)
					return;

				if (IsBusy)
					return;

				IsBusy = true;
				Exception exception = null;
				try
				{
					await func(t);
					IsBusy = false;
				}
				catch (TaskCanceledException)
				{
					//task is canceled, do nothing
					System.Diagnostics.Debug.Write($"{caller} Task Cancelled");
				}
				catch (AggregateException e)
				{
					var ex = e.InnerException;
					while (ex.InnerException != null)
						ex = ex.InnerException;
					exception = ex;
				}
				catch (Exception ex)
				{
					exception = ex;
				}
				finally
				{
					IsBusy = false;
					if (exception != null)
					{
						if (!handleException)
							throw exception;
					}
				}
			};

			return action;
		}
	}
}
