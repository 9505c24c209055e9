/*
 * Serializable chat message with a sender nickname, a text and an optional byte payload. The
 * payload is read whole through Bytes or in slices through GetBytes. PdfSize and ByteFileOffset
 * are stored as given and are never checked against the payload.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWServer
{
	[Serializable]
	public sealed class UserChatMessage
	{
		private string		m_FromNickname;
		private string		m_Text;

		private readonly byte[] m_pdfFile;
		private int m_pdfSize;
		private int m_ByteFileOffset;

		public UserChatMessage()
		{}

		public UserChatMessage(string fromNickname, string text, byte[] pdfFile,  int iPdfSize, int iOffset)
		{
			m_FromNickname = fromNickname;
			m_Text = text;
			m_pdfSize = iPdfSize;
			m_ByteFileOffset = iOffset;
			if (pdfFile != null)
			{
				// The payload is copied element by element, so later changes to the caller's array
				// do not reach the message. A null array leaves the payload null and ByteCount at
				// 0.
				m_pdfFile = new byte[pdfFile.Length];
				for (int i = 0; i < m_pdfFile.Length; ++i)
				{
					m_pdfFile[i] = pdfFile[i];
				}
			}
		}

		public string FromNickname
		{
			get
			{
				return m_FromNickname;
			}
			set
			{
				m_FromNickname = value;
			}
		}

		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
			}
		}

		public byte[] Bytes
		{
			get { return m_pdfFile; }
		}

		public byte[] GetBytes(int offset, int length)
		{
			byte[] bytes = null;

			if (m_pdfFile != null)
			{
				int count = length;
				// The slice is clamped at the payload end: with 10 bytes, offset 6 and length 8,
				// 14 is not below 10, so count becomes 4. Without a payload the method returns
				// null.
				if (!((offset + length) < m_pdfFile.Length))
					count = m_pdfFile.Length - offset;

				bytes = new byte[count];
				for (int j = 0, i = offset; j < count; j++, i++)
					bytes[j] = m_pdfFile[i];
			}
			return bytes;
		}

		public int ByteCount
		{
			get
			{
				if (m_pdfFile == null)
					return 0;

				return m_pdfFile.Length;
			}
		}

		public int PdfSize
		{
			get
			{
				return m_pdfSize;
			}
			set
			{
				m_pdfSize = value;
			}
		}

		public int ByteFileOffset
		{
			get { return m_ByteFileOffset; }
			set { m_ByteFileOffset = value; }
		}
	}
}
