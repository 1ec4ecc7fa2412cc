namespace Braroro.Elvovia.Libs.Net
{
	using Braroro.Elvovia.Libs.DependencyInjection;
	using Braroro.Elvovia.Libs.IO;
	using Braroro.Elvovia.Libs.Net.Ftp;

	/// <summary>
	/// Extension methods for dependency factory
	/// </summary>
	public static class DependencyFactoryExtensions
	{
		/// <summary>
		/// Registers all services in the instance into the container
		/// </summary>
		/// <param name="dependencyFactory">Dependency factory implementation</param>
		/// <returns>Dependency factory instance</returns>
		public static IDependencyFactory UseNet(this IDependencyFactory dependencyFactory)
		{
			// The helper is registered as a single shared instance, and only when no other
			// registration for it already exists, so a host's own file helper is kept.
			dependencyFactory.RegisterTypeAsSingleton<IFileHelper, FileHelper>(new RegisterOptions { OnlyIfDontExist = true });
			// Each client is transient: it holds its own connection state set by Connect, so
			// sharing one instance would mix connections.
			dependencyFactory.RegisterType<IFtpClient, FtpClient>();
			dependencyFactory.RegisterType<ISFtpClient, SFtpClient>();

			return dependencyFactory;
		}
	}
}
