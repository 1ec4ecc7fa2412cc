/*
 * Declares integer-addressed mailboxes of byte-array messages. It covers lookup and creation by
 * name, message count, peek by position, enqueue, and dequeue into a new or caller buffer. Errors
 * come back as negative codes that ErrorString_MAIL turns into text.
 */
namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IPostino
    {
        void Init();
        void Reset_MAIL();
        string ErrorString_MAIL(int iErr);
        int Info_MAIL(int addr);
        int Chi_MAIL(string name);
        string TraceMailboxAllocationStatus();
        int Leggo_MAIL(int addr, int indx, out byte[] pointer);
        int Get_MAIL(string name);
        int Invio_MAIL(int addr, int len, byte[] buffer);
        int Ritiro_MAIL(int addr, out byte[] buffer);
        int Ritiro_MAIL(int addr, int len, byte[] buffer);
    }
}
