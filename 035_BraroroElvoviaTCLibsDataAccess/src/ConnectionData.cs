using System;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    /// <summary>
    ///     Datos de una base de datos
    /// </summary>
    public class ConnectionData : ICloneable
    {
        /// <summary>
        /// Filled on the first read of CultureInfo. Changing Culture afterwards does not refresh
        /// it.
        /// </summary>
        private CultureInfo cultureInfo;

        /// <summary>
        ///     Datos de conexión a la BBDD asigna a contexto
        /// </summary>
        public string DataBase { get; set; }

        /// <summary>
        ///     Servidor
        /// </summary>
        public string Server { get; set;}

        /// <summary>
        ///     Puerto
        /// </summary>
        public int Port { get; set;}

        /// <summary>
        ///     Nombre de la BBDD
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Usuario
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        ///     Contraseña
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        ///     Cultura (Permite forzar distintos formatos en fechas sobre la database)
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        ///     Cultura como cultureInfo
        /// </summary>
        public CultureInfo CultureInfo => cultureInfo ??= string.IsNullOrEmpty(Culture)
            ? CultureInfo.InvariantCulture
            : new CultureInfo(Culture);

#region Object methods

        /// <summary>
        /// Placeholders keep log text readable when fields are empty. Username and Password are not
        /// included; this text appears in link logs and exceptions.
        /// </summary>
        public override string ToString()
        {
            return $"{(!string.IsNullOrEmpty(DataBase) ? DataBase : "<Database null>")} {(!string.IsNullOrEmpty(Server) ? Server : "<Server null>")} {(!string.IsNullOrEmpty(Name) ? Name : "<Name null>")}";
        }
#endregion

        /// <summary>
        ///     Implementación de un copia para que no se solapen las claves The Cloneable Interface
        /// </summary>
        public object Clone()
        {
            // A new instance, so decrypting Password on the copy leaves the configured value
            // untouched. The cached culture is not copied and is rebuilt from Culture.
            return new ConnectionData
            {
                DataBase = DataBase,
                Server = Server,
                Port = Port,
                Name = Name,
                Username = Username,
                Password = Password,
                Culture = Culture
            };
        }
    }
}
