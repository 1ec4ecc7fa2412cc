namespace Braroro.Elvovia.Libs.DependencyInjection
{
    /// <summary>
    /// Представляет регистрацию с привязкой типов.
    /// </summary>
    /// <typeparam name="TRegistered">Регистрируемый тип.</typeparam>
    /// <typeparam name="TMapped">Тип привязанный к регистрируемому.</typeparam>
    public class RegistrationT<TRegistered, TMapped> : Registration where TRegistered : class
        where TMapped : class, TRegistered
    {
        /// <summary>
        /// Unnamed registration for the two generic types.
        /// </summary>
        public RegistrationT()
            : base(typeof(TRegistered), typeof(TMapped))
        {
        }

        /// <summary>
        /// Named registration. A null name behaves like the unnamed form for equality.
        /// </summary>
        public RegistrationT(string name)
            : base(typeof(TRegistered), typeof(TMapped), name)
        {
        }
    }
}
