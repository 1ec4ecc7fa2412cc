/*
 * Loads every PER-encoded MAPEM file in the mapem folder under the working directory when
 * constructed and keeps them in memory, so lookups by intersection id never read the disk. A file
 * that fails to decode is logged and skipped, and a missing folder leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Garlabex.Asn1.Runtime;
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class FileSystemMapemRepository : IMapemRepository
    {
        private readonly List<MAPEM> mapems = new List<MAPEM>();

        public FileSystemMapemRepository()
        {
            if (Directory.Exists(Path.Combine(".", "mapem")))
                foreach (var file in Directory.EnumerateFiles(Path.Combine(".", "mapem"), "*.per"))
                    try
                    {
                        var buf = new Asn1PerDecodeBuffer(File.ReadAllBytes(file), false);
                        var mapem = new MAPEM();
                        mapem.Decode(buf);
                        mapems.Add(mapem);
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Cannot read MAPEM file $" + file,e);
                    }
        }

        /// <summary>
        /// Returns the first loaded MAPEM, in file enumeration order, that holds an intersection
        /// with this id, or null when none does.
        /// </summary>
        public MAPEM GetByIntersectionId(long intersectionId)
        {
            return mapems.FirstOrDefault(m =>
                m.map.intersections.elements.Any(i => i.id.id.mValue == intersectionId));
        }
    }
}
