/*
 * Adapts an IWebHost to the hosted-service base class. Executing starts the host and returns an
 * already completed task. Disposal disposes the host when it implements IDisposable, then runs the
 * base cleanup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting
{
	public class WebHostService : Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting.HostedServiceBase
	{
		private readonly IWebHost host;

		public WebHostService(IWebHost host)
		{
			this.host = host ?? throw new ArgumentNullException(nameof(host));
		}

		#region Implementation of HostedServiceBase

		protected override Task ExecuteAsync(CancellationToken cancellationToken)
		{
			host.Start();
			return Task.CompletedTask;
		}

		protected override void Dispose(bool disposing)
		{
			(host as IDisposable)?.Dispose();
			base.Dispose(disposing);
		}

		#endregion
	}
}
