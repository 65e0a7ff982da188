/*
 * Caches WCF channel factories in one static table so that each proxy call can open a fresh
 * channel without rebuilding its factory. Entries are keyed by a configuration endpoint name or by
 * a ServiceEndpoint object. Both overloads look up the key, build a factory only on a miss, and
 * store it for later calls.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections;

namespace jalmeDor.Base.ObjectGenerator
{
	/// <summary>
	/// 创建管道工厂模式类
	/// </summary>
	internal static class clsChannelFactoryCreator
	{
		/// <summary>
		/// One table holds both key kinds, string names and ServiceEndpoint instances, with
		/// factories of any contract type as values.
		/// </summary>
		private static Hashtable channelFactories = new Hashtable();

		internal static ChannelFactory<T> Create<T>(string endpointName)
		{
			if (string.IsNullOrEmpty(endpointName)) throw new System.ArgumentNullException("endpointName");
			ChannelFactory<T> channel = null;
			if (channelFactories.ContainsKey(endpointName))
			{
				// If the key holds a factory for a different contract type, the `as` cast yields
				// null, and a new factory then replaces the cached one.
				channel = channelFactories[endpointName] as ChannelFactory<T>;
			}

			if (channel == null)
			{
				channel = new ChannelFactory<T>(endpointName);
				lock (channelFactories.SyncRoot)
				{
					channelFactories[endpointName] = channel;
				}
			}
			return channel;
		}

		/// <summary>
		/// 根据服务端点创建管道工厂
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="endPoint"></param>
		/// <returns></returns>
		internal static ChannelFactory<T> Create<T>(ServiceEndpoint endPoint)
		{
			if (endPoint == null) throw new System.ArgumentNullException("endPoint");
			ChannelFactory<T> channel = null;
			// The ServiceEndpoint instance itself is the key, so callers that reuse the cached
			// endpoint object hit the same entry.
			if (channelFactories.ContainsKey(endPoint))
			{
				channel = channelFactories[endPoint] as ChannelFactory<T>;
			}

			if (channel == null)
			{
				channel = new ChannelFactory<T>(endPoint);
				lock (channelFactories.SyncRoot)
				{
					channelFactories[endPoint] = channel;
				}
			}
			return channel;
		}

	}
}
