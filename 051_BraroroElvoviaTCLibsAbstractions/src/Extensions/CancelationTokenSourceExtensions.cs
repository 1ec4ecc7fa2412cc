namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System.Threading;

	/// <summary>
	/// Helpers for replacing a cancellation token source.
	/// </summary>
	public static class CancelationTokenSourceExtensions
	{
		/// <summary>
		/// Canceles current token source
		/// </summary>
		/// <param name="source"><paramref name="source"/> that is canceled</param>
		/// <returns>new <see cref="CancellationTokenSource"/></returns>
		public static CancellationTokenSource Renew(this CancellationTokenSource source)
		{
			if (source != null)
			{
				if (!source.IsCancellationRequested)
				{
					source.Cancel();
				}

				source?.Dispose();
			}

			return new CancellationTokenSource();
		}
	}
}
