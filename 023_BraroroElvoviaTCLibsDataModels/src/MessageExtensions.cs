/*
 * Checks a Message in a fixed order (container, header, body, then body type) and returns the
 * first failure found as a MessageValidationResult, or Valid when all pass.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    public static class MessageExtensions
    {
        /// <summary>
        /// Passes a null type, so only the three null checks apply.
        /// </summary>
        public static MessageValidationResult IsValid(this Message container)
        {
            return container.IsValid(supportedType: null);
        }

        /// <summary>
        /// Passes typeof(T), so the body must be exactly of type T.
        /// </summary>
        public static MessageValidationResult IsValid<T>(this Message container)
            where T : IMessage
        {
            return container.IsValid(typeof(T));
        }

        public static MessageValidationResult IsValid(this Message container, Type supportedType)
        {
            if (container == null)
            {
                return MessageValidationResult.NullContainer;
            }

            if (container.Head == null)
            {
                return MessageValidationResult.NullHeader;
            }

            if (container.Body == null)
            {
                return MessageValidationResult.NullBody;
            }

            // Type.Equals is an exact match, so a body whose type derives from supportedType is
            // reported as UnsupportedBodyType.
            if (supportedType != null && !container.Body.GetType().Equals(supportedType))
            {
                return MessageValidationResult.UnsupportedBodyType;
            }

            return MessageValidationResult.Valid;
        }
    }
}
