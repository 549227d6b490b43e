using System;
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
}
