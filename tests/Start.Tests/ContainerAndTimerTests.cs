/*
 * Checks that a named registration with constructor parameters resolves through the Unity
 * container. It also checks that TimerWrapper runs its callback on Start when RunOnStart is set
 * and keeps one schedule across Stop and Start.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Xunit;

namespace Start.Tests
{
    public interface IGreeter { string Text { get; } }

    public class Greeter : IGreeter
    {
        public Greeter(string text) => Text = text;

        public string Text { get; }
    }

    public class ContainerAndTimerTests
    {
        [Fact]
        public void RegisterType_NamedWithParameters_IsResolvedByNameThroughItsParameters()
        {
            var factory = new TestFactory();
            factory.UseDependencyInjectionUnity();
            // The tuple binds the constructor argument named text, and Resolve must give the same
            // registration name.
            factory.RegisterType<IGreeter, Greeter>("named", () => new[] { Tuple.Create("text", (object)"hello") });

            Assert.Equal("hello", factory.Resolve<IGreeter>("named").Text);
        }

        [Fact]
        public void Timer_RunOnStart_GetsItsState()
        {
            object received = null;
            // The interval is an hour long, so a value received during the test comes from the
            // start, not from a tick.
            using var timer = new TimerWrapper(s => received = s, "state", new TimerOptions { RunOnStart = true, Interval = 3600 });

            timer.Start();

            Assert.Equal("state", received);
        }

        [Fact]
        public async Task Timer_StoppedAndStartedAgain_TicksOnOneSchedule()
        {
            var ticks = 0;
            // Interlocked is used because the callback runs off the test's thread.
            using var timer = new TimerWrapper(_ => Interlocked.Increment(ref ticks), new TimerOptions { Unit = TimeUnit.Millisecond, Interval = 500 });

            // Start, Stop and Start in a row is the case in which a second loop could be left
            // running.
            timer.Start();
            timer.Stop();
            timer.Start();
            await Task.Delay(2300);
            timer.Stop();

            // One schedule ticks about 5 times in 2.3 s; a second loop left running doubles that.
            Assert.InRange(ticks, 1, 6);
        }
    }
}
