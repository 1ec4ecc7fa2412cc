/*
 * Handler contract for one command type, contravariant in that type.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.ApplicationCommand;

namespace Braroro.Elvovia.Libs.ApplicationCommand
{
    public interface ICommandProcessor<in T> where T : CommandBase
    {
        void Process(T command);
    }
}
