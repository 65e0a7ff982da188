/*
 * A write-only stream that collects everything written to it into a StringBuilder, for code that
 * needs a Stream target. Each Write decodes its bytes as UTF-16 little-endian, so writers must
 * encode in that form. Reading and seeking are stubs: Position stays 0 and Read returns 0.
 */
using System;
using System.IO;
using System.Text;

namespace com.obsania.Utility
{
	[Serializable]
	public class clsStringStream : Stream
	{
		private StringBuilder m_sbdText = null;

		public clsStringStream(int p_intBufferSize)
		{
			m_sbdText=new StringBuilder(p_intBufferSize);
		}
		public clsStringStream():this(100)
		{
		}
		#region override public methods or properties
		public override bool CanRead
		{
			get
			{
				return false;
			}
			
		}
		public override bool CanSeek
		{
			get
			{
				return false;

			}
		
		}
		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override void Flush()
		{
			
			
		}

		public override long Length
		{
			get
			{
				// This counts characters, not bytes: writing 6 bytes adds 3 characters, so Length
				// grows by 3.
				return  m_sbdText.Length;
			}
		}
		
		public override long Position
		{
			get
			{
				return 0;
			}
			set
			{
				
			}
		}
		
		public override int Read(byte[] buffer, int offset, int count)
		{
			return 0;
		}
		
		public override long Seek(long offset, SeekOrigin origin)
		{
			return 0;
		}
		
		public override void SetLength(long value)
		{
		}
		
		public override void Write(byte[] buffer, int offset, int count)
		{
			System.Text.Encoding objEnc=System.Text.Encoding.Unicode;
		    string strTemp=objEnc.GetString(buffer,offset,count);
			m_sbdText.Append(strTemp);
			
		}

		#endregion override
		public StringBuilder m_SbdText
		{
			get {return m_sbdText;}
		}

	}
}
