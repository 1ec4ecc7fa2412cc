/*
 * Stores change notifications through every registered user interface provider and reads
 * diagnostic status from all of them.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public class UserInterfaceAgent : IUserInterfaceAgent
    {
        private readonly IDataProviderManager providerManager;

        public UserInterfaceAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// Inserts into every provider. The result is true only when all succeed, since Min over
        /// bools picks false, and it throws InvalidOperationException when no provider is
        /// registered.
        /// </summary>
        public bool Insert(ChangeNotification changeNotification)
        {
            return providerManager
                .GetProviders<IUserInterfaceProvider>()
                .Min(p => p.Insert(changeNotification));
        }

        /// <summary>
        /// Diagnostics from all providers are concatenated into a list.
        /// </summary>
        public IEnumerable<DiagnosticStatusUI> Select()
        {
            return providerManager
                .GetProviders<IUserInterfaceProvider>()
                .SelectMany(p => p.Select())
                .ToList();
        }
    }
}
