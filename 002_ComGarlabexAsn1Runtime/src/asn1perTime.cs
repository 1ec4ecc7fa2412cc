namespace Com.Garlabex.Asn1.Runtime
{
    /// <summary>  Implementation of time functions
    /// 
    /// </summary>

    public class Asn1PerTime : Asn1TimeUtil
    {
        /// <summary>
        /// Adds no behaviour of its own; every time function comes from the base class.
        /// </summary>
        public Asn1PerTime() : base()
        {
        }
    }

}
