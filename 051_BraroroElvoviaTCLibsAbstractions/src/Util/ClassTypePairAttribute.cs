/*
 * Immutable, serializable pairing of an attribute instance with the class that carries it. Both
 * constructor arguments must be non-null, or ArgumentNullException is thrown.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    [Serializable]
    public class ClassTypePairAttribute<T> where T : Attribute
    {
        public ClassTypePairAttribute(T attribute, Type classType)
        {
            this.ClassType = classType ?? throw new ArgumentNullException(nameof(classType));
            this.Attribute = attribute ?? throw new ArgumentNullException(nameof(attribute));
        }

        public Type ClassType { get; }
        public T Attribute { get; }
    }
}
