/*
 * Reads a response body as a string, a byte array or form-data pairs.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestResponseContent
    {
        string ReadAsString();

        Byte[] ReadAsByteArray();

        Dictionary<string, string> ReadAsFormData();
    }
}
