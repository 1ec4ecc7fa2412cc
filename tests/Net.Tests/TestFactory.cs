using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;

namespace Net.Tests
{
    /// <summary>
    /// A container as the programs build theirs (Unity), holding what each test registers.
    /// </summary>
    public sealed class TestFactory : DependencyFactoryBase<TestFactory>
    {
        public static IDependencyFactory Create() => new TestFactory().UseDependencyInjectionUnity();
    }
}
