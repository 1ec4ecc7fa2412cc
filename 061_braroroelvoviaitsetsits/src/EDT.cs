/*
 * Gives DTM the name EDT. The constructors and the PER decoder pass straight through to DTM, and
 * XML encoding only supplies EDT when no element name is given.
 */
using System;
using Com.Garlabex.Asn1.Runtime;


namespace braroro.elvovia.its.etsi.ts {
    public class EDT : DTM {
        public string AsnTypeName {
            get {
                return "EDT";
            }
        }
        
        static EDT ()
        {
            Asn1Type._SetKey2 (_IVIValues._rtkey);
            Asn1Type._SetLicLocation (_IVIValues._licLocation);
        }

        public EDT () : base ()
        {
        }

        public EDT (DTM_year year_, DTM_month_day month_day_, PMD pmd_, DTM_hourMinutes hourMinutes_, DayOfWeek dayOfWeek_, HoursMinutes period_) : base (year_, month_day_, 
            pmd_, 
            hourMinutes_, 
            dayOfWeek_, 
            period_)
        {
        }


        public override void Decode (Asn1PerDecodeBuffer buffer) 
        {
          base.Decode (buffer);
          
        }

        /// <summary>
        /// A name passed by the caller always wins; EDT is only used when none is given.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer,
                                     string elemName)
        {
            
          if (elemName == null)
            elemName = "EDT";

          base.Encode (buffer, elemName);
        }


    }
    //end of 'Class EDT'
}
//end of 'Package Ivi'
