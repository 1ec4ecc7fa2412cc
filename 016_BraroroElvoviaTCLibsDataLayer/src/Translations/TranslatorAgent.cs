/*
 * Loads translations from every registered translator provider and returns them merged into one
 * list.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Translations
{
    public class TranslatorAgent : ITranslatorAgent
    {
        private readonly IDataProviderManager providerManager;

        public TranslatorAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// ToList runs every provider's Select now rather than at enumeration. With no providers
        /// the list is empty.
        /// </summary>
        public IEnumerable<Translation> Select()
        {
            return providerManager
                .GetProviders<ITranslatorProvider>()
                .SelectMany(p => p.Select())
                .ToList();
        }
    }
}
