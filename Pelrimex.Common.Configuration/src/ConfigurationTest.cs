using System;
using System.Threading;
using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	public interface ITestable
	{
		ConfigurationTest CreateTest();
	};

	public interface IConfigurationTestReporter
	{
		/// <summary>
		/// Called once per step, before that step runs.
		/// </summary>
		void Progress(string message);
		/// <summary>
		/// Called once at the end; null means success.
		/// </summary>
		void Complete(Exception err);
	};

	/// <summary>
	/// A test of one part of the configuration; TestProcess reports its steps and ends with one
	/// Complete.
	/// </summary>
	public abstract class ConfigurationTest
	{
		protected ConfigurationTest()
		{
		}

		protected abstract void TestProcess(IConfigurationTestReporter reporter);

		/// <summary>
		/// Runs the test on a worker thread and returns at once.
		/// </summary>
		public void Start(IConfigurationTestReporter reporter)
		{
			Thread worker = new Thread(delegate() { TestProcess(reporter); });
			worker.IsBackground = true;
			worker.Start();
		}
	}
}
