/*
 * Passes objects queued from any thread to one delegate on a background thread. The thread takes
 * at most one item on each wake-up, and items arrive in the order they were added.
 */
using System.Windows.Forms; 
using System.Threading;
using System.Collections;

namespace com.obsania.Utility
{
	public delegate void DataHandler(object message);
	/// <summary>
	/// 數據異步發送處理類
	/// 類內部實現了數據異步傳遞的功能
	/// 以一定的時間間隔異步發送消息到實施1個委托過程中去
	/// </summary>
	public class clsDataAsynHandle
	{
		private System.Collections.Queue queData;
		private DataHandler handler;
		private Thread DataAsynSender;

		/// <summary>
		/// clsDataAsynHandle構造函數
		/// </summary>
		/// <param name="handler">委托實施過程</param>
		public clsDataAsynHandle(DataHandler handler)
		{
			// The queue is synchronized, and every access also locks this instance; 30 is only the
			// starting capacity.
			queData=Queue.Synchronized(new Queue(30));
			this.handler=handler;
			DataAsynSender=new Thread(new ThreadStart(SendData));
			DataAsynSender.IsBackground=true;
			DataAsynSender.Start();
		}

		~clsDataAsynHandle()
		{
			DataAsynSender.Abort();
			DataAsynSender.Join();
		}
		/// <summary>
		/// 添加數據
		/// </summary>
		/// <param name="data">數據</param>
		public void AddData(object data)
		{
			lock(this)
			{
				queData.Enqueue(data);
			}
		}
		
		/// <summary>
		/// 異步數據發送主體過程
		/// </summary>
		private void SendData()
		{
			Thread.Sleep(1);
			while(true)
			{
				lock(this)
				{
					if(queData.Count>=1)
					{
						// The handler runs while the lock is held, so AddData callers wait until
						// it returns; there is a pause of about 1 ms between items.
						handler(queData.Dequeue());
					}
				}
				Thread.Sleep(1);
			}
		}
	}
}
