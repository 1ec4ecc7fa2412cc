/*
 * Packs and unpacks a mail frame laid out as a 100-byte login name, a 12-byte mailbox name and the
 * message bytes. FillBuffer builds Buffer from Name, Mail and Msg, and FillData splits Buffer back
 * into them. For example, a 30-byte message gives a 142-byte Buffer with the message at offset
 * 112.
 */
using System;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{

      

	public class TCP_Mail : ITCP_Mail
	{
		public const int LengthLoginName = 100;
		public const int LengthProcessName = 12;

		public byte[] Name;
		public byte[] Mail;
		public byte[] Msg;
		public int iLenMsg;

		public byte[] Buffer;


		/*
		 * inizializza la struttura
		 */
		public TCP_Mail()
		{
			Buffer = null;
			Name = new byte[TCP_Mail.LengthLoginName];
			Mail = new byte[TCP_Mail.LengthProcessName];
			Msg = null;
		}

		public void FillBuffer()
        {
			int next = 0;
			// Msg must be set before FillBuffer; the buffer is sized 112 plus its length.
			Buffer = new byte[LengthLoginName + LengthProcessName + Msg.Length];
			Array.Copy(Name, 0, Buffer, next, Name.Length);
			next += LengthLoginName;

			// With no mailbox name the 12-byte field stays zero and the message still starts at 112.
			if (Mail[0] == 0)
			{
				next += LengthProcessName;
			}
			else
			{
				Array.Copy(Mail, 0, Buffer, next, Mail.Length);
				next += LengthProcessName;
			}

			Array.Copy(Msg, 0, Buffer, next, Msg.Length);
		}

		public void FillData()
        {
			int next = 0;
			// Name and Mail are copied only when Buffer is long enough to hold them; otherwise
			// they keep their previous contents.
			if (Buffer.Length >= LengthLoginName)
			{
				Array.Copy(Buffer, next, Name, 0, LengthLoginName);
			}
			next += LengthLoginName;

			if (Buffer.Length >= next + LengthProcessName)
			{
				Array.Copy(Buffer, next, Mail, 0, LengthProcessName);
			}
			next += LengthProcessName;

			// The message is everything from offset 112 on, so a 112-byte Buffer yields an empty
			// Msg.
			Msg = new byte[Buffer.Length - next];
			Array.Copy(Buffer, next, Msg, 0, Buffer.Length - next);

		}
	}

}
