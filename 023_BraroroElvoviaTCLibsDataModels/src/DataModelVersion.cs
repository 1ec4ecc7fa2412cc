/*
 * Stamps headers with this assembly's major and minor version and checks incoming headers against
 * them. A mismatch only logs a warning, and the message is not rejected.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public static class DataModelVersion
    {
        /// <summary>
        /// Read once, from the assembly that holds MessageHeader. Build and revision numbers play
        /// no part in the check.
        /// </summary>
        private static readonly int CurrentVersion = typeof(MessageHeader).GetTypeInfo().Assembly.GetName().Version.Major;
        private static readonly int CurrentSubVersion = typeof(MessageHeader).GetTypeInfo().Assembly.GetName().Version.Minor;

        public static MessageHeader GetHeader()
        {
            return new MessageHeader() { Version = CurrentVersion, SubVersion = CurrentSubVersion };
        }

        public static void Check(MessageHeader value)
        {
            if (value.Version != CurrentVersion || value.SubVersion != CurrentSubVersion)
            {
                Logger.Warn($"Expect message version {CurrentVersion}.{CurrentSubVersion} but arrives version {value.Version}.{value.SubVersion}");
            }
        }

    }
}
