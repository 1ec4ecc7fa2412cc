/*
 * Declares a batch command taking DTOs through Add, reporting PendingRows, exposing Flush and its
 * DTO type.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IMassiveCommand
    {
        Type ExecuteType { get; }

        int PendingRows { get; }

        void Add(object dto);

        void Flush();
    }
}
