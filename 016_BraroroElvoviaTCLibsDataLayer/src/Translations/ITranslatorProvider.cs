/*
 * Has the same signature as ITranslatorAgent: one parameterless read that returns Translation
 * models as a sequence.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Translations
{
    public interface ITranslatorProvider
    {
        IEnumerable<Translation> Select();
    }
}
