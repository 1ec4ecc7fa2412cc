/*
 * Reflection helpers that find types or properties marked with an attribute, in one assembly or
 * across every assembly loaded in the current app domain. Where needed, each match is paired with
 * its first attribute instance.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public static class ScanAssemblyByAttribute
    {
        public static IEnumerable<ClassTypePairAttribute<T>> Scan<T>(Assembly assembly) where T : Attribute
        {
            // Attribute.IsDefined and GetCustomAttributes both include inherited attributes, so a
            // subclass of a marked class is returned too.
            return assembly.GetTypes()
                .Where(t => Attribute.IsDefined(t, typeof(T)))
                .SelectSafe(t => new ClassTypePairAttribute<T>((T)t.GetCustomAttributes(typeof(T), true).FirstOrDefault(), t));
        }

        public static IEnumerable<ClassTypePairAttribute<T>> Scan<T>() where T : Attribute
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectManySafe(a => Scan<T>(a));
        }

        public static IEnumerable<PropertyTypePropertyInfoAttribute<T>> ScanForProperties<T>(Type classType) where T : Attribute
        {
            // GetProperties returns only public properties, so non-public ones are never
            // inspected.
            return classType.GetProperties()
                .Where(t => Attribute.IsDefined(t, typeof(T)))
                .Select(t => new PropertyTypePropertyInfoAttribute<T>((T)t.GetCustomAttributes(typeof(T), true).FirstOrDefault(), t));
        }

        public static IEnumerable<Type> GetAppDomainTypesContainingAttribute(Type attributeType)
        {
            // Uses plain SelectMany, so an exception from any assembly's GetTypes reaches the
            // caller when the result is enumerated.
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => GetTypesContainingAttribute(assembly, attributeType), (assembly, type) => type);
        }

        public static IEnumerable<Type> GetTypesContainingAttribute(Assembly assembly, Type attributeType)
        {
            return assembly.GetTypes()
                .Where(type => Attribute.IsDefined(type, attributeType));
        }
    }
}
