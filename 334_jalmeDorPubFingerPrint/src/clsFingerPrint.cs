/*
 * Wraps a fingerprint sensor ActiveX control, hosted on a frmFingerPrint dialog, to check a live
 * finger against a stored template and to enroll new templates. Each public method builds its own
 * dialog, opens the sensor, and closes both sensor and dialog before it returns. Templates travel
 * as byte arrays, but the control works on short arrays, so BytesFromShorts and ShortsFromBytes
 * convert between the two. Enrollment writes samples to bitmap files beside the executable, keeps
 * the highest-scoring sample, and then deletes the files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace jalmeDor.Pub.FingerPrint
{
	public class clsFingerPrint
	{
		/// <summary>
		/// Holds one enrollment sample: the capture call's return value, its flag and minutiae
		/// count, the bitmap path it wrote, and a byte copy of the template.
		/// </summary>
		internal struct CaptureState
		{
			public int result;
			public int flag;
			public int nMinu;
			public string fileName;
			public byte[] minu;
		};

		private frmFingerPrint frmFP = new frmFingerPrint() ;


		public clsFingerPrint()
		{
		}

		/// <summary>
		/// Returns true once a live capture matches the stored template bytes, within at most retry
		/// attempts. A capture result of zero uses up an attempt without matching or pausing; with
		/// retry of zero or less the loop never runs and false is returned.
		/// </summary>
		public bool VerifyFingerPrint(byte[] bytes, int retry)
		{
			frmFingerPrint frm = new frmFingerPrint();
			frm.Text = frm.Text + " - " + "指纹比对";
			frm.lblCover.Visible = false;
			frm.Show();
			Application.DoEvents();

			short[] shortArr = ShortsFromBytes(bytes);
			bool match = false;
			short[] tmpMinu = new short[512];
			int nMinutiae = 0;
			int flag = 0;

			int retryMax = retry;
			
			frm.axEpassFP1.FP_OpenSensor();
			// A non-positive handle means the sensor did not open, so the dialog is closed before
			// the message box.
			if (frm.axEpassFP1.FPSensorHand <= 0)
			{
				frm.Close();
				MessageBox.Show("指纹识别设备打开失败!");
				return false;
			}

			while(retry > 0)
			{
				// The prompt counts the attempt about to be made: with retryMax 3 and retry 2 it
				// shows 2/3.
				if(retry < retryMax)
				{
					frm.axEpassFP1.FP_ShowMsg("比对失败,重试" + Convert.ToString(retryMax - retry + 1) + "/" + Convert.ToString(retryMax));  
				}
				else
				{
					frm.axEpassFP1.FP_ShowMsg("请按手指");   
				}
				frm.lblCover.Visible = true;
				Application.DoEvents();
				int result = frm.axEpassFP1.FP_GetImage_With_AutoDetect(500, 20, ref tmpMinu[0], ref nMinutiae, ref flag, true, "");
				Application.DoEvents();
                if(result != 0)
				{

					// Compares the 512-short capture buffer with the stored template; any positive
					// score counts as a match.
					if(frm.axEpassFP1.FP_MatchPrint(ref tmpMinu[0], ref shortArr[0]) > 0)
					{
						match = true;
						break;
					}
					else
					{
						
						// Hiding the cover and sleeping half a second gives a visible pause before
						// the next attempt.
						frm.lblCover.Visible = false;
						Application.DoEvents();
						Thread.Sleep(500);

					}
				}

				retry--;
			}
			
			frm.axEpassFP1.FP_CloseSensor();
			frm.Close();

			return match;
		}
		/// <summary>
		/// Compares two stored templates directly, without the sensor; a null on either side yields
		/// false.
		/// </summary>
		private bool VerifyFingerPrint(frmFingerPrint frm, byte[] bytesA, byte[] bytesB)
		{
			if(bytesA == null || bytesB == null) 
				return false;
			short[] shortA = ShortsFromBytes( bytesA );
			short[] shortB = ShortsFromBytes( bytesB );
			return frm.axEpassFP1.FP_MatchPrint(  ref shortA[0], ref shortB[0] ) > 0;
		}
		/// <summary>
		/// Enrolls a finger from three samples, each allowed three capture attempts. Returns 0 with
		/// the best template and image, or -1 after any failure with both outputs set to null.
		/// </summary>
		public long GetFingerPrint(ref byte[] bytes, ref Image	img)
		{
			frmFingerPrint frm = new frmFingerPrint();
			frm.Text = frm.Text + " - " + "指纹采集";
			frm.Show();
			Application.DoEvents();

			frm.axEpassFP1.FP_OpenSensor();
			if (frm.axEpassFP1.FPSensorHand <= 0)
			{
				frm.Close();
				MessageBox.Show("指纹识别设备打开失败!");
				bytes = null;
				img = null;
				return -1;
			}
			

			short[] tmpMinu = new short[512];
			int nMinutiae = 0;
			int flag = 0;

			int nCount = 3;	    // default collect three fingerprint
			int index = nCount;

			int result = 0;
			int timeout = nCount;
			timeout = 3;
			string message = "请按手指:{0}/{1}[{2}s]"; 
			CaptureState[] states = new CaptureState[nCount];

            string fileName;
			// index counts down from nCount, so samples write fp3.bmp, fp2.bmp, fp1.bmp in turn
			// and fill states from the last slot to the first.
			while(index > 0)
			{
				fileName = Application.StartupPath + @"\fp" + index.ToString() + ".bmp";
				if(File.Exists(fileName))
				{
					File.Delete( fileName );
				}
				result = 0;
				timeout = nCount;
				while(result <= 0 && timeout > 0)
				{
					frm.lblCover.Visible = true;
					Application.DoEvents();
					// The shown time is timeout times three, so one sample's prompts read 9, 6 and
					// 3.
					frm.axEpassFP1.FP_ShowMsg(string.Format(message, nCount+1-index, nCount, timeout*3));   
					result = frm.axEpassFP1.FP_GetImage_With_AutoDetect(
						300, 60, ref tmpMinu[0], ref nMinutiae, ref flag, 
						true, fileName);
					timeout--;
				}
				index--;
				if(result > 0) 
				{   
					states[index].flag = flag;
					states[index].result = result;
					states[index].nMinu = nMinutiae;
					states[index].fileName = fileName;
					// tmpMinu is reused for every capture, so each sample keeps its own byte copy.
					states[index].minu = BytesFromShorts(tmpMinu);
					frm.lblCover.Visible = false;
					Application.DoEvents();
					Thread.Sleep(500);                        
				}
				else
				{
					frm.axEpassFP1.FP_ShowMsg("采集失败!"); 
					frm.axEpassFP1.FP_CloseSensor();
					frm.Close();
					MessageBox.Show("对不起,指纹采集失败或超时!");
					bytes = null;
					img = null;
					return -1;
				}
			}
			frm.axEpassFP1.FP_CloseSensor();
			frm.Close();
			
			// Picks the sample with the largest result plus minutiae count; a tie keeps the lower
			// index, and if every sum is zero, index 0 is used.
			int bestIndex = 0, maxValue = 0;
			for(int i=0; i<nCount; i++)
			{
				if(states[i].result + states[i].nMinu > maxValue)
				{
					bestIndex = i;
					maxValue = states[i].result + states[i].nMinu;
				}
			}

			// The bitmap is read fully into memory, so the Image depends on the MemoryStream
			// rather than the file, which lets the files be deleted below.
			FileStream fs = new FileStream(states[bestIndex].fileName, FileMode.Open, FileAccess.Read );                                         
			byte[] image = new byte[fs.Length];
			fs.Read(image, 0, (int)fs.Length);
			fs.Close();
			MemoryStream m = new MemoryStream(image);
			
			bytes = states[bestIndex].minu;
			img = Image.FromStream(m);

			for(int i=0; i<nCount; i++)
			{
				if(File.Exists(states[i].fileName))
				{
					File.Delete( states[i].fileName );
				}
			}

			return 0;
		}
		
		/// <summary>
		/// Same enrollment as the ref overload, but count sets how many samples are taken while
		/// each still gets three attempts; existing bitmap files are not deleted first.
		/// </summary>
		public long GetFingerPrint(out byte[] bytes, out Image img,int count)
		{
			frmFingerPrint frm = new frmFingerPrint();
			frm.Text = frm.Text + " - " + "指纹采集";
			frm.Show();
			Application.DoEvents();

			frm.axEpassFP1.FP_OpenSensor();
			if (frm.axEpassFP1.FPSensorHand <= 0)
			{
				frm.Close();
				MessageBox.Show("指纹识别设备打开失败!");
				bytes = null;
				img = null;
				return -1;
			}
			

			short[] tmpMinu = new short[512];
			int nMinutiae = 0;
			int flag = 0;

			int nCount = 3;
			int index = count;

			int result = 0;
			int timeout = nCount;
			timeout = 3;
			string message = "请按手指:{0}/{1}[{2}s]"; 
			CaptureState[] states = new CaptureState[count];

			string fileName;
			while(index > 0)
			{
				fileName = Application.StartupPath + @"\fp" + index.ToString() + ".bmp";
				result = 0;
				timeout = nCount;
				while(result <= 0 && timeout > 0)
				{
					frm.lblCover.Visible = true;
					Application.DoEvents();
					frm.axEpassFP1.FP_ShowMsg(string.Format(message, count+1-index, 
						count, timeout*3));   
					result = frm.axEpassFP1.FP_GetImage_With_AutoDetect(
						300, 60, ref tmpMinu[0], ref nMinutiae, ref flag, 
						true, fileName);
					timeout--;
				}
				index--;
				if(result > 0) 
				{   
					states[index].flag = flag;
					states[index].result = result;
					states[index].nMinu = nMinutiae;
					states[index].fileName = fileName;
					states[index].minu = BytesFromShorts(tmpMinu);
					frm.lblCover.Visible = false;
					Application.DoEvents();
					Thread.Sleep(500);                        
				}
				else
				{
					frm.axEpassFP1.FP_ShowMsg("采集失败!"); 
					frm.axEpassFP1.FP_CloseSensor();
					frm.Close();
					MessageBox.Show("对不起,指纹采集失败或超时!");
					bytes = null;
					img = null;
					return -1;
				}
			}
			frm.axEpassFP1.FP_CloseSensor();
			frm.Close();
			
			int bestIndex = 0, maxValue = 0;
			for(int i=0; i<count; i++)
			{
				if(states[i].result + states[i].nMinu > maxValue)
				{
					bestIndex = i;
					maxValue = states[i].result + states[i].nMinu;
				}
			}

			FileStream fs = new FileStream(states[bestIndex].fileName, 
			FileMode.Open, FileAccess.Read );                                         
			byte[] image = new byte[fs.Length];
			fs.Read(image, 0, (int)fs.Length);
			fs.Close();
			MemoryStream m = new MemoryStream(image);
			
			bytes = states[bestIndex].minu;
			img = Image.FromStream(m);

			for(int i=0; i<count; i++)
			{
				if(File.Exists(states[i].fileName))
				{
					File.Delete( states[i].fileName );
				}
			}

			return 0;
		}
		

		/// <summary>
		/// Writes each short high byte first, so 512 shorts become 1024 bytes and -2 becomes FF FE.
		/// </summary>
		private byte[] BytesFromShorts(short[] shortArr)
		{
			byte[] bytes = new byte[shortArr.Length * 2];
			int index = 0;
			for(int i=0; i<shortArr.Length; i++)
			{
				ushort thisValue = (ushort)shortArr[i];
				
				bytes[index] = (byte)(thisValue >> 8);
				bytes[index+1] = (byte)(thisValue & 0xFF); 
				index += 2;
			}
			
			return bytes;
		}

		/// <summary>
		/// Reverses BytesFromShorts, reading bytes two at a time: FF FE gives 65534, which the cast
		/// turns back into -2.
		/// </summary>
		private short[] ShortsFromBytes(byte[] bytes)
		{
			short[] shortArr = new short[bytes.Length / 2];
			int index = 0;
			for(int i=0; i<bytes.Length; i+=2)
			{
				shortArr[index] = (short)(((bytes[i] << 8)) + bytes[i+1]);
				index++;
			}
			
			return shortArr;
		}
	}
}
