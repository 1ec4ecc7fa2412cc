/*
 * Declares conversion between the mail fields and one flat byte buffer, both ways.
 */
namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface ITCP_Mail
    {
        void FillBuffer();
        void FillData();
    }
}
