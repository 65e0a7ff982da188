/*
 * Wraps a COM object's connection point container so that event sinks can attach to the wave
 * drawer control's events. The constructor stores the container, and Init asks it for the
 * connection point matching a fixed interface GUID and creates an empty list for sink helpers.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace P2PWaveDrawerOcxLib
	{
	internal sealed partial class _DP2PWaveDrawerOcxEvents_EventProvider : _DP2PWaveDrawerOcxEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
		  System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
		  Guid _uuid = new Guid(new byte[] { 0xE1, 0xCB, 0xED, 0x1A, 0xA4, 0x01, 0xFF, 0x4E, 0x9E, 0xAF, 0x91, 0x71, 0x18, 0x5B, 0xDE, 0xD6 });
		  // A failing HRESULT here surfaces as a COMException.
		  m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out pCP);
		  m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
		  m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public _DP2PWaveDrawerOcxEvents_EventProvider(object pUnkCP)
		{
		  // The cast throws InvalidCastException if pUnkCP lacks IConnectionPointContainer.
		  m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pUnkCP;
		}
		public void Dispose()
		{
		  // The reflective call dispatches to this instance's Finalize override. SuppressFinalize
		  // then stops the GC from calling it again.
		  typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
		  GC.SuppressFinalize(this);
		}
	}
}
