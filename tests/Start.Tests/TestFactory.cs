using System;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Start.Tests
{
    /// <summary> A program's factory, as each program derives its own. </summary>
    public class TestFactory : DependencyFactoryBase<TestFactory>
    {
        public Action<TestFactory> OnInitializing;

        protected override void OnInitialize() => OnInitializing?.Invoke(this);
    }
}
